/*
 * Flattens each Intercept and its attached transcript into a TranscriptExtended row and maps such
 * rows back to intercepts by id through DbAccess. Each intercept yields exactly one row, in input
 * order.
 */
namespace TargetTrackCDB.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TargetTrackCDB.Data;

    public static class ExtensionMethods
    {
        public static List<TranscriptExtended> ToExtendedInterceptList(this List<Intercept> intercepts)
        {
            var transcripts = new List<TranscriptExtended>();
            foreach (var intercept in intercepts)
            {
                var transcript = MakeNewExtendedTranscript(intercept);
                transcripts.Add(transcript); 
            }
            return transcripts;
        }


        /// <summary>
        /// Most fields come from intercept.Transcripts, so an intercept without a transcript throws
        /// NullReferenceException here.
        /// </summary>
        public static TranscriptExtended MakeNewExtendedTranscript(Intercept intercept)
        {
            var transcript = new TranscriptExtended();

            transcript.TranscriptId = intercept.Transcripts.TranscriptId;
            transcript.InterceptId = intercept.InterceptID;
            transcript.Classification = intercept.Transcripts.Classification;
            transcript.DtgTime = intercept.DTGUpTime;
            transcript.DtgDownTime = intercept.DTGDownTime;
            transcript.Frequency = intercept.Frequency;
            transcript.Keywords = intercept.Transcripts.Keywords;
            transcript.Language = intercept.Transcripts.Language;
            transcript.Priority = intercept.Transcripts.Priority;
            transcript.SerialNumber = intercept.Transcripts.SerialNumber;
            // SiteLocation is expected as "lat,lon": "12.5,-3.25" becomes latitude 12.5 and
            // longitude -3.25, and the location type's ToString then formats it. Text without a
            // comma throws IndexOutOfRangeException, non-numeric parts throw FormatException, and
            // parts after the second are ignored.
            if (String.IsNullOrEmpty(intercept.SiteLocation))
            {
                transcript.SiteLocation = string.Empty;
            }
            else
            {
                var locstring = intercept.SiteLocation.Split(',');
                var lat = Convert.ToDouble(locstring[0]);
                var lon = Convert.ToDouble(locstring[1]);
                var loc = new Galtebex.GeoConversion.GeographicalLocation(lat, lon);
                transcript.SiteLocation = loc.ToString();
            }
            transcript.SiteName = intercept.SiteName;
            transcript.Subject = intercept.Transcripts.Subject;
            transcript.Summary = intercept.Transcripts.Summary;
            transcript.TargetOffice = intercept.Transcripts.TargetOffice;
            transcript.DTMF = intercept.DTMF;
            transcript.SignalSource = intercept.SignalSource;
            return transcript;
        }

        public static IQueryable<Intercept> ToInterceptIdList(this List<TranscriptExtended> transcripts)
        {
            // Ids are passed in list order, duplicates included; what comes back depends on the
            // DbAccess query.
            var ids = (from t in transcripts select t.InterceptId).ToArray();
            return DbAccess.GetInterceptsByInterceptIds(ids);
        }

    }
}
