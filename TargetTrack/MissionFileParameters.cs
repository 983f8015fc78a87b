/*
 * Holds one mission's settings in a form the XmlSerializer can write and read: map and site file
 * names, the audio folder for each channel, radio modem setup, scan receiver setup, receiver
 * memory banks, beacon frequencies keyed by Guid, and the list of displayed frequencies. Most
 * setters compare the new value with the stored one and set IsDirty only on a real change, so
 * callers can tell whether there are unsaved edits. IsDirty has a public setter, so clearing it is
 * left to the caller. One shared instance is kept in MissionFileSettings, and setting IsMaster
 * also passes the value on to TextMessageLog.
 */
using SignalTrack;
using static SignalTrack.Devices.Receiver;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TargetTrack
{
    [Serializable]
    public class MissionFileParameters
    {
        /// <summary>
        /// XmlIgnore keeps the flag out of the saved XML. Deserializing still runs the
        /// change-checking setters, and those set the flag again as values arrive.
        /// </summary>
        [XmlIgnore]
        public bool IsDirty
        {
            get { return isDirty; }
            set { isDirty = value; }
        }

        private bool isDirty;

        private string mapFileName;
        /// <summary>
        /// Version and SiteFileName are plain auto-properties, so assigning them never touches
        /// IsDirty.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// A shared instance created once, when the class is first used; XmlIgnore keeps it out of
        /// the XML.
        /// </summary>
        [XmlIgnore]
        public static MissionFileParameters MissionFileSettings = new MissionFileParameters();

        public string MapFileName
        {
            get { return mapFileName; }
            set
            {
                // Strings are compared by value, so assigning an equal string leaves IsDirty
                // unchanged, while going from null to an empty string counts as a change.
                if (mapFileName != value)
                {
                    mapFileName = value;
                    IsDirty = true;
                }
            }
        }

        private string leftChannelAudioDirectory;

        public string LeftChannelAudioDirectory
        {
            get { return leftChannelAudioDirectory; }
            set
            {
                if (value != leftChannelAudioDirectory)
                {
                    leftChannelAudioDirectory = value;
                    this.IsDirty = true;
                }
            }
        }

        private string rightChannelAudioDirectory;

        public string RightChannelAudioDirectory
        {
            get { return rightChannelAudioDirectory; }
            set
            {
                if (value != rightChannelAudioDirectory)
                {
                    rightChannelAudioDirectory = value;
                    this.IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Defaults to true, so a new instance starts as master.
        /// </summary>
        private bool isMaster = true;
        public bool IsMaster
        {
            get { return isMaster; }
            set
            {
                if (value != isMaster)
                {
                    isMaster = value;
                    IsDirty = true;
                    // Only changes reach TextMessageLog; this class never pushes the initial
                    // default of true there itself.
                    TextMessageLog.IsMaster = value;
                }
            }
        }

        /// <summary>
        /// Starts as NONE (-1) until a modem type is assigned.
        /// </summary>
        private RadioModemTypeEnum radioModemType = RadioModemTypeEnum.NONE;

        public RadioModemTypeEnum RadioModemType
        {
            get { return radioModemType; }
            set
            {
                if (value != radioModemType)
                {
                    radioModemType = value;
                    IsDirty = true;
                }
            }
        }

        private string radioModemComPort;

        public string RadioModemComPort
        {
            get { return radioModemComPort; }
            set
            {
                if (value != radioModemComPort)
                {
                    radioModemComPort = value;
                    IsDirty = true;
                }
            }
        }

        private int networkID;

        public int NetworkID
        {
            get { return networkID; }
            set
            {
                if (networkID != value)
                {
                    networkID = value;
                    this.IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Defaults to 30; unlike most setters here, this one writes the backing field directly.
        /// </summary>
        private int bearingTimeOut = 30;

        public int BearingTimeOut
        {
            get { return bearingTimeOut; }
            set
            {
                if (this.bearingTimeOut != value)
                {
                    this.bearingTimeOut = value;
                    this.isDirty = true;
                }
            }

        }

        /// <summary>
        /// Adds or replaces the frequency for one Guid, creating the dictionary on first use
        /// because the field starts null. It leaves IsDirty unchanged.
        /// </summary>
        public void SetBeaconFrequency(Guid guid, double frequency)
        {
            if (beaconFrequencies == null)
            {
                beaconFrequencies = new SerializableDictionary<Guid, Double>();
            }
            // The ContainsKey check keeps Add from throwing on a Guid already present, so calling
            // this twice with the same Guid keeps only the second frequency.
            if (beaconFrequencies.ContainsKey(guid))
            {
                beaconFrequencies[guid] = frequency;
            }
            else
            {
                beaconFrequencies.Add(guid, frequency);
            }
        }
        private SerializableDictionary<Guid, Double> beaconFrequencies;

        /// <summary>
        /// Plain get and set with no dirty tracking; the value may be null until SetBeaconFrequency
        /// or deserialization assigns it.
        /// </summary>
        public SerializableDictionary<Guid, Double> BeaconFrequencies
        {
            get { return beaconFrequencies; }
            set { beaconFrequencies = value; }
        }

        /// <summary>
        /// Both memory bank lists start null and can only be replaced whole through their setters,
        /// which do not mark the settings dirty.
        /// </summary>
        private List<BindingList<ChannelData>> receiverMemoryBanks;


        public List<BindingList<ChannelData>> ReceiverMemoryBanks
        {
            get { return receiverMemoryBanks; }
            set { receiverMemoryBanks = value; }
        }

        private List<BindingList<ChannelData>> scanReceiverMemoryBanks;

        public List<BindingList<ChannelData>> ScanReceiverMemoryBanks
        {
            get { return scanReceiverMemoryBanks; }
            set { scanReceiverMemoryBanks = value; }
        }

        private ReceiverType scanReceiverType = ReceiverType.AORSR2200;

        public ReceiverType ScanReceiverType
        {
            get { return scanReceiverType; }
            set
            {
                if (scanReceiverType != value)
                {
                    scanReceiverType = value;
                    isDirty = true;
                }
            }

        }

        private string scanReceiverSerialPort;

        public string ScanReceiverSerialPort
        {
            get { return scanReceiverSerialPort; }
            set
            {
                if (scanReceiverSerialPort != value)
                {
                    scanReceiverSerialPort = value;
                    isDirty = true;
                }
            }

        }

        public string SiteFileName { get; set; }

        /// <summary>
        /// Created at once and exposed without a setter. Only AddDisplayFrequency and
        /// RemoveDisplayFrequency mark the settings dirty; editing the returned list directly does
        /// not.
        /// </summary>
        private List<FrequencyItem> displayFrequencies = new List<FrequencyItem>();

        public List<FrequencyItem> DisplayFrequencies
        {
            get { return displayFrequencies; }
        }

        public void AddDisplayFrequency(FrequencyItem fI)
        {
            displayFrequencies.Add(fI);
            isDirty = true;
        }

        public void RemoveDisplayFrequency(FrequencyItem fI)
        {
            // IsDirty is set even when the item was not in the list and List.Remove removed
            // nothing.
            displayFrequencies.Remove(fI);
            isDirty = true;
        }

        /// <summary>
        /// This setter and the IF bandwidth setter mark the settings dirty on every assignment,
        /// including one with the same value.
        /// </summary>
        private ReceiveMode scanReceiverMode = ReceiveMode.CW;
        public ReceiveMode ScanReceiverMode
        {
            get { return scanReceiverMode; }
            set
            {
                scanReceiverMode = value;
                isDirty = true; ;
            }
        }

        private int scanReceiverIFBW = 15000;
        public int ScanReceiverIFBW
        {
            get { return scanReceiverIFBW; }
            set
            {
                scanReceiverIFBW = value;
                isDirty = true; ;
            }
        }


        /// <summary>
        /// UHF and THF take 1 and 2, counting on from VHF = 0.
        /// </summary>
        public enum RadioModemTypeEnum { NONE = -1, VHF = 0, UHF, THF };


    }
}
