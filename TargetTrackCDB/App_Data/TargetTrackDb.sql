-- The template intercept database, the tables of Data/Context.cs. The build of TargetTrack makes
-- App_Data\TargetTrackDb.sdf beside the exe from this file (sqlite3: the SQL Server Compact stand-in
-- in stubs/SqlServerCe keeps its data in SQLite); Hub.MakeNewDatabaseFile copies it.
CREATE TABLE Transcripts (
    TranscriptId uniqueidentifier NOT NULL PRIMARY KEY,
    SerialNumber int NULL,
    Classification nvarchar(100) NULL,
    TargetOffice nvarchar(100) NULL,
    Priority nvarchar(100) NULL,
    Language nvarchar(100) NULL,
    Subject nvarchar(100) NULL,
    Keywords nvarchar(500) NULL,
    Summary nvarchar(1000) NULL
);

CREATE TABLE Intercept (
    InterceptID uniqueidentifier NOT NULL PRIMARY KEY,
    TranscriptId uniqueidentifier NOT NULL REFERENCES Transcripts (TranscriptId),
    SiteName nvarchar(100) NOT NULL,
    SiteLocation nvarchar(200) NOT NULL,
    DTGUpTime datetime NOT NULL,
    DTGDownTime datetime NOT NULL,
    InterceptAudioFile nvarchar(255) NOT NULL,
    InterceptDataFile nvarchar(255) NULL,
    Frequency float NOT NULL,
    SignalSource nvarchar(50) NOT NULL,
    DTMF nvarchar(500) NULL
);

CREATE TABLE Speakers (
    SpeakerID uniqueidentifier NOT NULL PRIMARY KEY,
    SpeakerName nvarchar(100) NOT NULL,
    Latitude float NULL,
    Longitude float NULL,
    TranscriptId uniqueidentifier NOT NULL REFERENCES Transcripts (TranscriptId)
);
