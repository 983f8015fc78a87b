/*
 * Keeps the receiver configuration as one shared live instance, dfSettings, plus a snapshot,
 * SavedSettings, of what was last written to or read from disk, and persists it as XML. Saving
 * serializes the live object, makes it the snapshot, and swaps in a copy with its own cloned
 * serial-port entries, so later edits leave the snapshot alone. Loading replaces only the
 * snapshot. SavedEqualCurrent compares snapshot and live values field by field to detect unsaved
 * changes.
 */
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System;
using System.Windows.Forms;

namespace ObtaVex
{
    public class DFSettings : ICloneable
    {
        /// <summary>
        /// Stays null until a save or load; SavedEqualCurrent treats null as no unsaved changes.
        /// </summary>
        public static DFSettings SavedSettings;
        /// <summary>
        /// Replaced by a fresh copy on every save, so a reference cached before a save ends up
        /// pointing at the saved snapshot.
        /// </summary>
        public static DFSettings dfSettings = new DFSettings();
		public float Latitude;
		public float Longitude;
		
		/// <summary>
		/// Fixed file, without extension, in the user's application-data folder.
		/// </summary>
		static string savedFileSettings
		{
		
            get { 
                return Path.Combine(
                    System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CALLENEX_Saved_Settings") 
                    ; }
		}

        public int SweepRate { get; set; }

        public int Averages { get; set; }

        public bool Attenuator { get; set; }

        public int DFVolume { get; set; }

        public int ReceiverType { get; set; }

        public int SampleTime { get; set; }

        public int RXMode { get; set; }

        public int Threshold { get; set; }

        public int Antenna { get; set; }

        public int EchoType { get; set; }

        public SerialPortData[] SerialPortData { get; set; }

        public int Squelch { get; set; }

        public int RXVolume { get; set; }

        public bool NotchFilter { get; set; }

        public bool AutoOutput { get; set; }

        public int HoldTime { get; set; }

        public int AudioSquelch { get; set; }

        public bool CompressAudio { get; set; }

        public bool NMEAMessagesDisabled { get; set; }

        public int UnitID { get; set; }

        public float StdDev { get; set; }
        
        public static void SaveSettings()
		{
			if (File.Exists(savedFileSettings))
			{
				File.Delete(savedFileSettings);
			}
			SaveSettingsToFile(savedFileSettings);
		}
		
		public static void SaveSettingsToFile(string fileName)
		{
			// The object being saved becomes the snapshot. The live instance becomes a memberwise
			// copy, which would still share the SerialPortData array, so the array is cloned next
			// and then each element. SerialPortData must be non-null here or the array clone
			// throws.
			SavedSettings = dfSettings;
            dfSettings = (DFSettings)dfSettings.Clone();
            dfSettings.SerialPortData = (SerialPortData[])dfSettings.SerialPortData.Clone();
            for (int i = 0; i < dfSettings.SerialPortData.Length; i++)
            {
                dfSettings.SerialPortData[i] = (SerialPortData)dfSettings.SerialPortData[i].Clone();
            }

			XmlSerializer serializer = new XmlSerializer(typeof(DFSettings));
			TextWriter textWriter = new StreamWriter(fileName);
			// SavedSettings is serialized, which is the object that was live when this call began.
			serializer.Serialize(textWriter, SavedSettings);
			textWriter.Close();
            textWriter.Dispose();
		}
		
		/// <summary>
		/// With no file present nothing happens and SavedSettings keeps its previous value.
		/// </summary>
		public static void LoadSavedSettings()
		{
			if (File.Exists(savedFileSettings))
			{
				LoadSettingsFromFile(savedFileSettings);
			}
		}
		
		public static void LoadSettingsFromFile (string fileName)
		{
			XmlSerializer deserializer = new XmlSerializer(typeof(DFSettings));
			FileStream rvFile = new FileStream(fileName, FileMode.Open);
			// Only the snapshot is replaced; dfSettings is not changed here.
			SavedSettings = (DFSettings)deserializer.Deserialize(rvFile);
			rvFile.Close();
            rvFile.Dispose();
		}

        /// <summary>
        /// Shallow copy: reference-typed members such as the SerialPortData array are shared with
        /// the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Returns true when nothing has been saved or loaded yet, otherwise false at the first
        /// differing field. For example, saved Squelch 3 and live Squelch 5 with all else equal
        /// returns false at the Squelch check. Float fields are compared exactly, so any tiny
        /// change in Latitude, Longitude or StdDev counts.
        /// </summary>
        public static bool SavedEqualCurrent()
        {
            if (SavedSettings == null)
            {
                return true;
            }

            if (SavedSettings.Antenna != DFSettings.dfSettings.Antenna)
            {
                return false;
            }
            if (SavedSettings.Attenuator != DFSettings.dfSettings.Attenuator)
            {
                return false;
            }
            if (SavedSettings.AudioSquelch != DFSettings.dfSettings.AudioSquelch)
            {
                return false;
            }
            if (SavedSettings.DFVolume != DFSettings.dfSettings.DFVolume)
            {
                return false;
            }
            if (SavedSettings.AutoOutput != DFSettings.dfSettings.AutoOutput)
            {
                return false;
            }
            if (SavedSettings.Averages != DFSettings.dfSettings.Averages)
            {
                return false;
            }
            if (SavedSettings.CompressAudio != DFSettings.dfSettings.CompressAudio)
            {
                return false;
            }
            if (SavedSettings.RXMode != DFSettings.dfSettings.RXMode)
            {
                return false;
            }
            if (SavedSettings.EchoType != DFSettings.dfSettings.EchoType)
            {
                return false;
            }
            if (SavedSettings.HoldTime != DFSettings.dfSettings.HoldTime)
            {
                return false;
            }
            if (SavedSettings.Latitude != DFSettings.dfSettings.Latitude)
            {
                return false;
            }
            if (SavedSettings.Longitude != DFSettings.dfSettings.Longitude)
            {
                return false;
            }
            if (SavedSettings.NMEAMessagesDisabled != DFSettings.dfSettings.NMEAMessagesDisabled)
            {
                return false;
            }
            if (SavedSettings.NotchFilter != DFSettings.dfSettings.NotchFilter)
            {
                return false;
            }
            if (SavedSettings.ReceiverType != DFSettings.dfSettings.ReceiverType)
            {
                return false;
            }
            if (SavedSettings.RXVolume != DFSettings.dfSettings.RXVolume)
            {
                return false;
            }
            if (SavedSettings.SampleTime != DFSettings.dfSettings.SampleTime)
            {
                return false;
            }
            // Iterates over the saved array's length and indexes the live array with the same
            // index, so the live array must be at least as long or an IndexOutOfRangeException is
            // thrown. Extra live entries beyond that length are not compared. Six fields are
            // compared for each port.
            for (int i = 0; i < SavedSettings.SerialPortData.Count(); i++)
            {
                if (SavedSettings.SerialPortData[i].BaudRate != DFSettings.dfSettings.SerialPortData[i].BaudRate)
                {
                    return false;
                }
                if (SavedSettings.SerialPortData[i].DataBits != DFSettings.dfSettings.SerialPortData[i].DataBits)
                {
                    return false;
                }
                if (SavedSettings.SerialPortData[i].FlowControl != DFSettings.dfSettings.SerialPortData[i].FlowControl)
                {
                    return false;
                }
                if (SavedSettings.SerialPortData[i].Parity != DFSettings.dfSettings.SerialPortData[i].Parity)
                {
                    return false;
                }
                if (SavedSettings.SerialPortData[i].StopBits != DFSettings.dfSettings.SerialPortData[i].StopBits)
                {
                    return false;
                }
                if (SavedSettings.SerialPortData[i].Type != DFSettings.dfSettings.SerialPortData[i].Type)
                {
                    return false;
                }
            }
            if (SavedSettings.Squelch != DFSettings.dfSettings.Squelch)
            {
                return false;
            }
            if (SavedSettings.SweepRate != DFSettings.dfSettings.SweepRate)
            {
                return false;
            }
            if (SavedSettings.Threshold != DFSettings.dfSettings.Threshold)
            {
                return false;
            }
            if (SavedSettings.StdDev != DFSettings.dfSettings.StdDev)
            {
                return false;
            }
            if (SavedSettings.UnitID != DFSettings.dfSettings.UnitID)
            {
                return false;
            }
            return true;
        }
    }
}
