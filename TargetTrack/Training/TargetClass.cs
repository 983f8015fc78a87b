/*
 * Models a simulated transmitter that can be edited in a bound list with cancel support. It also
 * turns a site's position and a frequency into the bearing and S-meter that site would read.
 * BeginEdit copies the editable fields into a spare instance, CancelEdit copies them back, and
 * EndEdit just clears the edit state.
 */
using Galtebex.GeoConversion;
using System;
using System.ComponentModel;

namespace TargetTrack.Training
{
    class TargetClass : DurationClass, IEditableObject
    {
        private bool inTransition;
        private TargetClass backupData;
        private GeographicalLocation location;

        void IEditableObject.BeginEdit()
        {
            // Repeated BeginEdit calls during one edit keep the first snapshot, so CancelEdit
            // returns to the state from before editing began.
            if (!inTransition)
            {
                backupData = new TargetClass()
                {
                    Duration = this.Duration,
                    Location = this.Location,
                    MaxTime = this.MaxTime,
                    MinTime = this.MinTime,
                    Name = this.Name,
                    SignalStrength = this.SignalStrength,
                    TimeToNext = this.TimeToNext,
                    UpTime = this.UpTime
                };
                inTransition = true;
            }
        }

        void IEditableObject.CancelEdit()
        {
            if (inTransition)
            {
                this.Duration = backupData.Duration;
                // The Location setter copies coordinates into the existing location object rather
                // than sharing the backup's object, and the snapshot was taken the same way.
                this.Location = backupData.Location;
                this.MaxTime = backupData.MaxTime;
                this.MinTime = backupData.MinTime;
                this.Name = backupData.Name;
                this.SignalStrength = backupData.SignalStrength;
                this.TimeToNext = backupData.TimeToNext;
                this.UpTime = backupData.UpTime;
                inTransition = false;
            }
        }

        void IEditableObject.EndEdit()
        {
            if (inTransition) inTransition = false;
        }

        public TargetClass()
        {
        }

        public int SignalStrength { get; set; }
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

        public void CalculateBearingAndSignalStrength(GeographicalLocation siteLocation, double frequency, out double bearing, out int sMeter)
        {
            bearing = TrainingHelper.ComputeBearing(siteLocation, this.Location);
            double distance = TrainingHelper.ComputeDistance(siteLocation, Location);
            // Asignal = 20 * LOG10(ERP1kW) - 20 * LOG10(4 * pi * d * f / c);
            double calcSignal = 20.0 * Math.Log10(SignalStrength) - 20.0 * Math.Log10(4.0 * Math.PI * distance * frequency / 300.0);
            // Trace: SignalStrength 1000 gives 60, and if 4π·d·f/300 is 1000 that term is also 60,
            // so calcSignal is 0 and 117.2 rounds to 117; a stronger signal lowers the value.
            sMeter = (int)Math.Round(-0.4134 * calcSignal + 117.2, MidpointRounding.AwayFromZero);
            // Very strong signals floor at 5 and very weak ones cap at 255.
            if (sMeter < 5) sMeter = 5;
            else if (sMeter > 255) sMeter = 255;
        }

        
    }
}
