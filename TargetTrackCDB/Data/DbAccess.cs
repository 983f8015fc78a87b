/*
 * Provides static data access over one shared LINQ to SQL context (TargetTrackDB) built from
 * Hub.ConnectionString, and every member reaches the database through the DbContext property. The
 * intercept, transcript and speaker queries are deferred IQueryables on that context, so they only
 * hit the database when enumerated. Inserts and deletes are queued on the context and are
 * submitted either at once or later through Save. A failed insert is withdrawn from the pending
 * change set. The Revert methods overwrite loaded entities with database values, DropContext makes
 * the next access build a fresh context, and Search chains a SearchBucket's filters into one
 * query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.Linq;

namespace TargetTrackCDB.Data
{
    public static class DbAccess
    {
        /// <summary>
        /// The field initializer already creates a context, so this getter only builds a new one
        /// after DropContext has cleared it.
        /// </summary>
        private static TargetTrackDB DbContext
        {
            get
            {
                if (dbContext == null)
                {
                    dbContext = new TargetTrackDB(Hub.ConnectionString);
                }
                return dbContext;
            }
        }

        /// <summary>
        /// Select(e =&gt; e) exposes the table as a deferred query, so callers can keep composing
        /// Where clauses that are translated to SQL.
        /// </summary>
        public static IQueryable<Intercept> intercepts
        {
            get
            {
                return DbContext.Intercept.Select(e => e);
            }
        }

        private static IQueryable<Speakers> speakers
        {
            get
            {
                return DbContext.Speakers.Select(e => e);
            }
        }

        public static void RevertSpeakers()
        {
            // Passing the whole table enumerates it, so every speaker row is read and each tracked
            // speaker's current values are replaced by the stored ones, discarding unsubmitted
            // edits.
            DbContext.Refresh(RefreshMode.OverwriteCurrentValues, DbContext.Speakers);
        }
        public static void RevertTranscripts()
        {
            DbContext.Refresh(RefreshMode.OverwriteCurrentValues, DbContext.Transcripts);
        }
        public static void RevertTranscriptAndSpeakers(Transcripts transcript)
        {
            DbContext.Refresh(RefreshMode.OverwriteCurrentValues, transcript);
            // The first Refresh covers only the transcript entity itself, so its Speakers
            // collection is refreshed separately.
            DbContext.Refresh(RefreshMode.OverwriteCurrentValues, transcript.Speakers);
        }


        private static IQueryable<Transcripts> transcripts
        {
            get
            {
                return DbContext.Transcripts.Select(e => e);
            }
        }

        public static bool AddIntercept(Intercept intercept)
        {
            try
            {
                // Keys are generated here rather than by the database, so an unset ID gets a new
                // Guid before the insert is queued.
                if (intercept.InterceptID == Guid.Empty)
                {
                    intercept.InterceptID = Guid.NewGuid();
                }

                DbContext.Intercept.InsertOnSubmit(intercept);
                DbContext.SubmitChanges();
                return true;
            }
            catch
            {
                // Without this, the failed intercept would stay queued and be inserted again by
                // the next SubmitChanges anywhere in this class. The exception itself is discarded
                // and only false reports the failure.
                CancelPendingInsert(DbContext.Intercept, intercept);
                return false;
            }
        }

        public static bool AddTranscript(Transcripts transcript)
        {
            return AddTranscript(transcript, true);
        }

        public static bool AddTranscript(Transcripts transcript, bool save)
        {
            try
            {
                if (transcript.TranscriptId == Guid.Empty)
                {

                    transcript.TranscriptId = Guid.NewGuid();
                }

                DbContext.Transcripts.InsertOnSubmit(transcript);
                // With save false the insert is only queued and true is returned before anything
                // is persisted, so a later Save or another submitting call must follow.
                if (save)
                {
                    DbContext.SubmitChanges();
                }
                return true;
            }
            catch (Exception)
            {
                // Speakers attached to the transcript are queued for insert along with it, so each
                // one is withdrawn as well.
                foreach (var s in transcript.Speakers)
                {
                    CancelPendingInsert(DbContext.Speakers, s);
                }
                CancelPendingInsert(DbContext.Transcripts, transcript);
                return false;
            }
        }

        private static void CancelPendingInsert<T>(Table<T> table, T entity) where T : class
        {
            // DeleteOnSubmit is only called for entities still in the pending inserts, so an
            // entity that already exists in the database is never queued for deletion here.
            if (DbContext.GetChangeSet().Inserts.Contains(entity))
            {
                table.DeleteOnSubmit(entity);
            }
        }




        /// <summary>
        /// Each read issues a fresh COUNT query against the database.
        /// </summary>
        public static Int32 TotalNumberOfIntercepts
        {
            get
            {
                return DbContext.Intercept.Count();
            }
        }

        public static Int32 ToralNumberOfTranscripts
        {
            get
            {
                return DbContext.Transcripts.Count();
            }
        }

        /// <summary>
        /// Any exception from SubmitChanges is swallowed, so callers get no indication that the
        /// save failed.
        /// </summary>
        public static void Save()
        {
            try
            {
                DbContext.SubmitChanges();
            }
            catch (Exception)
            {
                   
            }
        }

        #region Delete methods

        public static void DeleteAllRecords()
        {
            try
            {
                // Passing each IQueryable enumerates it, which loads every row so it can be queued
                // for deletion. All three deletions are then submitted together by Save.
                DbContext.Transcripts.DeleteAllOnSubmit(transcripts);
                DbContext.Intercept.DeleteAllOnSubmit(intercepts);
                DbContext.Speakers.DeleteAllOnSubmit(speakers);

                Save();
            }
            catch (Exception)
            {
                
            }
        }

        public static void RemoveIntercept(Intercept intercept)
        {

            // Only the intercept's link to its transcript is cleared, and the transcript itself is
            // kept. Unlike RemoveTranscript, this method submits at once and lets exceptions reach
            // the caller.
            if (intercept.Transcripts != null)
            {
                intercept.Transcripts = null;
            }            
            DbContext.Intercept.DeleteOnSubmit(intercept);
            DbContext.SubmitChanges();
        }

        public static void RemoveTranscript(Transcripts transcript)
        {
            RemoveTranscript(transcript, true);
        }

        public static void RemoveTranscript(Transcripts transcript , bool save)
        {
            try
            {
                // Removing items while a foreach runs would break its enumerator, so each loop
                // repeatedly takes element 0 until the collection is empty. Intercepts are only
                // detached from the transcript, but speakers are both detached and deleted.
                while (transcript.Intercepts.Count != 0)
                {
                    var i = transcript.Intercepts[0];
                    transcript.Intercepts.Remove(i);
                }

                while (transcript.Speakers.Count > 0 )
                {
                    Speakers s = transcript.Speakers[0];
                    transcript.Speakers.Remove(s);
                    DbContext.Speakers.DeleteOnSubmit(s);
                }

                // With save false the deletes stay queued for a later submit. In both modes any
                // exception is swallowed.
                DbContext.Transcripts.DeleteOnSubmit(transcript);              
                if(save)
                {
                    DbContext.SubmitChanges();
                }
                
            }
            catch (Exception)
            {
                
            }
        }

        #endregion

        #region Find methods

        public static IQueryable<Intercept> FindInterceptsInNetwork(string networkName)
        {
            // Returns a deferred query matching SiteName exactly.
            return intercepts.Where(r => r.SiteName == networkName);
        }
        

        public static IQueryable<Intercept> GetInterceptByInterceptIds(Guid[] inteceptIds)
        {
            // Contains on the local array becomes a SQL IN list of the given IDs.
            return intercepts.Where(r => inteceptIds.Contains<Guid>(r.InterceptID)).Distinct();
        }

        public static Intercept FindInterceptByAudioFileName(string audioFileName)
        {
            // Returns null when nothing matches; when several rows match, the one returned depends
            // on database order.
            return intercepts.Where(r => r.InterceptAudioFile == audioFileName).FirstOrDefault();
        }

        public static Intercept FindInterceptByAudioFileName(string audioFileName , string siteName)
        {
            return intercepts.Where(r => (r.InterceptAudioFile == audioFileName) && (r.SiteName == siteName)).FirstOrDefault();
        }

        public static Intercept FindIntercpetByID(Guid interctptID)
        {
            // SingleOrDefault returns null for no match and throws if two rows share the ID.
            return intercepts.Where(r => r.InterceptID == interctptID).SingleOrDefault();
        }

        public static Intercept FindInterceptsBySiteNameAndDate(DateTime dt, string siteName)
        {

            // Matches the up-time exactly, so a DateTime differing by any fraction of a second
            // finds nothing.
            return intercepts.Where(r => r.DTGUpTime == dt && r.SiteName == siteName).FirstOrDefault();
        }

        public static Transcripts FindTranscriptByID(Guid transcriptID)
        {
            return transcripts.Where(r => r.TranscriptId == transcriptID).SingleOrDefault();
        }

        #endregion     
        

       

        public static bool HasIntercept(DateTime date , string siteName)
        {
            // Issues a COUNT query with the same criteria as FindInterceptsBySiteNameAndDate.
            return intercepts.Where(r => r.DTGUpTime == date && r.SiteName == siteName).Count() > 0 ? true : false;
        }

        public static IQueryable<Intercept> GetInterceptsByInterceptIds(Guid[] ids)
        {
            return intercepts.Where(r => ids.Contains<Guid>(r.InterceptID)).Distinct();
        }


        public static Intercept FindInterceptByNetworkAndFileName(string networkName, string fileName)
        {
            var siteIntercepts = intercepts.Where(r => r.SiteName == networkName);
            var first = siteIntercepts.FirstOrDefault();
            if (first == null)
            {
                return null;
            }
            // The site's folder is taken from its first intercept's audio path, so the match
            // assumes all of that site's files share one folder. For example, first path
            // site\a.wav and fileName b.wav gives site\b.wav, which is then matched exactly.
            var siteFolder = Path.GetDirectoryName(first.InterceptAudioFile);
            var interceptFileName = Path.Combine(siteFolder, fileName);
            return siteIntercepts.Where(r => r.InterceptAudioFile == interceptFileName).SingleOrDefault();                
        }


        /// <summary>
        /// Hub.ConnectionString is read when the class is first used, and DbContext reads it again
        /// after each DropContext.
        /// </summary>
        private static TargetTrackDB dbContext = new TargetTrackDB(Hub.ConnectionString);

        /// <summary>
        /// Forgets the shared context and the records it holds, so that the next call reads the
        /// database file as it is now.
        /// </summary>
        public static void DropContext()
        {
            // Changes queued on the old context are lost with it, and entities loaded earlier
            // remain tied to that old context.
            dbContext = null;
        }

       

        /// <summary>
        /// Each criterion that is set adds another Where, so all set criteria must hold together.
        /// Null or empty fields impose no filter.
        /// </summary>
        public static List<Intercept> Search(SearchBucket searchBucket)
        {
            IQueryable<Intercept> result = DbContext.Intercept;

            if (!string.IsNullOrEmpty(searchBucket.Classification))
            {
                result = result.Where(r => r.Transcripts.Classification == searchBucket.Classification);
            }

            if(searchBucket.DtgRangeStart != null && searchBucket.DtgRangeEnd != null)
            {                
                // The range applies only when both ends are set, and the intercept must lie wholly
                // inside it. For example, a range of 10:00–12:00 excludes an intercept running
                // 11:30–12:30.
                result = result.Where(r => r.DTGUpTime >= searchBucket.DtgRangeStart && r.DTGDownTime <= searchBucket.DtgRangeEnd);
            }

            if(!String.IsNullOrEmpty(searchBucket.Frequency))
            {
                // A Frequency that is not a valid number makes double.Parse throw a
                // FormatException, and the parsed value must equal the stored frequency exactly.
                result = result.Where(r => r.Frequency == double.Parse(searchBucket.Frequency));
            }

            if(searchBucket.Keywords != null && searchBucket.Keywords.Length > 0)
            {
                // Each keyword adds its own filter, so every keyword must appear as a
                // case-insensitive substring of the transcript's Keywords.
                foreach(var keyword in searchBucket.Keywords)
                {
                    result = result.Where(r => r.Transcripts.Keywords.ToLower().Contains(keyword.ToLower()));
                }                
            }

            if(!String.IsNullOrEmpty(searchBucket.Language))
            {
                result = result.Where(r => r.Transcripts.Language.ToLower() == searchBucket.Language.ToLower());
            }

            if (!String.IsNullOrEmpty(searchBucket.Priority))
            {
                result = result.Where(r => r.Transcripts.Priority.ToLower() == searchBucket.Priority.ToLower());
            }

            if (searchBucket.SerialNumber != null)
            {
                result = result.Where(r => r.Transcripts.SerialNumber.Value == searchBucket.SerialNumber);
            }

            if (!String.IsNullOrEmpty(searchBucket.SiteName))
            {
                result = result.Where(r => r.SiteName.ToLower() == searchBucket.SiteName.ToLower());
            }

            if (!String.IsNullOrEmpty(searchBucket.SiteLocation))
            {
                result = result.Where(r => r.SiteLocation.ToLower() == searchBucket.SiteLocation.ToLower());
            }

            if (searchBucket.Speakers != null && searchBucket.Speakers.Length > 0)
            {
                foreach (var speaker in searchBucket.Speakers)
                {
                    // Every requested speaker name must be among the transcript's speaker names,
                    // compared in lower case.
                    result = result.Where(r => r.Transcripts.Speakers.Select(s => s.SpeakerName.ToLower()).Contains(speaker.ToLower()));
                }
            }
            
            if (!String.IsNullOrEmpty(searchBucket.Subject))
            {
                result = result.Where(r => r.Transcripts.Subject.ToLower() == searchBucket.Subject.ToLower());
            }

            if (!String.IsNullOrEmpty(searchBucket.TargetOffice))
            {
                // Like Classification above, this value is compared without ToLower, unlike most
                // other text criteria here.
                result = result.Where(r => r.Transcripts.TargetOffice == searchBucket.TargetOffice);
            }

            if (!String.IsNullOrEmpty(searchBucket.DTMF))
            {
                result = result.Where(r => r.DTMF.ToLower() == searchBucket.DTMF.ToLower());
            }

            if (!String.IsNullOrEmpty(searchBucket.SignalSource))
            {
                result = result.Where(r => r.SignalSource.ToLower() == searchBucket.SignalSource.ToLower());
            }

            // ToList runs the composed query once, and the returned intercepts are tracked by the
            // shared context.
            return result.ToList();
        }


    }
}
