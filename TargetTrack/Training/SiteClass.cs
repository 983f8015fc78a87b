/*
 * Simulates a receiving site for training, with a fixed phase offset set at construction.
 * MakeSiteBearingDictionary must run before GetBearing or GetSMeter. That call works out each
 * target's true bearing and S-meter from this site's Location and stores them with a
 * bearing-dependent error. It also creates the site's GeoSource from Location and Name the first
 * time it runs, so Location must be set before it. Later calls only rebuild the bearing table.
 */
using Galtebex.GeoConversion;
using SignalTrack.Collectors;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TargetTrack.Training
{
    class SiteClass
    {
        private Guid siteID;
        private double siteBearingPhaseError;
        private GeoSource source;
        private Dictionary<TargetClass, SiteBearing> bearingDictionary;
        private GeographicalLocation location;
        /// <summary>
        /// Largest error, in degrees, added to a bearing; the sine in MakeSiteBearingDictionary
        /// keeps the error within plus or minus this value.
        /// </summary>
        const double peakSiteError = 2.0;

        private class SiteBearing
        {
            public double Bearing { get; set; }
            public int SMeter { get; set; }
            public double Error { get; set; }
        }

        public Guid SiteID { get { return siteID; } }
        public GeoSource Source { get { return source; } }

        public double GetBearing(TargetClass t)
        {
            // Adds the stored error and wraps once into 0 to 360, for example 359 + 2 = 361
            // becomes 1, and 1 − 2 = −1 becomes 359.
            double bearing = bearingDictionary[t].Bearing + bearingDictionary[t].Error;
            if (bearing >= 360.0) bearing -= 360.0;
            else if (bearing < 0.0) bearing += 360.0;
            return bearing;
        }

        public int GetSMeter(TargetClass t)
        {
            return bearingDictionary[t].SMeter;
        }

        public SiteClass()
        {
            siteID = Guid.NewGuid();
            siteBearingPhaseError = TrainingHelper.RandomSiteBearing;
            
        }

        public string Name { get; set; }

        public GeographicalLocation Location
        {
            get { return location; }
            set 
            {
                if (value == null) location = null;
                else if (location == null) location = new GeographicalLocation(value.Y, value.X);                
                else
                {
                    location.X = value.X;
                    location.Y = value.Y;
                }
            }
        }

        public void MakeSiteBearingDictionary(BindingList<TargetClass> targets, double frequency)
        {
            // The GeoSource is created only on the first call, so repeated calls reuse the same
            // instance.
            if (source == null)
            {
                GeoSourceData data = new GeoSourceData()
                {
                    GUID = SiteID,
                    Latitude = Location.latitude.Value,
                    Longitude = Location.longitude.Value,
                    Locality = GeoSource.GeoSourceLocality.Local,
                    Name = this.Name,
                    RandomStdDevBase = 3.0,
                    SourceType = GeoSource.GeoSourceType.Mobile,
                    StdDev = 1
                };
                source = new GeoSource(data);
                source.NetworkID = 1;
                source.Enabled = true;
                source.ReceiverConnectionStatus = SignalTrack.Communications.ConnectionStatus.Connected;
                source.DFConnectionStatus = SignalTrack.Communications.ConnectionStatus.Connected;                
            }
            // The table is rebuilt on every call; Add throws if the same target appears twice in
            // the list.
            bearingDictionary = new Dictionary<TargetClass, SiteBearing>();
            foreach (TargetClass t in targets)
            {
                double bearing;
                int sMeter;
                t.CalculateBearingAndSignalStrength(this.Location, frequency, out bearing, out sMeter);
                // The error varies smoothly with bearing and is shifted by the site's phase:
                // bearing 90 with phase 0 gives 2 × sin(π/2) = 2, so GetBearing reports 92.
                bearingDictionary.Add(t, new SiteBearing() { Bearing = bearing, SMeter = sMeter, Error = peakSiteError * Math.Sin(Math.PI * bearing / 180.0 + siteBearingPhaseError) });
            }
        }
    }
}
