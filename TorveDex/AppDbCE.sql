-- Schema of AppDbCE.sdf, the program's database (cCommons.DB_FILENAME). The build runs this script
-- into an SQLite file, which the System.Data.SqlServerCe stand-in opens. Made from the entity
-- classes, the typed DataSet halves and the SQL the program sends. The declared types decide the
-- CLR type a column comes back as: BIGINT/INTEGER Int64, INT Int32, TINYINT Byte, BIT Boolean,
-- DATETIME DateTime, NVARCHAR String. Text compares case-insensitively, as on SQL Server.
PRAGMA journal_mode = WAL;

CREATE TABLE tblLanguage (
    lng_Code NVARCHAR(5) COLLATE NOCASE NOT NULL PRIMARY KEY,
    lng_Name NVARCHAR(50) COLLATE NOCASE NOT NULL
);

CREATE TABLE tblLangValue (
    lvl_Form NVARCHAR(50) COLLATE NOCASE NOT NULL,
    lvl_Component NVARCHAR(150) COLLATE NOCASE NOT NULL,
    lng_Code NVARCHAR(5) COLLATE NOCASE NOT NULL REFERENCES tblLanguage (lng_Code),
    lvl_Value NVARCHAR(150) COLLATE NOCASE NOT NULL,
    PRIMARY KEY (lvl_Form, lvl_Component, lng_Code)
);

CREATE TABLE tblEventType (
    evn_TypeCode NVARCHAR(5) COLLATE NOCASE NOT NULL,
    lng_Code NVARCHAR(5) COLLATE NOCASE NOT NULL REFERENCES tblLanguage (lng_Code),
    evn_Type NVARCHAR(50) COLLATE NOCASE NOT NULL,
    PRIMARY KEY (evn_TypeCode, lng_Code)
);

CREATE TABLE tblUser (
    usr_ID BIGINT NOT NULL PRIMARY KEY,
    usr_Status INT NOT NULL,
    usr_Name NVARCHAR(50) COLLATE NOCASE,
    usr_Login NVARCHAR(50) COLLATE NOCASE NOT NULL,
    usr_PasswordHash NVARCHAR(50) COLLATE NOCASE,
    usr_Right INT NOT NULL
);

CREATE TABLE tblSpot (
    spt_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    spt_Status INT,
    spt_Name NVARCHAR(50) COLLATE NOCASE,
    spt_Camera_address NVARCHAR(50) COLLATE NOCASE,
    spt_Overview_Camera_address NVARCHAR(50) COLLATE NOCASE,
    spt_Direction INT,
    spt_TriggerType INT,
    spt_TriggerNO INT,
    spt_OpenType INT,
    spt_OpenTime INT,
    spt_OpenNO1 INT,
    spt_CameraType NVARCHAR(50) COLLATE NOCASE,
    spt_PermissionsOn BIT,
    spt_BlacklistOn BIT,
    spt_Login NVARCHAR(50) COLLATE NOCASE,
    spt_Password NVARCHAR(50) COLLATE NOCASE,
    spt_TriggerHighState TINYINT,
    spt_Role NVARCHAR(50) COLLATE NOCASE
);

-- Column order matters: the program reads "select *" rows by index (ANPR, overview).
CREATE TABLE relCamXCam (
    spt_ID_ANPR BIGINT NOT NULL,
    spt_ID_Overview BIGINT NOT NULL,
    PRIMARY KEY (spt_ID_ANPR, spt_ID_Overview)
);

CREATE TABLE tblPermission (
    per_ID BIGINT NOT NULL PRIMARY KEY,
    usr_ID BIGINT,
    per_Status INT NOT NULL,
    per_Plate NVARCHAR(15) COLLATE NOCASE NOT NULL,
    per_CarColor NVARCHAR(50) COLLATE NOCASE,
    per_CarType NVARCHAR(50) COLLATE NOCASE,
    per_Owner NVARCHAR(50) COLLATE NOCASE,
    per_ContactInfo NVARCHAR(250) COLLATE NOCASE,
    per_From DATETIME,
    per_To DATETIME,
    per_ModificationDate DATETIME,
    per_CreateDate DATETIME,
    per_Limitation NVARCHAR(255) COLLATE NOCASE,
    per_CustomData NVARCHAR(255) COLLATE NOCASE,
    per_Note NVARCHAR(255) COLLATE NOCASE,
    per_Type INT NOT NULL DEFAULT 0
);

CREATE TABLE tblPermissionCalendar (
    pec_ID BIGINT NOT NULL PRIMARY KEY,
    per_ID BIGINT NOT NULL,
    pec_DayOfWeek TINYINT NOT NULL,
    pec_FromHour TINYINT NOT NULL,
    pec_FromMinute TINYINT NOT NULL,
    pec_ToHour TINYINT NOT NULL,
    pec_ToMinute TINYINT NOT NULL
);

-- Column order matters: the program inserts "values(spt_ID, per_ID)" without column names.
CREATE TABLE relPermissionRight (
    spt_ID BIGINT NOT NULL,
    per_ID BIGINT NOT NULL,
    PRIMARY KEY (spt_ID, per_ID)
);

CREATE TABLE tblBlackList (
    blk_ID BIGINT NOT NULL PRIMARY KEY,
    blk_PlateNumber NVARCHAR(50) COLLATE NOCASE,
    blk_Name NVARCHAR(50) COLLATE NOCASE,
    blk_CarColor NVARCHAR(50) COLLATE NOCASE,
    blk_CarType NVARCHAR(50) COLLATE NOCASE,
    blk_BanDate DATETIME,
    blk_BanReason NVARCHAR(50) COLLATE NOCASE,
    blk_Note NVARCHAR(50) COLLATE NOCASE
);

