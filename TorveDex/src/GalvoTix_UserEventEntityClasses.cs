/*
 * Maps tables to LINQ to SQL entity classes that a DataContext loads, tracks and writes back.
 * Every column setter compares the new value with the stored field and, only on a difference,
 * raises PropertyChanging, stores the value, then raises PropertyChanged with the property name,
 * which is how the context notices edits. tblUser owns permission and event EntitySets whose add
 * and remove callbacks point each child back at the user. tblPermissionCalendar holds an EntityRef
 * to its permission and keeps per_ID, that reference and the permission's collection in step.
 * tblEventCurrent and tblEventOverviewPicture are flat rows without associations, the latter keyed
 * by evn_ID and spt_ID together.
 */
namespace TorveDex {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    /// <summary>
    /// A program user: login, SHA-1 password hash, right (0 administrator) and status. It owns the permissions and events it made.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    internal class tblUser : global::System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// One shared PropertyChangingEventArgs with an empty property name is reused for every
        /// change notification, so nothing is allocated per change; listeners learn that the object
        /// is about to change, not which property.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Primary key field; it starts at 0 and nothing in this class assigns it, so whoever
        /// creates a user must set usr_ID before the row is inserted.
        /// </summary>
        private long _usr_ID;
        private int _usr_Status;
        private string _usr_Name;
        private string _usr_Login;
        private string _usr_PasswordHash;
        private int _usr_Right;
        /// <summary>
        /// Child collections for the two associations declared below; the constructor creates both,
        /// so on an instance built through it they are never null.
        /// </summary>
        private EntitySet<tblPermission> _tblPermissions;
        private EntitySet<tblEvent> _tblEvents;
        
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Wires each EntitySet to this object's callbacks: whenever an item is added to or removed
        /// from tblPermissions or tblEvents, the matching attach_ or detach_ method runs and
        /// updates that child's tblUser reference.
        /// </summary>
        public tblUser() {
            this._tblPermissions = new EntitySet<tblPermission>(new Action<tblPermission>(this.attach_tblPermissions), new Action<tblPermission>(this.detach_tblPermissions));
            this._tblEvents = new EntitySet<tblEvent>(new Action<tblEvent>(this.attach_tblEvents), new Action<tblEvent>(this.detach_tblEvents));
        }
        
        /// <summary>
        /// Mapped as the BigInt NOT NULL primary key; LINQ to SQL uses it as the entity's identity,
        /// so it is not meant to change once the object is attached to a DataContext.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usr_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
        public long usr_ID {
            get {
                return this._usr_ID;
            }
            set {
                // The inequality check makes assigning the stored value a no-op: setting usr_ID to
                // 5 when it is already 5 raises no events and leaves the entity unchanged for the
                // context.
                if ((this._usr_ID != value)) {
                    // PropertyChanging is raised before the field is written so that a tracking
                    // DataContext can record the entity's state as it was before the edit; raising
                    // it afterwards would capture the new value instead.
                    this.SendPropertyChanging();
                    this._usr_ID = value;
                    this.SendPropertyChanged("usr_ID");
                }
            }
        }
        
        /// <summary>
        /// usr_Status is a plain int with no range check here; any value the caller assigns is
        /// stored and submitted as is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usr_Status", DbType="Int NOT NULL")]
        public int usr_Status {
            get {
                return this._usr_Status;
            }
            set {
                if ((this._usr_Status != value)) {
                    this.SendPropertyChanging();
                    this._usr_Status = value;
                    this.SendPropertyChanged("usr_Status");
                }
            }
        }
        
        /// <summary>
        /// Nullable NVarChar(50): null is allowed, and the 50-character limit is not checked in the
        /// setter, so an over-long name is only rejected by the database when changes are
        /// submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usr_Name", DbType="NVarChar(50)")]
        public string usr_Name {
            get {
                return this._usr_Name;
            }
            set {
                // String != compares values ordinally, so a name that differs only in case, for
                // example "Admin" versus "admin", still counts as a change and raises both events.
                if ((this._usr_Name != value)) {
                    this.SendPropertyChanging();
                    this._usr_Name = value;
                    this.SendPropertyChanged("usr_Name");
                }
            }
        }
        
