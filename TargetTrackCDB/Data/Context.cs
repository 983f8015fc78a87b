/*
 * Maps three related tables to LINQ to SQL entities: Transcripts, with Intercept and Speakers rows
 * as its children. It also supplies the DataContext that exposes those tables, plus unmapped
 * classes for search criteria, display rows and serializable flat copies. Each mapped setter
 * compares the new value, raises PropertyChanging, stores it and raises PropertyChanged, so a
 * context can track edits. A child's Transcripts reference and its parent's EntitySet keep each
 * other in step through attach and detach callbacks, and the child's foreign key is copied from
 * that reference. The XMLExtension classes copy values between entities and flat objects in both
 * directions, but the rebuilt children carry no parent link.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace TargetTrackCDB.Data
{
	#region Class Decleration: Intercept

	#region Data Members...

	/// <summary>
	/// A TableAttribute with no Name maps the class to a table named after it. Each row holds one
	/// intercept's up and down times, site, frequency, file names and DTMF text, and points to one
	/// Transcripts row through TranscriptId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	[Serializable]
	public class Intercept : ISerializable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance with an empty property name goes to every PropertyChanging
		/// handler, so handlers learn that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _InterceptID;
		
		private System.Guid _TranscriptId;
		
		private string _SiteName;
		
		private string _SiteLocation;
		
		private System.DateTime _DTGUpTime;
		
		private System.DateTime _DTGDownTime;

		private string _InterceptAudioFile;

		private string _InterceptDataFile;

		private double _Frequency;
		
		private string _SignalSource;

        private string _DTMF;
        /// <summary>
        /// Holds the parent Transcripts entity. EntityRef is a struct, so its default is "not
        /// loaded or assigned", and that state lets TranscriptId be set directly until a parent
        /// appears.
        /// </summary>
        private System.Data.Linq.EntityRef<Transcripts> _Transcripts;
		#endregion
		
        /// <summary>
        /// Rebuilds an intercept from the named entries GetObjectData writes, and only from those.
        /// The names must match exactly or the reads throw SerializationException. Each assignment
        /// goes through a property setter, but no handler can be attached yet, so no events reach
        /// anyone.
        /// </summary>
        public Intercept(SerializationInfo info, StreamingContext context)
        {
            DTGUpTime = info.GetDateTime("DTGUpTime");
            SiteName = info.GetString("SiteName");
            InterceptAudioFile = info.GetString("InterceptAudioFile");
            InterceptDataFile = info.GetString("InterceptDataFile");
            DTGDownTime = info.GetDateTime("DTGDownTime");
            Frequency = info.GetDouble("Frequency");
            SignalSource = info.GetString("SignalSource");
            SiteName = info.GetString("SiteName");
            DTMF = info.GetString("DTMF");
            // TranscriptId travels as a string and is parsed back with new Guid(string). The
            // setter cannot throw here because a fresh _Transcripts has no loaded or assigned
            // value.
            TranscriptId = new Guid(info.GetString("TranscriptId"));
        }
        /// <summary>
        /// Under code access security, the demand requires callers to hold the
        /// SerializationFormatter permission before the values are written.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("DTGUpTime", DTGUpTime);
            info.AddValue("SiteName", SiteName);
            info.AddValue("InterceptAudioFile", InterceptAudioFile);
            info.AddValue("InterceptDataFile", InterceptDataFile);
            info.AddValue("DTGDownTime", DTGDownTime);
            info.AddValue("Frequency", Frequency);
            info.AddValue("SignalSource", SignalSource);
            info.AddValue("SiteName", SiteName);
            info.AddValue("DTMF", DTMF);
            // The Guid is written in its default hyphenated hex text form, which the
            // deserialization constructor parses back.
            info.AddValue("TranscriptId", TranscriptId.ToString());
        }
        /// <summary>
        /// Builds a new, unsaved intercept from raw reception values and gives it a fresh
        /// InterceptID. It sets neither TranscriptId nor Transcripts, so the result has no parent
        /// until one is assigned.
        /// </summary>
        internal static Intercept Load(DateTime dtgTime, String interceptAudioFile, String interceptData, String siteName, DateTime dtgDownTime, Double frequency, String source, Double latitude, Double longitude, string dtmf)
        {
            Intercept i = new Intercept();
            i.DTGUpTime = dtgTime;
            i.InterceptAudioFile = interceptAudioFile;
            i.InterceptDataFile = interceptData;
            i.SiteName = siteName;
            i.DTGDownTime = dtgDownTime;
            i.Frequency = frequency;
            i.SignalSource = source;
            // Joins latitude and longitude with a comma, using current-culture number formatting.
            // For example, 34.5 and -117.25 give "34.5,-117.25" where the decimal separator is a
            // point.
            i.SiteLocation = latitude.ToString() + "," + longitude.ToString();
            i.DTMF = dtmf;

            // A new Guid per call, so loading the same values twice gives two distinct primary
            // keys.
            i.InterceptID = System.Guid.NewGuid();

            return i;
        }
        /// <summary>
        /// Duplicates an intercept's scalar values under a new InterceptID, giving a separate row
        /// rather than a second reference to the same one. TranscriptId and the parent reference
        /// are not carried over, so the copy starts with no transcript.
        /// </summary>
        internal static Intercept Copy(Intercept intercept)
        {
            Intercept i = new Intercept()
            {
                DTGUpTime = intercept.DTGUpTime,
                DTGDownTime = intercept.DTGDownTime,
                DTMF = intercept.DTMF,
                Frequency = intercept.Frequency,
                InterceptAudioFile = intercept.InterceptAudioFile,
                InterceptDataFile = intercept.InterceptDataFile,
                SignalSource = intercept.SignalSource,
                SiteLocation = intercept.SiteLocation,
                SiteName = intercept.SiteName,
                InterceptID = System.Guid.NewGuid(),
            };
            return i;
        }

		/// <summary>
		/// Parameterless constructor used by LINQ to SQL when it materializes rows and by the
		/// factory methods here. It leaves the parent reference unassigned.
		/// </summary>
		public Intercept()
		{
			this._Transcripts = default(System.Data.Linq.EntityRef<Transcripts>);
		}
		
		/// <summary>
		/// Primary key. Like every setter here, it compares first, so assigning the current value
		/// raises no events and records no change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InterceptID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid InterceptID
		{
			get
			{
				return this._InterceptID;
			}
			set
			{
				if ((this._InterceptID != value))
				{
					this.SendPropertyChanging();
					this._InterceptID = value;
					this.SendPropertyChanged("InterceptID");
				}
			}
		}
		
		/// <summary>
		/// Foreign key to Transcripts. Once the Transcripts reference is loaded or assigned,
		/// changing the key directly throws ForeignKeyReferenceAlreadyHasValueException. The key
		/// must then change by assigning Transcripts, whose setter writes _TranscriptId itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranscriptId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid TranscriptId
		{
			get
			{
				return this._TranscriptId;
			}
			set
			{
				if ((this._TranscriptId != value))
				{
					if (this._Transcripts.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TranscriptId = value;
					this.SendPropertyChanged("TranscriptId");
				}
			}
		}
		
		/// <summary>
		/// The column is NVarChar(100) NOT NULL, so a null or longer SiteName is rejected when the
		/// row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiteName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string SiteName
		{
			get
			{
				return this._SiteName;
			}
			set
			{
				if ((this._SiteName != value))
				{
					this.SendPropertyChanging();
					this._SiteName = value;
					this.SendPropertyChanged("SiteName");
				}
			}
		}
		
		/// <summary>
		/// Holds the "latitude,longitude" text built by Load, within the NVarChar(200) limit of the
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SiteLocation", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
		public string SiteLocation
		{
			get
			{
				return this._SiteLocation;
			}
			set
			{
				if ((this._SiteLocation != value))
				{
					this.SendPropertyChanging();
					this._SiteLocation = value;
					this.SendPropertyChanged("SiteLocation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DTGUpTime", DbType="DateTime NOT NULL")]
		public System.DateTime DTGUpTime
		{
			get
			{
				return this._DTGUpTime;
			}
			set
			{
				if ((this._DTGUpTime != value))
				{
					this.SendPropertyChanging();
					this._DTGUpTime = value;
					this.SendPropertyChanged("DTGUpTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DTGDownTime", DbType="DateTime NOT NULL")]
		public System.DateTime DTGDownTime
		{
			get
			{
				return this._DTGDownTime;
			}
			set
			{
				if ((this._DTGDownTime != value))
				{
					this.SendPropertyChanging();
					this._DTGDownTime = value;
					this.SendPropertyChanged("DTGDownTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InterceptAudioFile", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string InterceptAudioFile
		{
			get
			{
				return this._InterceptAudioFile;
			}
			set
			{
				if ((this._InterceptAudioFile != value))
				{
					this.SendPropertyChanging();
					this._InterceptAudioFile = value;
					this.SendPropertyChanged("InterceptAudioFile");
				}
			}
		}
		
		/// <summary>
		/// Unlike the audio file column, this one allows null, so an intercept may have no data
		/// file.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InterceptDataFile", DbType="NVarChar(255)")]
		public string InterceptDataFile
		{
			get
			{
				return this._InterceptDataFile;
			}
			set
			{
				if ((this._InterceptDataFile != value))
				{
					this.SendPropertyChanging();
					this._InterceptDataFile = value;
					this.SendPropertyChanged("InterceptDataFile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Frequency", DbType="Float NOT NULL")]
		public double Frequency
		{
			get
			{
				return this._Frequency;
			}
			set
			{
				if ((this._Frequency != value))
				{
					this.SendPropertyChanging();
					this._Frequency = value;
					this.SendPropertyChanged("Frequency");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignalSource", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SignalSource
		{
			get
			{
				return this._SignalSource;
			}
			set
			{
				if ((this._SignalSource != value))
				{
					this.SendPropertyChanging();
					this._SignalSource = value;
					this.SendPropertyChanged("SignalSource");
				}
			}
		}

        /// <summary>
        /// Optional text of up to 500 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DTMF", DbType = "NVarChar(500)")]
        public string DTMF
        {
            get
            {
                return this._DTMF;
            }
            set
            {
                if ((this._DTMF != value))
                {
                    this.SendPropertyChanging();
                    this._DTMF = value;
                    this.SendPropertyChanged("DTMF");
                }
            }
        }
		
		/// <summary>
		/// Child side of the Transcripts_Intercept association. IsForeignKey marks this class as
		/// the holder of the key, matched by TranscriptId on both sides.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Transcripts_Intercept", Storage="_Transcripts", ThisKey="TranscriptId", OtherKey="TranscriptId", IsForeignKey=true)]
		public Transcripts Transcripts
		{
			get
			{
				return this._Transcripts.Entity;
			}
			set
			{
                Transcripts previousValue = this._Transcripts.Entity;
				// The setter runs when the parent differs, or when the reference has never been
				// loaded or assigned. The second case means even a first assignment of null marks
				// the reference as assigned.
				if (((previousValue != value) 
							|| (this._Transcripts.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove keeps the pair from looping. Remove
						// calls detach_Intercepts, which assigns null again, and that nested call
						// finds previous null equal to value null with the reference already
						// assigned, so it does nothing.
						this._Transcripts.Entity = null;
						previousValue.Intercepts.Remove(this);
					}
					this._Transcripts.Entity = value;
					if ((value != null))
					{
						// Entity is set before Add for the same reason. attach_Intercepts assigns
						// this same parent again, finds it equal to previousValue with the
						// reference assigned, and returns at once.
						value.Intercepts.Add(this);
						// Writes the key field directly, bypassing the TranscriptId setter, which
						// would throw now that the reference is assigned.
						this._TranscriptId = value.TranscriptId;
					}
					else
					{
						// Detaching leaves an empty Guid as the key.
						this._TranscriptId = default(System.Guid);
					}
					this.SendPropertyChanged("Transcripts");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging before a field is overwritten, the point at which a tracking
		/// context can still record original values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new args on each call, carrying the property's name. Both helpers are virtual,
		/// so a subclass can replace how notifications go out.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

    #endregion Class Decleration: Intercept




    #region Data Not Saved to the Database...
    /// <summary>
    /// An unmapped row that pairs a display Name with a ColumnName and a Selected flag.
    /// </summary>
    public class PrintColumnSelection
    {
        public Boolean Selected { get; set; }
        public String Name { get; set; }
        public String ColumnName { get; set; }
    }
    #endregion Data Not Saved to the Database...


    /// <summary>
    /// An unmapped holder of search criteria. The nullable date bounds and serial number can be
    /// left without a value, and Speakers and Keywords take several terms each.
    /// </summary>
    public class SearchBucket
    {
        public Nullable<DateTime> DtgRangeStart { get; set; }

        public Nullable<DateTime> DtgRangeEnd { get; set; }

        public Nullable<Int32> SerialNumber { get; set; }

        public String SiteName { get; set; }

        public String SiteLocation { get; set; }

        public String Classification { get; set; }

        public String TargetOffice { get; set; }

        public String Priority { get; set; }

        /// <summary>
        /// Frequency is text here, while the mapped Intercept.Frequency is a double.
        /// </summary>
        public String Frequency { get; set; }

        public String Language { get; set; }

        public String[] Speakers { get; set; }

        public String[] Keywords { get; set; }

        public String Subject { get; set; }

        public String DTMF { get; set; }

        public String SignalSource { get; set; }
    }



	#region Class Decleration: Speakers

	#region Data Members...

	/// <summary>
	/// Maps one speaker, with an optional position, to its parent Transcripts row through
	/// TranscriptId. Its setters, change events and parent-link logic follow the same pattern as
	/// Intercept.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute()]
	[Serializable]
	public class Speakers : ISerializable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _SpeakerID;
		
		private string _SpeakerName;
		
		/// <summary>
		/// Latitude and Longitude are nullable doubles stored in optional Float columns.
		/// </summary>
		private System.Nullable<double> _Latitude;
		
		private System.Nullable<double> _Longitude;
		
		private System.Guid _TranscriptId;
		
		private System.Data.Linq.EntityRef<Transcripts> _Transcripts;
		#endregion
		
		/// <summary>
		/// Restores the name, position and TranscriptId from the entries GetObjectData writes.
		/// GetDouble returns a plain double, so both coordinates come back with a value.
		/// </summary>
		public Speakers(SerializationInfo info, StreamingContext context)
		{
			SpeakerName = info.GetString("SpeakerName");
			Latitude = info.GetDouble("Latitude");
			Longitude = info.GetDouble("Longitude");
			TranscriptId = new Guid(info.GetString("TranscriptId"));
		}
		
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("SpeakerName", SpeakerName);
			// Both coordinates need a value before serializing, since .Value on an empty nullable
			// throws InvalidOperationException.
			info.AddValue("Latitude", Latitude.Value);
			info.AddValue("Longitude", Longitude.Value);
			info.AddValue("TranscriptId", TranscriptId.ToString());
		}

		public Speakers()
		{
			this._Transcripts = default(System.Data.Linq.EntityRef<Transcripts>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SpeakerID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid SpeakerID
		{
			get
			{
				return this._SpeakerID;
			}
			set
			{
				if ((this._SpeakerID != value))
				{
					this.SendPropertyChanging();
					this._SpeakerID = value;
					this.SendPropertyChanged("SpeakerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SpeakerName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string SpeakerName
		{
			get
			{
				return this._SpeakerName;
			}
			set
			{
				if ((this._SpeakerName != value))
				{
					this.SendPropertyChanging();
					this._SpeakerName = value;
					this.SendPropertyChanged("SpeakerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Latitude", DbType="Float")]
		public System.Nullable<double> Latitude
		{
			get
			{
				return this._Latitude;
			}
			set
			{
				if ((this._Latitude != value))
				{
					this.SendPropertyChanging();
					this._Latitude = value;
					this.SendPropertyChanged("Latitude");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Longitude", DbType="Float")]
		public System.Nullable<double> Longitude
		{
			get
			{
				return this._Longitude;
			}
			set
			{
				if ((this._Longitude != value))
				{
					this.SendPropertyChanging();
					this._Longitude = value;
					this.SendPropertyChanged("Longitude");
				}
			}
		}
		
		/// <summary>
		/// Same rule as Intercept.TranscriptId: a direct change throws once the parent reference is
		/// loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranscriptId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid TranscriptId
		{
			get
			{
				return this._TranscriptId;
			}
			set
			{
				if ((this._TranscriptId != value))
				{
					if (this._Transcripts.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TranscriptId = value;
					this.SendPropertyChanged("TranscriptId");
				}
			}
		}
		
		/// <summary>
		/// Assigning a parent removes this speaker from the old parent's Speakers set and adds it
		/// to the new one. The steps run in the same order as Intercept.Transcripts, so the attach
		/// and detach callbacks return without recursion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Transcripts_Speakers", Storage="_Transcripts", ThisKey="TranscriptId", OtherKey="TranscriptId", IsForeignKey=true)]
		public Transcripts Transcripts
		{
			get
			{
				return this._Transcripts.Entity;
			}
			set
			{
                Transcripts previousValue = this._Transcripts.Entity;
				if (((previousValue != value) 
							|| (this._Transcripts.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Transcripts.Entity = null;
						previousValue.Speakers.Remove(this);
					}
					this._Transcripts.Entity = value;
					if ((value != null))
					{
						value.Speakers.Add(this);
						this._TranscriptId = value.TranscriptId;
					}
					else
					{
						this._TranscriptId = default(System.Guid);
					}
					this.SendPropertyChanged("Transcripts");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	#endregion Class Decleration: Speakers



	#region Class Decleration: TargetTrackDB

	/// <summary>
	/// DataContext over the three mapped tables. It tracks the entities it loads or is given
	/// through their change events.
	/// </summary>
	public class TargetTrackDB : System.Data.Linq.DataContext
	{
		/// <summary>
		/// One attribute-based mapping source, built once and shared by every context created with
		/// the single-argument constructors, so its model can be reused across contexts.
		/// </summary>
		private static MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Takes a connection string or a database file path, as DataContext accepts.
		/// </summary>
		public TargetTrackDB(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public TargetTrackDB(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// These overloads use the caller's MappingSource in place of the shared attribute one.
		/// </summary>
		public TargetTrackDB(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public TargetTrackDB(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Each table property calls GetTable, which returns this context's table for the entity
		/// type, so repeated calls give the same tracked table.
		/// </summary>
		public System.Data.Linq.Table<Intercept> Intercept
		{
			get
			{
				return this.GetTable<Intercept>();
			}
		}
		
		public System.Data.Linq.Table<Speakers> Speakers
		{
			get
			{
				return this.GetTable<Speakers>();
			}
		}
		
		public System.Data.Linq.Table<Transcripts> Transcripts
		{
			get
			{
				return this.GetTable<Transcripts>();
			}
		}
	}

    #region Data Not Saved to the Database...

    public class TranscriptExtended
    {
        List<String> speakers = new List<string>();

        public DateTime DtgTime { get; set; }

        [DisplayName("Report Number")]
        public Nullable<Int32> SerialNumber { get; set; }

        public String SiteLocation { get; set; }

        public String Classification { get; set; }

        public String TargetOffice { get; set; }

        public String Priority { get; set; }

        /// <summary>
        /// Nullable here, while the mapped Intercept.Frequency is a plain double.
        /// </summary>
        public Nullable<Double> Frequency { get; set; }

        public String Language { get; set; }

        public String Keywords { get; set; }

        public String Subject { get; set; }

        public String Summary { get; set; }

        public String SiteName { get; set; }

        public String DTMF { get; set; }
        public DateTime DtgDownTime { get; set; }
        public String SignalSource { get; set; }

        [Browsable(false)]
        public Guid InterceptId { get; set; }

        [Browsable(false)]
        public Guid TranscriptId { get; set; }

    }

    /// <summary>
    /// Carries a count alongside a result list; nothing here ties TotalCount to Results.Count.
    /// </summary>
    public class TranscriptSearchResults
    {
        public Int32 TotalCount { get; set; }
        public List<TranscriptExtended> Results { get; set; }
    }
    #endregion Data Not Saved to the Database...

	#endregion Class Decleration: TargetTrackDB

	

	#region Class Decleration: Transcripts

	#region Data Members...

	[global::System.Data.Linq.Mapping.TableAttribute()]
	[Serializable]
	public partial class Transcripts : INotifyPropertyChanging, INotifyPropertyChanged, ISerializable
	{
		
		/// <summary>
		/// The same shared empty-name args as in the other entities.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _TranscriptId;
		
		private System.Nullable<int> _SerialNumber;
		
		private string _Classification;
		
		private string _TargetOffice;
		
		private string _Priority;
		
		private string _Language;
		
		private string _Keywords;
		
		private string _Subject;
		
		private string _Summary;

		/// <summary>
		/// Child collections. Their callbacks set each added or removed child's Transcripts
		/// reference, so the parent and child sides agree.
		/// </summary>
		private EntitySet<Intercept> _Intercepts;
		
		private EntitySet<Speakers> _Speakers;

        #endregion

    /// <summary>
    /// Creates both child sets with callbacks. EntitySet calls the attach_ method when an entity is
    /// added and the detach_ method when one is removed, and those set the child's parent
    /// reference, which updates its foreign key.
    /// </summary>
    public Transcripts()
		{
			this._Intercepts = new EntitySet<Intercept>(new Action<Intercept>(this.attach_Intercepts), new Action<Intercept>(this.detach_Intercepts));
			this._Speakers = new EntitySet<Speakers>(new Action<Speakers>(this.attach_Speakers), new Action<Speakers>(this.detach_Speakers));
		}
		
		/// <summary>
		/// Primary key. Changing it does not update the TranscriptId already copied into attached
		/// children, since they copy it only when attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranscriptId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid TranscriptId
		{
			get
			{
				return this._TranscriptId;
			}
			set
			{
				if ((this._TranscriptId != value))
				{
					this.SendPropertyChanging();
					this._TranscriptId = value;
					this.SendPropertyChanged("TranscriptId");
				}
			}
		}
		
		/// <summary>
		/// Nullable int column; a null value is stored as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNumber", DbType="Int")]
		public System.Nullable<int> SerialNumber
		{
			get
			{
				return this._SerialNumber;
			}
			set
			{
				if ((this._SerialNumber != value))
				{
					this.SendPropertyChanging();
					this._SerialNumber = value;
					this.SendPropertyChanged("SerialNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Classification", DbType="NVarChar(100)")]
		public string Classification
		{
			get
			{
				return this._Classification;
			}
			set
			{
				if ((this._Classification != value))
				{
					this.SendPropertyChanging();
					this._Classification = value;
					this.SendPropertyChanged("Classification");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetOffice", DbType="NVarChar(100)")]
		public string TargetOffice
		{
			get
			{
				return this._TargetOffice;
			}
			set
			{
				if ((this._TargetOffice != value))
				{
					this.SendPropertyChanging();
					this._TargetOffice = value;
					this.SendPropertyChanged("TargetOffice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Priority", DbType="NVarChar(100)")]
		public string Priority
		{
			get
			{
				return this._Priority;
			}
			set
			{
				if ((this._Priority != value))
				{
					this.SendPropertyChanging();
					this._Priority = value;
					this.SendPropertyChanged("Priority");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Language", DbType="NVarChar(100)")]
		public string Language
		{
			get
			{
				return this._Language;
			}
			set
			{
				if ((this._Language != value))
				{
					this.SendPropertyChanging();
					this._Language = value;
					this.SendPropertyChanged("Language");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Keywords", DbType="NVarChar(500)")]
		public string Keywords
		{
			get
			{
				return this._Keywords;
			}
			set
			{
				if ((this._Keywords != value))
				{
					this.SendPropertyChanging();
					this._Keywords = value;
					this.SendPropertyChanged("Keywords");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Subject", DbType="NVarChar(100)")]
		public string Subject
		{
			get
			{
				return this._Subject;
			}
			set
			{
				if ((this._Subject != value))
				{
					this.SendPropertyChanging();
					this._Subject = value;
					this.SendPropertyChanged("Subject");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Summary", DbType="NVarChar(1000)")]
		public string Summary
		{
			get
			{
				return this._Summary;
			}
			set
			{
				if ((this._Summary != value))
				{
					this.SendPropertyChanging();
					this._Summary = value;
					this.SendPropertyChanged("Summary");
				}
			}
		}
		
		/// <summary>
		/// Setting the collection calls Assign, which replaces the set's contents rather than the
		/// EntitySet instance, so the attach and detach callbacks stay wired.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Transcripts_Intercept", Storage="_Intercepts", ThisKey="TranscriptId", OtherKey="TranscriptId")]
		public EntitySet<Intercept> Intercepts
		{
			get
			{
				return this._Intercepts;
			}
			set
			{
				this._Intercepts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Transcripts_Speakers", Storage="_Speakers", ThisKey="TranscriptId", OtherKey="TranscriptId")]
		public EntitySet<Speakers> Speakers
		{
			get
			{
				return this._Speakers;
			}
			set
			{
				this._Speakers.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when an intercept is added to Intercepts. It raises PropertyChanging on this parent
		/// first, then points the intercept's Transcripts here, whose setter copies this
		/// TranscriptId into the intercept.
		/// </summary>
		private void attach_Intercepts(Intercept entity)
		{
			this.SendPropertyChanging();
			entity.Transcripts = this;
		}
		
		/// <summary>
		/// Runs on removal and clears the intercept's parent, which resets its TranscriptId to an
		/// empty Guid.
		/// </summary>
		private void detach_Intercepts(Intercept entity)
		{
			this.SendPropertyChanging();
			entity.Transcripts = null;
		}
		
		/// <summary>
		/// The speaker counterpart of attach_Intercepts, run when a speaker is added to Speakers.
		/// </summary>
		private void attach_Speakers(Speakers entity)
		{
			this.SendPropertyChanging();
			entity.Transcripts = this;
		}
		
		/// <summary>
		/// Runs on removal and leaves the speaker with an empty TranscriptId.
		/// </summary>
		private void detach_Speakers(Speakers entity)
		{
			this.SendPropertyChanging();
			entity.Transcripts = null;
		}
	}

	
	#region Data Not Saved to the Database...
    public partial class Transcripts : ISerializable
    {
        /// <summary>
        /// Restores the scalar values from named entries. The children are not part of the
        /// serialized data.
        /// </summary>
        public Transcripts(SerializationInfo info, StreamingContext context)
        {
            Classification = info.GetString("Classification");
            Keywords = info.GetString("Keywords");
            Language = info.GetString("Language");
            Priority = info.GetString("Priority");
            SerialNumber = info.GetInt32("SerialNumber");
            Subject = info.GetString("Subject");
            Summary = info.GetString("Summary");
            TargetOffice = info.GetString("TargetOffice");
            TranscriptId = new Guid(info.GetString("TranscriptId"));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Classification", Classification);
            info.AddValue("Keywords", Keywords);
            info.AddValue("Language", Language);
            info.AddValue("Priority", Priority);
            info.AddValue("SerialNumber", SerialNumber);
            info.AddValue("Subject", Subject);
            info.AddValue("Summary", Summary);
            info.AddValue("TargetOffice", TargetOffice);
            info.AddValue("TranscriptId", TranscriptId);
        }
    }
    #endregion


    #region Data Not Saved to the Database...
    /// <summary>
    /// A serializable flat copy of a transcript, with lists that can hold flat copies of its
    /// intercepts and speakers.
    /// </summary>
    [global::System.Serializable]
    public class TranscriptXMLExtension
    {
        public Nullable<int> SerialNumber { get; set; }
        public String Classification { get; set; }
        public String TargetOffice { get; set; }
        public String Priority { get; set; }
        public String Language { get; set; }
        public String Keywords { get; set; }
        public String Subject { get; set; }
        public String Summary { get; set; }
        public Guid TranscriptId { get; set; }

        public List<InterceptXMLExtension> xmlInterceptExtensionList { get; set; }
        public List<SpeakerXMLExtension> xmlSpeakerExtensionList { get; set; }

        /// <summary>
        /// Copies the scalar fields and creates both lists empty. This method does not fill them
        /// with children.
        /// </summary>
        public static TranscriptXMLExtension MakeNewTranscriptXMLExtension(TargetTrackCDB.Data.Transcripts transcript)
        {
            TranscriptXMLExtension te = new TranscriptXMLExtension()
            {
                SerialNumber = transcript.SerialNumber,
                Classification = transcript.Classification,
                TargetOffice = transcript.TargetOffice,
                Priority = transcript.Priority,
                Language = transcript.Language,
                Keywords = transcript.Keywords,
                Subject = transcript.Subject,
                Summary = transcript.Summary,
                TranscriptId = transcript.TranscriptId,
                xmlInterceptExtensionList = new List<InterceptXMLExtension>(),
                xmlSpeakerExtensionList = new List<SpeakerXMLExtension>()
            };
            return te;
        }

        /// <summary>
        /// Builds a new Transcripts entity with no children from the flat values. The two lists are
        /// not read.
        /// </summary>
        public static TargetTrackCDB.Data.Transcripts MakeNewTranscript(TranscriptXMLExtension xTranscript)
        {
            TargetTrackCDB.Data.Transcripts t = new TargetTrackCDB.Data.Transcripts()
            {
                Classification = xTranscript.Classification,
                Keywords = xTranscript.Keywords,
                Language = xTranscript.Language,
                Priority = xTranscript.Priority,
                SerialNumber = xTranscript.SerialNumber,
                Subject = xTranscript.Subject,
                Summary = xTranscript.Summary,
                TargetOffice = xTranscript.TargetOffice,
                TranscriptId = xTranscript.TranscriptId
            };
            return t;
        }
    }

    /// <summary>
    /// A serializable flat copy of an intercept. InterceptDatafile differs in case from the
    /// entity's InterceptDataFile and is mapped by hand in both directions.
    /// </summary>
    [global::System.Serializable]
    public class InterceptXMLExtension
    {
        public System.DateTime DtgUpTime { get; set; }
        public String SiteLocation { get; set; }
        public Double Frequency { get; set; }
        public String SiteName { get; set; }
        public String DTMF { get; set; }
        public System.DateTime DtgDownTime { get; set; }
        public String SignalSource { get; set; }
        public Guid InterceptId { get; set; }
        public Guid TranscriptId { get; set; }
        public String InterceptAudioFile { get; set; }
        public String InterceptDatafile { get; set; }


        /// <summary>
        /// Reads the key through intercept.Transcripts, so the parent must be loaded or assigned; a
        /// null parent throws NullReferenceException.
        /// </summary>
        public static InterceptXMLExtension MakeNewInterceptXMLExtension(TargetTrackCDB.Data.Intercept intercept)
        {
            InterceptXMLExtension ie = new InterceptXMLExtension()
            {
                DtgUpTime = intercept.DTGUpTime,
                DtgDownTime = intercept.DTGDownTime,
                SiteLocation = intercept.SiteLocation,
                Frequency = intercept.Frequency,
                SiteName = intercept.SiteName,
                DTMF = intercept.DTMF,
                SignalSource = intercept.SignalSource,
                InterceptId = intercept.InterceptID,
                TranscriptId = intercept.Transcripts.TranscriptId,
                InterceptAudioFile = intercept.InterceptAudioFile,
                InterceptDatafile = intercept.InterceptDataFile,
            };
            return ie;
        }
        /// <summary>
        /// Keeps the stored InterceptID, unlike Intercept.Copy, but sets no TranscriptId, so the
        /// result has no parent until one is assigned through Transcripts.
        /// </summary>
        public static TargetTrackCDB.Data.Intercept MakeNewIntercept(InterceptXMLExtension xIntercept)
        {
            TargetTrackCDB.Data.Intercept i = new TargetTrackCDB.Data.Intercept()
            {
                DTGDownTime = xIntercept.DtgDownTime,
                DTGUpTime = xIntercept.DtgUpTime,
                DTMF = xIntercept.DTMF,
                Frequency = xIntercept.Frequency,
                InterceptAudioFile = xIntercept.InterceptAudioFile,
                InterceptDataFile = xIntercept.InterceptDatafile,
                InterceptID = xIntercept.InterceptId,
                SignalSource = xIntercept.SignalSource,
                SiteLocation = xIntercept.SiteLocation,
                SiteName = xIntercept.SiteName,
            };
            return i;
        }
    }

    /// <summary>
    /// A serializable flat copy of a speaker. TranscriptID is read from the speaker's own key field
    /// here, so no loaded parent is needed.
    /// </summary>
    [global::System.Serializable]
    public class SpeakerXMLExtension
    {
        public Guid SpeakerId { get; set; }
        public String SpeakerName { get; set; }
        public Nullable<Double> Latitude { get; set; }
        public Nullable<Double> Longitude { get; set; }
        public Guid TranscriptID { get; set; }
        public static SpeakerXMLExtension MakeNewSpeakerXMLExtension(TargetTrackCDB.Data.Speakers speaker)
        {
            SpeakerXMLExtension se = new SpeakerXMLExtension()
            {
                SpeakerId = speaker.SpeakerID,
                SpeakerName = speaker.SpeakerName,
                Latitude = speaker.Latitude,
                Longitude = speaker.Longitude,
                TranscriptID = speaker.TranscriptId,
            };
            return se;
        }
        /// <summary>
        /// Restores the id, name and position only. TranscriptID is not copied back, so the speaker
        /// has no parent until it is linked through Transcripts or a parent's Speakers set.
        /// </summary>
        public static TargetTrackCDB.Data.Speakers MakeNewSpeaker(SpeakerXMLExtension sExt)
        {
            TargetTrackCDB.Data.Speakers s = new TargetTrackCDB.Data.Speakers()
            {
                SpeakerID = sExt.SpeakerId,
                SpeakerName = sExt.SpeakerName,
                Latitude = sExt.Latitude,
                Longitude = sExt.Longitude,
            };
            return s;
        }
    }
	#endregion

    #endregion Class Decleration: Transcripts
}

namespace TargetTrackCDB.Helpers
{
    /// <summary>
    /// Members are numbered from zero in declared order, so MP3 is 0 and Manifest is 3. Any stored
    /// numeric value depends on that order.
    /// </summary>
    public enum StorageFileTypes { MP3, TranscriptXml, Data, Manifest };
    /// <summary>
    /// Numbered the same way: Intercepts is 0, Temp is 1 and ScanReceiver is 2.
    /// </summary>
    public enum StorageLocation { Intercepts, Temp, ScanReceiver };
}
