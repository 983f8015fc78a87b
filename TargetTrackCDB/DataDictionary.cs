using System.Collections.Generic;

namespace TargetTrackCDB
{
    /// <summary>
    /// The element names of Hub.ExportInterceptsXML: each key is a property of Intercept,
    /// Transcripts or Speakers (or one of the keys "Intercepts", "Intercept", "Transcript",
    /// "Speakers", "Speaker" and "SpeakerLocation" for the enclosing elements and the speaker's
    /// location), each value the element written for it. Elements come in the order of the keys;
    /// a key removed is not written. By default each element takes its key's name.
    /// </summary>
    public class DataDictionary
    {
        public Dictionary<string, string> InterceptDictionary { get; set; }
        public Dictionary<string, string> TranscriptDictionary { get; set; }
        public Dictionary<string, string> SpeakerDictionary { get; set; }

        public DataDictionary()
        {
            InterceptDictionary = Names("Intercepts", "Intercept", "SiteName", "SiteLocation", "DTGUpTime", "DTGDownTime", "Frequency",
                "SignalSource", "DTMF", "InterceptAudioFile", "InterceptDataFile", "Transcript");
            TranscriptDictionary = Names("SerialNumber", "Classification", "TargetOffice", "Priority", "Language", "Subject", "Keywords",
                "Summary", "Speakers");
            SpeakerDictionary = Names("Speaker", "SpeakerName", "SpeakerLocation");
        }

        private static Dictionary<string, string> Names(params string[] keys)
        {
            Dictionary<string, string> names = new Dictionary<string, string>();
            foreach (string key in keys)
            {
                names.Add(key, key);
            }
            return names;
        }
    }
}
