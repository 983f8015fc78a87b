/*
 * Holds the settings for a self test: a frequency, a power level and a table of eight antenna
 * entries numbered 0 to 7. Each entry starts with a baseline gain of 255 and a measured gain of 0.
 */
namespace ObtaVex
{
    public class SelfTestParameters
    {
        public double Frequency { get; set; }

        public int Power { get; set; }

        /// <summary>
        /// The list is built once with the object and has only a getter, so callers change its
        /// entries in place rather than replacing it. Views bound to the BindingList are notified
        /// when entries are added or removed.
        /// </summary>
        private System.ComponentModel.BindingList<AntennaReadings> antReadings = new System.ComponentModel.BindingList<AntennaReadings>
                { new AntennaReadings { AntennaNumber = 0, BaselineGain = 255 },
                new AntennaReadings { AntennaNumber = 1, BaselineGain = 255 },
                new AntennaReadings { AntennaNumber = 2, BaselineGain = 255 },
                new AntennaReadings { AntennaNumber = 3, BaselineGain = 255 },
                new AntennaReadings { AntennaNumber = 4, BaselineGain = 255 },
                new AntennaReadings { AntennaNumber = 5, BaselineGain = 255 },
                new AntennaReadings { AntennaNumber = 6, BaselineGain = 255 },
                new AntennaReadings { AntennaNumber = 7, BaselineGain = 255 }
        };

        public System.ComponentModel.BindingList<AntennaReadings> AntReadings
        {
            get { return antReadings; }
        }
    }

    public class AntennaReadings
    {
        public int AntennaNumber { get; set; }
        public int BaselineGain { get; set; }
        public int MeasuredGain { get; set; }
    }

}