CREATE TABLE tblEvent (
    evn_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    evn_TypeCode NVARCHAR(5) COLLATE NOCASE NOT NULL,
    per_ID BIGINT,
    usr_ID BIGINT,
    spt_ID BIGINT,
    evn_Date DATETIME,
    evn_FrontPlate NVARCHAR(15) COLLATE NOCASE,
    evn_RecognizedFrontPlate NVARCHAR(15) COLLATE NOCASE,
    evn_ModificationDate DATETIME,
    evn_Note NVARCHAR(80) COLLATE NOCASE,
    evn_FileName NVARCHAR(150) COLLATE NOCASE,
    blk_ID BIGINT,
    evn_OpeningDate DATETIME,
    evn_APBState INT
);

CREATE TABLE tblEventCurrent (
    evn_ID BIGINT NOT NULL PRIMARY KEY,
    evc_TypeCode NVARCHAR(5) COLLATE NOCASE NOT NULL,
    per_ID BIGINT,
    usr_ID BIGINT,
    spt_ID BIGINT NOT NULL,
    evc_Date DATETIME,
    evc_FrontPlate NVARCHAR(15) COLLATE NOCASE,
    evc_RecognizedFrontPlate NVARCHAR(15) COLLATE NOCASE,
    evc_ModificationDate DATETIME,
    evc_Note NVARCHAR(80) COLLATE NOCASE,
    evc_FileName NVARCHAR(150) COLLATE NOCASE,
    blk_ID BIGINT,
    evc_OpeningDate DATETIME,
    evc_APBState INT
);

CREATE TABLE tblEventOverviewPicture (
    evn_ID BIGINT NOT NULL,
    spt_ID BIGINT NOT NULL,
    PRIMARY KEY (evn_ID, spt_ID)
);

CREATE TABLE tblParking (
    prk_ID INTEGER PRIMARY KEY AUTOINCREMENT,
    prk_PlateNumber NVARCHAR(15) COLLATE NOCASE,
    prk_EventIN BIGINT,
    prk_TimeIN DATETIME,
    prk_EventOUT BIGINT,
    prk_TimeOUT DATETIME,
    prk_TimeSpentIn INT,
    prk_Description NVARCHAR(4000) COLLATE NOCASE,
    prk_ParkingFee INT,
    prk_LeadOutState INT
);

CREATE TABLE tblSeed (
    sed_TableCode NVARCHAR(50) COLLATE NOCASE NOT NULL PRIMARY KEY,
    sed_NextValue BIGINT,
    sed_Step INT
);

CREATE TABLE tblSystemParameter (
    stp_Key NVARCHAR(5) COLLATE NOCASE NOT NULL PRIMARY KEY,
    stp_Name NVARCHAR(50) COLLATE NOCASE,
    stp_Value NVARCHAR(255) COLLATE NOCASE,
    stp_UserEditable BIT
);

CREATE TABLE tblVersion (
    ver_Version VARCHAR(30) COLLATE NOCASE NOT NULL PRIMARY KEY,
    ver_InstallDate DATETIME NOT NULL,
    ver_InstalledBy NVARCHAR(50) COLLATE NOCASE,
    ver_Description NVARCHAR(255) COLLATE NOCASE
);

CREATE INDEX ix_tblEvent_spt_ID ON tblEvent (spt_ID, evn_OpeningDate);
CREATE INDEX ix_tblParking_PlateNumber ON tblParking (prk_PlateNumber);
CREATE INDEX ix_tblPermission_Plate ON tblPermission (per_Plate);

-- Seeds: the id sequences the procedures draw from (usp_GetSeedValue), English, and one
-- administrator (usr_Right 0). Login "admin", password "admin": the hash is GetSHA1 of it, the
-- SHA-1 of its UTF-16 bytes in lower-case hex.
INSERT INTO tblSeed (sed_TableCode, sed_NextValue, sed_Step) VALUES ('blk', 1, 1);
INSERT INTO tblSeed (sed_TableCode, sed_NextValue, sed_Step) VALUES ('per', 1, 1);
INSERT INTO tblSeed (sed_TableCode, sed_NextValue, sed_Step) VALUES ('pec', 1, 1);
INSERT INTO tblSeed (sed_TableCode, sed_NextValue, sed_Step) VALUES ('usr', 2, 1);

INSERT INTO tblLanguage (lng_Code, lng_Name) VALUES ('ENG', 'English');

-- The event types (eEventType) in English: the event lists join their names.
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('0', 'ENG', 'Unauthorized');
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('1', 'ENG', 'Backing up');
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('2', 'ENG', 'Move');
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('3', 'ENG', 'Move in');
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('4', 'ENG', 'Move out');
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('5', 'ENG', 'Blacklisted in');
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('6', 'ENG', 'Blacklisted out');
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('7', 'ENG', 'Blacklisted');
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('8', 'ENG', 'Hand open in');
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('9', 'ENG', 'Hand open out');
INSERT INTO tblEventType (evn_TypeCode, lng_Code, evn_Type) VALUES ('10', 'ENG', 'Hand open');

INSERT INTO tblUser (usr_ID, usr_Status, usr_Name, usr_Login, usr_PasswordHash, usr_Right)
    VALUES (1, 1, 'Administrator', 'admin', '7c87541fd3f3ef5016e12d411900c87a6046a8e8', 0);
