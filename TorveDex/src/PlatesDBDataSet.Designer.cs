namespace TorveDex {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="GalvoTixDB")]
    public class GalvoTixDataContext : global::System.Data.Linq.DataContext {
        
        private static global::System.Data.Linq.Mapping.MappingSource mappingSource = new global::System.Data.Linq.Mapping.AttributeMappingSource();
        
        public GalvoTixDataContext() : 
                base(global::TorveDex.Properties.Settings.Default.GalvoTixDBConnectionString, mappingSource) {
        }
        
        public GalvoTixDataContext(string connection) : 
                base(connection, mappingSource) {
        }
        
        public GalvoTixDataContext(System.Data.IDbConnection connection) : 
                base(connection, mappingSource) {
        }
        
        public GalvoTixDataContext(string connection, global::System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource) {
        }
        
        public GalvoTixDataContext(System.Data.IDbConnection connection, global::System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource) {
        }
        
        internal global::System.Data.Linq.Table<relPermissionRight> relPermissionRights {
            get {
                return this.GetTable<relPermissionRight>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblVersion> tblVersions {
            get {
                return this.GetTable<tblVersion>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblBlackList> tblBlackLists {
            get {
                return this.GetTable<tblBlackList>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblEvent> tblEvents {
            get {
                return this.GetTable<tblEvent>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblEventType> tblEventTypes {
            get {
                return this.GetTable<tblEventType>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblLanguage> tblLanguages {
            get {
                return this.GetTable<tblLanguage>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblLangValue> tblLangValues {
            get {
                return this.GetTable<tblLangValue>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblParking> tblParkings {
            get {
                return this.GetTable<tblParking>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblPermission> tblPermissions {
            get {
                return this.GetTable<tblPermission>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblSeed> tblSeeds {
            get {
                return this.GetTable<tblSeed>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblSpot> tblSpots {
            get {
                return this.GetTable<tblSpot>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblSystemParameter> tblSystemParameters {
            get {
                return this.GetTable<tblSystemParameter>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblUser> tblUsers {
            get {
                return this.GetTable<tblUser>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblEventCurrent> tblEventCurrents {
            get {
                return this.GetTable<tblEventCurrent>();
            }
        }
        
        
        public global::System.Data.Linq.Table<tblEventOverviewPicture> tblEventOverviewPictures {
            get {
                return this.GetTable<tblEventOverviewPicture>();
            }
        }
        
        internal global::System.Data.Linq.Table<tblPermissionCalendar> tblPermissionCalendars {
            get {
                return this.GetTable<tblPermissionCalendar>();
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute()]
    internal class relPermissionRight : global::System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        private long _spt_ID;
        private long _per_ID;
        
        #pragma warning disable 0067
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        #pragma warning restore 0067
        #pragma warning disable 0067
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #pragma warning restore 0067
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_spt_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
        public long spt_ID {
            get {
                return this._spt_ID;
            }
            set {
                if ((this._spt_ID != value)) {
                    this.SendPropertyChanging();
                    this._spt_ID = value;
                    this.SendPropertyChanged("spt_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_per_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
        public long per_ID {
            get {
                return this._per_ID;
            }
            set {
                if ((this._per_ID != value)) {
                    this.SendPropertyChanging();
                    this._per_ID = value;
                    this.SendPropertyChanged("per_ID");
                }
            }
        }
        
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute()]
    internal class tblVersion : global::System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        private string _ver_Version;
        private System.DateTime _ver_InstallDate;
        private string _ver_InstalledBy;
        private string _ver_Description;
        
        #pragma warning disable 0067
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        #pragma warning restore 0067
        #pragma warning disable 0067
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #pragma warning restore 0067
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ver_Version", DbType="VarChar(30) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string ver_Version {
            get {
                return this._ver_Version;
            }
            set {
                if ((this._ver_Version != value)) {
                    this.SendPropertyChanging();
                    this._ver_Version = value;
                    this.SendPropertyChanged("ver_Version");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ver_InstallDate", DbType="DateTime NOT NULL")]
        public System.DateTime ver_InstallDate {
            get {
                return this._ver_InstallDate;
            }
            set {
                if ((this._ver_InstallDate != value)) {
                    this.SendPropertyChanging();
                    this._ver_InstallDate = value;
                    this.SendPropertyChanged("ver_InstallDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ver_InstalledBy", DbType="NVarChar(50)")]
        public string ver_InstalledBy {
            get {
                return this._ver_InstalledBy;
            }
            set {
                if ((this._ver_InstalledBy != value)) {
                    this.SendPropertyChanging();
                    this._ver_InstalledBy = value;
                    this.SendPropertyChanged("ver_InstalledBy");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ver_Description", DbType="NVarChar(255)")]
        public string ver_Description {
            get {
                return this._ver_Description;
            }
            set {
                if ((this._ver_Description != value)) {
                    this.SendPropertyChanging();
                    this._ver_Description = value;
                    this.SendPropertyChanged("ver_Description");
                }
            }
        }
        
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute()]
    internal class tblBlackList : global::System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        private long _blk_ID;
        private string _blk_PlateNumber;
        private string _blk_Name;
        private string _blk_CarColor;
        private string _blk_CarType;
        private System.Nullable<System.DateTime> _blk_BanDate;
        private string _blk_BanReason;
        private string _blk_Note;

        #pragma warning disable 0067
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        #pragma warning restore 0067
        #pragma warning disable 0067
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #pragma warning restore 0067
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blk_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
        public long blk_ID {
            get {
                return this._blk_ID;
            }
            set {
                if ((this._blk_ID != value)) {
                    this.SendPropertyChanging();
                    this._blk_ID = value;
                    this.SendPropertyChanged("blk_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blk_PlateNumber", DbType="NVarChar(50)")]
        public string blk_PlateNumber {
            get {
                return this._blk_PlateNumber;
            }
            set {
                if ((this._blk_PlateNumber != value)) {
                    this.SendPropertyChanging();
                    this._blk_PlateNumber = value;
                    this.SendPropertyChanged("blk_PlateNumber");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blk_Name", DbType="NVarChar(50)")]
        public string blk_Name {
            get {
                return this._blk_Name;
            }
            set {
                if ((this._blk_Name != value)) {
                    this.SendPropertyChanging();
                    this._blk_Name = value;
                    this.SendPropertyChanged("blk_Name");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blk_CarColor", DbType="NVarChar(50)")]
        public string blk_CarColor {
            get {
                return this._blk_CarColor;
            }
            set {
                if ((this._blk_CarColor != value)) {
                    this.SendPropertyChanging();
                    this._blk_CarColor = value;
                    this.SendPropertyChanged("blk_CarColor");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blk_CarType", DbType="NVarChar(50)")]
        public string blk_CarType {
            get {
                return this._blk_CarType;
            }
            set {
                if ((this._blk_CarType != value)) {
                    this.SendPropertyChanging();
                    this._blk_CarType = value;
                    this.SendPropertyChanged("blk_CarType");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blk_BanDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> blk_BanDate {
            get {
                return this._blk_BanDate;
            }
            set {
                if ((this._blk_BanDate != value)) {
                    this.SendPropertyChanging();
                    this._blk_BanDate = value;
                    this.SendPropertyChanged("blk_BanDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blk_BanReason", DbType="NVarChar(50)")]
        public string blk_BanReason {
            get {
                return this._blk_BanReason;
            }
            set {
                if ((this._blk_BanReason != value)) {
                    this.SendPropertyChanging();
                    this._blk_BanReason = value;
                    this.SendPropertyChanged("blk_BanReason");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blk_Note", DbType="NVarChar(50)")]
        public string blk_Note {
            get {
                return this._blk_Note;
            }
            set {
                if ((this._blk_Note != value)) {
                    this.SendPropertyChanging();
                    this._blk_Note = value;
                    this.SendPropertyChanged("blk_Note");
                }
            }
        }
        
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute()]
    internal class tblEvent : global::System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        private long _evn_ID;
        private string _evn_TypeCode;
        private System.Nullable<long> _per_ID;
        private System.Nullable<long> _usr_ID;
        private System.Nullable<long> _spt_ID;
        private System.Nullable<System.DateTime> _evn_Date;
        private string _evn_FrontPlate;
        private string _evn_RecognizedFrontPlate;
        private System.Nullable<System.DateTime> _evn_ModificationDate;
        private string _evn_Note;
        private string _evn_FileName;
        private System.Nullable<long> _blk_ID;
        private System.Nullable<System.DateTime> _evn_OpeningDate;
        private System.Nullable<int> _evn_APBState;

        private EntitySet<tblParking> _tblParkings;
        private EntitySet<tblParking> _tblParkings1;
        private EntityRef<tblSpot> _tblSpot;
        private EntityRef<tblUser> _tblUser;

        #pragma warning disable 0067
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        #pragma warning restore 0067
        #pragma warning disable 0067
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #pragma warning restore 0067
        public tblEvent() {
            _tblParkings = new EntitySet<tblParking>(new Action<tblParking>(this.attach_tblParkings), new Action<tblParking>(this.detach_tblParkings));
            _tblParkings1 = new EntitySet<tblParking>(new Action<tblParking>(this.attach_tblParkings1), new Action<tblParking>(this.detach_tblParkings1));
            _tblSpot = default(EntityRef<tblSpot>);
            _tblUser = default(EntityRef<tblUser>);
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public long evn_ID {
            get {
                return this._evn_ID;
            }
            set {
                if ((this._evn_ID != value)) {
                    this.SendPropertyChanging();
                    this._evn_ID = value;
                    this.SendPropertyChanged("evn_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_TypeCode", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
        public string evn_TypeCode {
            get {
                return this._evn_TypeCode;
            }
            set {
                if ((this._evn_TypeCode != value)) {
                    this.SendPropertyChanging();
                    this._evn_TypeCode = value;
                    this.SendPropertyChanged("evn_TypeCode");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_per_ID", DbType="BigInt")]
        public System.Nullable<long> per_ID {
            get {
                return this._per_ID;
            }
            set {
                if ((this._per_ID != value)) {
                    this.SendPropertyChanging();
                    this._per_ID = value;
                    this.SendPropertyChanged("per_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usr_ID", DbType="BigInt")]
        public System.Nullable<long> usr_ID {
            get {
                return this._usr_ID;
            }
            set {
                if ((this._usr_ID != value)) {
                    if (this._tblUser.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._usr_ID = value;
                    this.SendPropertyChanged("usr_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_spt_ID", DbType="BigInt")]
        public System.Nullable<long> spt_ID {
            get {
                return this._spt_ID;
            }
            set {
                if ((this._spt_ID != value)) {
                    if (this._tblSpot.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._spt_ID = value;
                    this.SendPropertyChanged("spt_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_Date", DbType="DateTime")]
        public System.Nullable<System.DateTime> evn_Date {
            get {
                return this._evn_Date;
            }
            set {
                if ((this._evn_Date != value)) {
                    this.SendPropertyChanging();
                    this._evn_Date = value;
                    this.SendPropertyChanged("evn_Date");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_FrontPlate", DbType="NVarChar(15)")]
        public string evn_FrontPlate {
            get {
                return this._evn_FrontPlate;
            }
            set {
                if ((this._evn_FrontPlate != value)) {
                    this.SendPropertyChanging();
                    this._evn_FrontPlate = value;
                    this.SendPropertyChanged("evn_FrontPlate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_RecognizedFrontPlate", DbType="NVarChar(15)")]
        public string evn_RecognizedFrontPlate {
            get {
                return this._evn_RecognizedFrontPlate;
            }
            set {
                if ((this._evn_RecognizedFrontPlate != value)) {
                    this.SendPropertyChanging();
                    this._evn_RecognizedFrontPlate = value;
                    this.SendPropertyChanged("evn_RecognizedFrontPlate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_ModificationDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> evn_ModificationDate {
            get {
                return this._evn_ModificationDate;
            }
            set {
                if ((this._evn_ModificationDate != value)) {
                    this.SendPropertyChanging();
                    this._evn_ModificationDate = value;
                    this.SendPropertyChanged("evn_ModificationDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_Note", DbType="NVarChar(80)")]
        public string evn_Note {
            get {
                return this._evn_Note;
            }
            set {
                if ((this._evn_Note != value)) {
                    this.SendPropertyChanging();
                    this._evn_Note = value;
                    this.SendPropertyChanged("evn_Note");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_FileName", DbType="NVarChar(150)")]
        public string evn_FileName {
            get {
                return this._evn_FileName;
            }
            set {
                if ((this._evn_FileName != value)) {
                    this.SendPropertyChanging();
                    this._evn_FileName = value;
                    this.SendPropertyChanged("evn_FileName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blk_ID", DbType="BigInt NULL")]
        public System.Nullable<long> blk_ID {
            get {
                return this._blk_ID;
            }
            set {
                if ((this._blk_ID != value)) {
                    this.SendPropertyChanging();
                    this._blk_ID = value;
                    this.SendPropertyChanged("blk_ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_OpeningDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> evn_OpeningDate {
            get {
                return this._evn_OpeningDate;
            }
            set {
                if ((this._evn_OpeningDate != value)) {
                    this.SendPropertyChanging();
                    this._evn_OpeningDate = value;
                    this.SendPropertyChanged("evn_OpeningDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_APBState", DbType="Int NULL")]
        public System.Nullable<int> evn_APBState {
            get {
                return this._evn_APBState;
            }
            set {
                if ((this._evn_APBState != value)) {
                    this.SendPropertyChanging();
                    this._evn_APBState = value;
                    this.SendPropertyChanged("evn_APBState");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblEvent_tblParking", Storage="_tblParkings", ThisKey="evn_ID", OtherKey="prk_EventIN")]
        public EntitySet<tblParking> tblParkings {
            get {
                return this._tblParkings;
            }
            set {
                this._tblParkings.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblEvent_tblParking1", Storage="_tblParkings1", ThisKey="evn_ID", OtherKey="prk_EventOUT")]
        public EntitySet<tblParking> tblParkings1 {
            get {
                return this._tblParkings1;
            }
            set {
                this._tblParkings1.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblSpot_tblEvent", Storage="_tblSpot", ThisKey="spt_ID", OtherKey="spt_ID", IsForeignKey=true)]
        public tblSpot tblSpot {
            get {
                return this._tblSpot.Entity;
            }
            set {
                tblSpot previousValue = this._tblSpot.Entity;
                if (((previousValue != value) 
                            || (this._tblSpot.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._tblSpot.Entity = null;
                        previousValue.tblEvents.Remove(this);
                    }
                    this._tblSpot.Entity = value;
                    if ((value != null)) {
                        value.tblEvents.Add(this);
                        this._spt_ID = value.spt_ID;
                    }
                    else {
                        this._spt_ID = default(Nullable<long>);
                    }
                    this.SendPropertyChanged("tblSpot");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblUser_tblEvent", Storage="_tblUser", ThisKey="usr_ID", OtherKey="usr_ID", IsForeignKey=true)]
        public tblUser tblUser {
            get {
                return this._tblUser.Entity;
            }
            set {
                tblUser previousValue = this._tblUser.Entity;
                if (((previousValue != value) 
                            || (this._tblUser.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._tblUser.Entity = null;
                        previousValue.tblEvents.Remove(this);
                    }
                    this._tblUser.Entity = value;
                    if ((value != null)) {
                        value.tblEvents.Add(this);
                        this._usr_ID = value.usr_ID;
                    }
                    else {
                        this._usr_ID = default(Nullable<long>);
                    }
                    this.SendPropertyChanged("tblUser");
                }
            }
        }
        
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        private void attach_tblParkings(tblParking entity) {
            this.SendPropertyChanging();
            entity.tblEvent = this;
        }
        
        private void detach_tblParkings(tblParking entity) {
            this.SendPropertyChanging();
            entity.tblEvent = null;
        }
        
        private void attach_tblParkings1(tblParking entity) {
            this.SendPropertyChanging();
            entity.tblEvent1 = this;
        }
        
        private void detach_tblParkings1(tblParking entity) {
            this.SendPropertyChanging();
            entity.tblEvent1 = null;
        }
    }
}