        /// <summary>
        /// Mapped NOT NULL with CanBeNull=false, unlike the name and hash columns, so every user
        /// row is expected to carry a login.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usr_Login", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string usr_Login {
            get {
                return this._usr_Login;
            }
            set {
                if ((this._usr_Login != value)) {
                    this.SendPropertyChanging();
                    this._usr_Login = value;
                    this.SendPropertyChanged("usr_Login");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usr_PasswordHash", DbType="NVarChar(50)")]
        public string usr_PasswordHash {
            get {
                return this._usr_PasswordHash;
            }
            set {
                if ((this._usr_PasswordHash != value)) {
                    this.SendPropertyChanging();
                    this._usr_PasswordHash = value;
                    this.SendPropertyChanged("usr_PasswordHash");
                }
            }
        }
        
        /// <summary>
        /// No range is enforced on usr_Right here; any int is accepted by the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usr_Right", DbType="Int NOT NULL")]
        public int usr_Right {
            get {
                return this._usr_Right;
            }
            set {
                if ((this._usr_Right != value)) {
                    this.SendPropertyChanging();
                    this._usr_Right = value;
                    this.SendPropertyChanged("usr_Right");
                }
            }
        }
        
        /// <summary>
        /// Joins on usr_ID on both sides with the user as the parent side (no IsForeignKey), so the
        /// permission rows hold the foreign key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblUser_tblPermission", Storage="_tblPermissions", ThisKey="usr_ID", OtherKey="usr_ID")]
        public EntitySet<tblPermission> tblPermissions {
            get {
                return this._tblPermissions;
            }
            set {
                // Assign replaces the set's contents rather than the EntitySet object itself, so
                // the attach and detach callbacks wired in the constructor stay in place and run
                // for the items moved in and out.
                this._tblPermissions.Assign(value);
            }
        }
        
        /// <summary>
        /// Same shape as the permission association: events point to their user through their own
        /// usr_ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblUser_tblEvent", Storage="_tblEvents", ThisKey="usr_ID", OtherKey="usr_ID")]
        public EntitySet<tblEvent> tblEvents {
            get {
                return this._tblEvents;
            }
            set {
                this._tblEvents.Assign(value);
            }
        }
        
        /// <summary>
        /// Called by every column setter and by the four collection callbacks; it is virtual, so a
        /// subclass can change or extend the notification.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            // Skips the call when nobody is subscribed, for example on an entity that was never
            // attached to a DataContext.
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike SendPropertyChanging, this builds new event args each time so that listeners
        /// receive the exact property name that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Runs when a permission is added to tblPermissions: PropertyChanging on the user is
        /// raised first, then the permission's tblUser property is pointed at this user so both
        /// sides of the association agree.
        /// </summary>
        private void attach_tblPermissions(tblPermission entity) {
            this.SendPropertyChanging();
            entity.tblUser = this;
        }
        
        /// <summary>
        /// Runs when a permission is removed from the set; the permission's tblUser is set to null,
        /// so it no longer points at this user.
        /// </summary>
        private void detach_tblPermissions(tblPermission entity) {
            this.SendPropertyChanging();
            entity.tblUser = null;
        }
        
        /// <summary>
        /// Same pattern as attach_tblPermissions, applied to events added to tblEvents.
        /// </summary>
        private void attach_tblEvents(tblEvent entity) {
            this.SendPropertyChanging();
            entity.tblUser = this;
        }
        
        /// <summary>
        /// Same pattern as detach_tblPermissions, applied to events removed from tblEvents.
        /// </summary>
        private void detach_tblEvents(tblEvent entity) {
            this.SendPropertyChanging();
            entity.tblUser = null;
        }
    }
    
    /// <summary>
    /// The latest event, keyed by the event's own id (usp_eventCurrentSet).
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    internal class tblEventCurrent : global::System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Same notification pattern as tblUser, but this class declares no associations, so only
        /// its own setters raise events.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        private long _evn_ID;
        private string _evc_TypeCode;
        /// <summary>
        /// per_ID, usr_ID and blk_ID are nullable, so a row may leave any of them empty, while
        /// spt_ID below is required.
        /// </summary>
        private System.Nullable<long> _per_ID;
        private System.Nullable<long> _usr_ID;
        private long _spt_ID;
        private System.Nullable<System.DateTime> _evc_Date;
        private string _evc_FrontPlate;
        private string _evc_RecognizedFrontPlate;
        private System.Nullable<System.DateTime> _evc_ModificationDate;
        private string _evc_Note;
        private string _evc_FileName;
        private System.Nullable<long> _blk_ID;
        private System.Nullable<System.DateTime> _evc_OpeningDate;
        private System.Nullable<int> _evc_APBState;
        
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// evn_ID alone is the primary key, so the table holds at most one row per event id.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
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
        
        /// <summary>
        /// Required text of at most 5 characters; the length is left to the database to enforce.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evc_TypeCode", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
        public string evc_TypeCode {
            get {
                return this._evc_TypeCode;
            }
            set {
                if ((this._evc_TypeCode != value)) {
                    this.SendPropertyChanging();
                    this._evc_TypeCode = value;
                    this.SendPropertyChanged("evc_TypeCode");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_per_ID", DbType="BigInt")]
        public System.Nullable<long> per_ID {
            get {
                return this._per_ID;
            }
            set {
                // Nullable comparison treats two nulls as equal and null versus a value as
                // different, so clearing an already null per_ID raises no events while setting it
                // to 7 does.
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
                    this.SendPropertyChanging();
                    this._usr_ID = value;
                    this.SendPropertyChanged("usr_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_spt_ID", DbType="BigInt NOT NULL")]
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
        
        /// <summary>
        /// Like the other DateTime columns here, evc_Date is nullable, so a row can be saved
        /// without it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evc_Date", DbType="DateTime")]
        public System.Nullable<System.DateTime> evc_Date {
            get {
                return this._evc_Date;
            }
            set {
                if ((this._evc_Date != value)) {
                    this.SendPropertyChanging();
                    this._evc_Date = value;
                    this.SendPropertyChanged("evc_Date");
                }
            }
        }
        
        /// <summary>
        /// evc_FrontPlate and evc_RecognizedFrontPlate are separate NVarChar(15) columns; the class
        /// keeps both and never compares them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evc_FrontPlate", DbType="NVarChar(15)")]
        public string evc_FrontPlate {
            get {
                return this._evc_FrontPlate;
            }
            set {
                if ((this._evc_FrontPlate != value)) {
                    this.SendPropertyChanging();
                    this._evc_FrontPlate = value;
                    this.SendPropertyChanged("evc_FrontPlate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evc_RecognizedFrontPlate", DbType="NVarChar(15)")]
        public string evc_RecognizedFrontPlate {
            get {
                return this._evc_RecognizedFrontPlate;
            }
            set {
                if ((this._evc_RecognizedFrontPlate != value)) {
                    this.SendPropertyChanging();
                    this._evc_RecognizedFrontPlate = value;
                    this.SendPropertyChanged("evc_RecognizedFrontPlate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evc_ModificationDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> evc_ModificationDate {
            get {
                return this._evc_ModificationDate;
            }
            set {
                if ((this._evc_ModificationDate != value)) {
                    this.SendPropertyChanging();
                    this._evc_ModificationDate = value;
                    this.SendPropertyChanged("evc_ModificationDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evc_Note", DbType="NVarChar(80)")]
        public string evc_Note {
            get {
                return this._evc_Note;
            }
            set {
                if ((this._evc_Note != value)) {
                    this.SendPropertyChanging();
                    this._evc_Note = value;
                    this.SendPropertyChanged("evc_Note");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evc_FileName", DbType="NVarChar(150)")]
        public string evc_FileName {
            get {
                return this._evc_FileName;
            }
            set {
                if ((this._evc_FileName != value)) {
                    this.SendPropertyChanging();
                    this._evc_FileName = value;
                    this.SendPropertyChanged("evc_FileName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_blk_ID", DbType="BigInt")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evc_OpeningDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> evc_OpeningDate {
            get {
                return this._evc_OpeningDate;
            }
            set {
                if ((this._evc_OpeningDate != value)) {
                    this.SendPropertyChanging();
                    this._evc_OpeningDate = value;
                    this.SendPropertyChanged("evc_OpeningDate");
                }
            }
        }
        
        /// <summary>
        /// Nullable int with no range check here; null and any int are both accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evc_APBState", DbType="Int")]
        public System.Nullable<int> evc_APBState {
            get {
                return this._evc_APBState;
            }
            set {
                if ((this._evc_APBState != value)) {
                    this.SendPropertyChanging();
                    this._evc_APBState = value;
                    this.SendPropertyChanged("evc_APBState");
                }
            }
        }
        
        /// <summary>
        /// Same helpers as in tblUser; only the column setters of this class call them.
        /// </summary>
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
    
    /// <summary>
    /// An overview camera's picture of an event: the event and the overview spot that took it.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class tblEventOverviewPicture : global::System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Same notification pattern; the class carries only the two key columns and no
        /// associations.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        private long _evn_ID;
        private long _spt_ID;
        
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Together with spt_ID below this forms a composite primary key: event 10 may have rows
        /// for spots 3 and 4, but a second (10, 3) row would collide.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_evn_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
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
        
        /// <summary>
        /// Notification helpers, called only by the two key setters.
        /// </summary>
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
    
    /// <summary>
    /// One weekly interval of a permission: day of week and from/to hour and minute.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    internal class tblPermissionCalendar : global::System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Same notification pattern, plus an EntityRef to the parent permission that is kept in
        /// step with the per_ID foreign key.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        private long _pec_ID;
        /// <summary>
        /// Day, hour and minute are stored as bytes with no range checks here, so values such as an
        /// hour of 25 are accepted and submitted.
        /// </summary>
        private byte _pec_DayOfWeek;
        private byte _pec_FromHour;
        private byte _pec_FromMinute;
        private byte _pec_ToHour;
        private byte _pec_ToMinute;
        /// <summary>
        /// The foreign key column; the tblPermission setter writes this field directly whenever the
        /// reference changes.
        /// </summary>
        private long _per_ID;
        /// <summary>
        /// HasLoadedOrAssignedValue on this EntityRef becomes true once the permission has been
        /// loaded or assigned, and from then on per_ID can no longer be set directly.
        /// </summary>
        private EntityRef<tblPermission> _tblPermission;
        
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public tblPermissionCalendar() {
            // A default EntityRef has nothing loaded or assigned, so a fresh calendar may still
            // take its per_ID directly until a permission is attached.
            this._tblPermission = default(EntityRef<tblPermission>);
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pec_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
        public long pec_ID {
            get {
                return this._pec_ID;
            }
            set {
                if ((this._pec_ID != value)) {
                    this.SendPropertyChanging();
                    this._pec_ID = value;
                    this.SendPropertyChanged("pec_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_per_ID", DbType="BigInt NOT NULL")]
        public long per_ID {
            get {
                return this._per_ID;
            }
            set {
                if ((this._per_ID != value)) {
                    // Once the permission reference has been loaded or assigned, changing per_ID
                    // directly throws ForeignKeyReferenceAlreadyHasValueException, so key and
                    // reference cannot drift apart; the change must go through the tblPermission
                    // property. Assigning the value it already holds fails the outer check and
                    // never reaches the throw.
                    if (this._tblPermission.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._per_ID = value;
                    this.SendPropertyChanged("per_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pec_DayOfWeek", DbType="TinyInt NOT NULL")]
        public byte pec_DayOfWeek {
            get {
                return this._pec_DayOfWeek;
            }
            set {
                if ((this._pec_DayOfWeek != value)) {
                    this.SendPropertyChanging();
                    this._pec_DayOfWeek = value;
                    this.SendPropertyChanged("pec_DayOfWeek");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pec_FromHour", DbType="TinyInt NOT NULL")]
        public byte pec_FromHour {
            get {
                return this._pec_FromHour;
            }
            set {
                if ((this._pec_FromHour != value)) {
                    this.SendPropertyChanging();
                    this._pec_FromHour = value;
                    this.SendPropertyChanged("pec_FromHour");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pec_FromMinute", DbType="TinyInt NOT NULL")]
        public byte pec_FromMinute {
            get {
                return this._pec_FromMinute;
            }
            set {
                if ((this._pec_FromMinute != value)) {
                    this.SendPropertyChanging();
                    this._pec_FromMinute = value;
                    this.SendPropertyChanged("pec_FromMinute");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pec_ToHour", DbType="TinyInt NOT NULL")]
        public byte pec_ToHour {
            get {
                return this._pec_ToHour;
            }
            set {
                if ((this._pec_ToHour != value)) {
                    this.SendPropertyChanging();
                    this._pec_ToHour = value;
                    this.SendPropertyChanged("pec_ToHour");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pec_ToMinute", DbType="TinyInt NOT NULL")]
        public byte pec_ToMinute {
            get {
                return this._pec_ToMinute;
            }
            set {
                if ((this._pec_ToMinute != value)) {
                    this.SendPropertyChanging();
                    this._pec_ToMinute = value;
                    this.SendPropertyChanged("pec_ToMinute");
                }
            }
        }
        
        /// <summary>
        /// IsForeignKey=true marks this side as the holder of the key: ThisKey per_ID here matches
        /// per_ID on tblPermission.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="tblPermission_tblPermissionCalendar", Storage="_tblPermission", ThisKey="per_ID", OtherKey="per_ID", IsForeignKey=true)]
        public tblPermission tblPermission {
            get {
                return this._tblPermission.Entity;
            }
            set {
                tblPermission previousValue = this._tblPermission.Entity;
                // The second condition lets a first assignment through even when the value equals
                // the current one, for example assigning null to a fresh calendar still marks the
                // reference as assigned.
                if (((previousValue != value) 
                            || (this._tblPermission.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    // The reference is cleared before Remove, so if the old permission's removal
                    // callback assigns null here, that call finds the reference already null and
                    // assigned and changes nothing.
                    if ((previousValue != null)) {
                        this._tblPermission.Entity = null;
                        previousValue.tblPermissionCalendars.Remove(this);
                    }
                    // The new reference is stored before Add, so if the permission's add callback
                    // assigns this same permission back, the check at the top sees no difference
                    // and does nothing.
                    this._tblPermission.Entity = value;
                    if ((value != null)) {
                        value.tblPermissionCalendars.Add(this);
                        // The key is copied straight into the field, bypassing the per_ID setter
                        // and its exception: assigning a permission with per_ID 42 sets _per_ID to
                        // 42.
                        this._per_ID = value.per_ID;
                    }
                    else {
                        // Assigning null resets the key to 0 through default(long); the column is
                        // NOT NULL, so a calendar left without a permission would be submitted
                        // with per_ID 0.
                        this._per_ID = default(long);
                    }
                    // Only "tblPermission" is announced here; no PropertyChanged is raised for
                    // per_ID even though its field changed above.
                    this.SendPropertyChanged("tblPermission");
                }
            }
        }
        
        /// <summary>
        /// Notification helpers shared by the column setters and the tblPermission setter.
        /// </summary>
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
}
