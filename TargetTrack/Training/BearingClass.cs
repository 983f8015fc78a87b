/*
 * Holds one bearing report from a site: where and when it was taken, its frequency, the bearing in
 * degrees and the S-meter reading.
 */
using Galtebex.GeoConversion;
using System;

namespace TargetTrack.Training
{
    class BearingClass
    {
        private GeographicalLocation location;
        public Guid SiteID { get; set; }
        public string SiteName { get; set; }
        public GeographicalLocation Location 
        { 
            get { return location; }
            set 
            {
                // Copies the coordinates into an instance this object owns, so later changes to
                // the caller's object do not leak in.
                if (location == null) location = new GeographicalLocation(value.Y, value.X);
                else
                {
                    location.X = value.X;
                    location.Y = value.Y;
                }
            }
        }
        public DateTime TimeStamp { get; set; }
        public double Frequency { get; set; }
        public double Bearing { get; set; }     // degrees
        public int sMeter { get; set; }
    }
}
