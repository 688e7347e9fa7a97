#pragma warning disable 1591

namespace TorveDex {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GalvoTixCEDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblPermissionRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setusr_IDNull() {
                this[this.tabletblPermission.usr_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_CarColorNull() {
                return this.IsNull(this.tabletblPermission.per_CarColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_CarColorNull() {
                this[this.tabletblPermission.per_CarColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_CarTypeNull() {
                return this.IsNull(this.tabletblPermission.per_CarTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_CarTypeNull() {
                this[this.tabletblPermission.per_CarTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_OwnerNull() {
                return this.IsNull(this.tabletblPermission.per_OwnerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_OwnerNull() {
                this[this.tabletblPermission.per_OwnerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_ContactInfoNull() {
                return this.IsNull(this.tabletblPermission.per_ContactInfoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_ContactInfoNull() {
                this[this.tabletblPermission.per_ContactInfoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_FromNull() {
                return this.IsNull(this.tabletblPermission.per_FromColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_FromNull() {
                this[this.tabletblPermission.per_FromColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_ToNull() {
                return this.IsNull(this.tabletblPermission.per_ToColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_ToNull() {
                this[this.tabletblPermission.per_ToColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_ModificationDateNull() {
                return this.IsNull(this.tabletblPermission.per_ModificationDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_ModificationDateNull() {
                this[this.tabletblPermission.per_ModificationDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_CreateDateNull() {
                return this.IsNull(this.tabletblPermission.per_CreateDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_CreateDateNull() {
                this[this.tabletblPermission.per_CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_LimitationNull() {
                return this.IsNull(this.tabletblPermission.per_LimitationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_LimitationNull() {
                this[this.tabletblPermission.per_LimitationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_CustomDataNull() {
                return this.IsNull(this.tabletblPermission.per_CustomDataColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_CustomDataNull() {
                this[this.tabletblPermission.per_CustomDataColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_NoteNull() {
                return this.IsNull(this.tabletblPermission.per_NoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_NoteNull() {
                this[this.tabletblPermission.per_NoteColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_TypeNull() {
                return this.IsNull(this.tabletblPermission.per_TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_TypeNull() {
                this[this.tabletblPermission.per_TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GalvoTixCEDataSet.tblEventRow[] GettblEventRows() {
                if ((this.Table.ChildRelations["FK_TBLEVENT_CNTEVNPER_TBLPERMI"] == null)) {
                    return new GalvoTixCEDataSet.tblEventRow[0];
                }
                else {
                    return ((GalvoTixCEDataSet.tblEventRow[])(this.GetChildRows(this.Table.ChildRelations["FK_TBLEVENT_CNTEVNPER_TBLPERMI"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GalvoTixCEDataSet.tblPermissionCalendarRow[] GettblPermissionCalendarRows() {
                if ((this.Table.ChildRelations["FK_TBLPERMISSIONCALENDAR_CNTPERMIS_TBLPERMISSION"] == null)) {
                    return new GalvoTixCEDataSet.tblPermissionCalendarRow[0];
                }
                else {
                    return ((GalvoTixCEDataSet.tblPermissionCalendarRow[])(this.GetChildRows(this.Table.ChildRelations["FK_TBLPERMISSIONCALENDAR_CNTPERMIS_TBLPERMISSION"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblSeedRow : global::System.Data.DataRow {
            private tblSeedDataTable tabletblSeed;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblSeedRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblSeed = ((tblSeedDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string sed_TableCode {
                get {
                    return ((string)(this[this.tabletblSeed.sed_TableCodeColumn]));
                }
                set {
                    this[this.tabletblSeed.sed_TableCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long sed_NextValue {
                get {
                    try {
                        return ((long)(this[this.tabletblSeed.sed_NextValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'sed_NextValue\' in table \'tblSeed\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSeed.sed_NextValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int sed_Step {
                get {
                    try {
                        return ((int)(this[this.tabletblSeed.sed_StepColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'sed_Step\' in table \'tblSeed\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSeed.sed_StepColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issed_NextValueNull() {
                return this.IsNull(this.tabletblSeed.sed_NextValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsed_NextValueNull() {
                this[this.tabletblSeed.sed_NextValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issed_StepNull() {
                return this.IsNull(this.tabletblSeed.sed_StepColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsed_StepNull() {
                this[this.tabletblSeed.sed_StepColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblSpotRow : global::System.Data.DataRow {
            private tblSpotDataTable tabletblSpot;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblSpotRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblSpot = ((tblSpotDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long spt_ID {
                get {
                    return ((long)(this[this.tabletblSpot.spt_IDColumn]));
                }
                set {
                    this[this.tabletblSpot.spt_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int spt_Status {
                get {
                    try {
                        return ((int)(this[this.tabletblSpot.spt_StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_Status\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string spt_Name {
                get {
                    try {
                        return ((string)(this[this.tabletblSpot.spt_NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_Name\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string spt_Camera_address {
                get {
                    try {
                        return ((string)(this[this.tabletblSpot.spt_Camera_addressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_Camera_address\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_Camera_addressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string spt_Overview_Camera_address {
                get {
                    try {
                        return ((string)(this[this.tabletblSpot.spt_Overview_Camera_addressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_Overview_Camera_address\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_Overview_Camera_addressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int spt_Direction {
                get {
                    try {
                        return ((int)(this[this.tabletblSpot.spt_DirectionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_Direction\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_DirectionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int spt_TriggerType {
                get {
                    try {
                        return ((int)(this[this.tabletblSpot.spt_TriggerTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_TriggerType\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_TriggerTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int spt_TriggerNO {
                get {
                    try {
                        return ((int)(this[this.tabletblSpot.spt_TriggerNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_TriggerNO\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_TriggerNOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int spt_OpenType {
                get {
                    try {
                        return ((int)(this[this.tabletblSpot.spt_OpenTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_OpenType\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_OpenTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int spt_OpenTime {
                get {
                    try {
                        return ((int)(this[this.tabletblSpot.spt_OpenTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_OpenTime\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_OpenTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int spt_OpenNO1 {
                get {
                    try {
                        return ((int)(this[this.tabletblSpot.spt_OpenNO1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_OpenNO1\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_OpenNO1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string spt_CameraType {
                get {
                    try {
                        return ((string)(this[this.tabletblSpot.spt_CameraTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_CameraType\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_CameraTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool spt_PermissionsOn {
                get {
                    try {
                        return ((bool)(this[this.tabletblSpot.spt_PermissionsOnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_PermissionsOn\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_PermissionsOnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool spt_BlacklistOn {
                get {
                    try {
                        return ((bool)(this[this.tabletblSpot.spt_BlacklistOnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_BlacklistOn\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_BlacklistOnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string spt_Login {
                get {
                    try {
                        return ((string)(this[this.tabletblSpot.spt_LoginColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_Login\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_LoginColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string spt_Password {
                get {
                    try {
                        return ((string)(this[this.tabletblSpot.spt_PasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_Password\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_PasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte spt_TriggerhighState {
                get {
                    try {
                        return ((byte)(this[this.tabletblSpot.spt_TriggerhighStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_TriggerhighState\' in table \'tblSpot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSpot.spt_TriggerhighStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_StatusNull() {
                return this.IsNull(this.tabletblSpot.spt_StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_StatusNull() {
                this[this.tabletblSpot.spt_StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_NameNull() {
                return this.IsNull(this.tabletblSpot.spt_NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_NameNull() {
                this[this.tabletblSpot.spt_NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_Camera_addressNull() {
                return this.IsNull(this.tabletblSpot.spt_Camera_addressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_Camera_addressNull() {
                this[this.tabletblSpot.spt_Camera_addressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_Overview_Camera_addressNull() {
                return this.IsNull(this.tabletblSpot.spt_Overview_Camera_addressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_Overview_Camera_addressNull() {
                this[this.tabletblSpot.spt_Overview_Camera_addressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_DirectionNull() {
                return this.IsNull(this.tabletblSpot.spt_DirectionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_DirectionNull() {
                this[this.tabletblSpot.spt_DirectionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_TriggerTypeNull() {
                return this.IsNull(this.tabletblSpot.spt_TriggerTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_TriggerTypeNull() {
                this[this.tabletblSpot.spt_TriggerTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_TriggerNONull() {
                return this.IsNull(this.tabletblSpot.spt_TriggerNOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_TriggerNONull() {
                this[this.tabletblSpot.spt_TriggerNOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_OpenTypeNull() {
                return this.IsNull(this.tabletblSpot.spt_OpenTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_OpenTypeNull() {
                this[this.tabletblSpot.spt_OpenTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_OpenTimeNull() {
                return this.IsNull(this.tabletblSpot.spt_OpenTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_OpenTimeNull() {
                this[this.tabletblSpot.spt_OpenTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_OpenNO1Null() {
                return this.IsNull(this.tabletblSpot.spt_OpenNO1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_OpenNO1Null() {
                this[this.tabletblSpot.spt_OpenNO1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_CameraTypeNull() {
                return this.IsNull(this.tabletblSpot.spt_CameraTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_CameraTypeNull() {
                this[this.tabletblSpot.spt_CameraTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_PermissionsOnNull() {
                return this.IsNull(this.tabletblSpot.spt_PermissionsOnColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_PermissionsOnNull() {
                this[this.tabletblSpot.spt_PermissionsOnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_BlacklistOnNull() {
                return this.IsNull(this.tabletblSpot.spt_BlacklistOnColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_BlacklistOnNull() {
                this[this.tabletblSpot.spt_BlacklistOnColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_LoginNull() {
                return this.IsNull(this.tabletblSpot.spt_LoginColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_LoginNull() {
                this[this.tabletblSpot.spt_LoginColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_PasswordNull() {
                return this.IsNull(this.tabletblSpot.spt_PasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_PasswordNull() {
                this[this.tabletblSpot.spt_PasswordColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_TriggerhighStateNull() {
                return this.IsNull(this.tabletblSpot.spt_TriggerhighStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_TriggerhighStateNull() {
                this[this.tabletblSpot.spt_TriggerhighStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GalvoTixCEDataSet.tblEventRow[] GettblEventRows() {
                if ((this.Table.ChildRelations["FK_TBLEVENT_CNTSPTEVN_TBLSPOT"] == null)) {
                    return new GalvoTixCEDataSet.tblEventRow[0];
                }
                else {
                    return ((GalvoTixCEDataSet.tblEventRow[])(this.GetChildRows(this.Table.ChildRelations["FK_TBLEVENT_CNTSPTEVN_TBLSPOT"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GalvoTixCEDataSet.tblEventOverviewPictureRow[] GettblEventOverviewPictureRows() {
                if ((this.Table.ChildRelations["FK_tblSpot_tblEventOverviewPicture"] == null)) {
                    return new GalvoTixCEDataSet.tblEventOverviewPictureRow[0];
                }
                else {
                    return ((GalvoTixCEDataSet.tblEventOverviewPictureRow[])(this.GetChildRows(this.Table.ChildRelations["FK_tblSpot_tblEventOverviewPicture"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblSystemParameterRow : global::System.Data.DataRow {
            private tblSystemParameterDataTable tabletblSystemParameter;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblSystemParameterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblSystemParameter = ((tblSystemParameterDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string stp_Key {
                get {
                    return ((string)(this[this.tabletblSystemParameter.stp_KeyColumn]));
                }
                set {
                    this[this.tabletblSystemParameter.stp_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string stp_Name {
                get {
                    try {
                        return ((string)(this[this.tabletblSystemParameter.stp_NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'stp_Name\' in table \'tblSystemParameter\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSystemParameter.stp_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string stp_Value {
                get {
                    try {
                        return ((string)(this[this.tabletblSystemParameter.stp_ValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'stp_Value\' in table \'tblSystemParameter\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblSystemParameter.stp_ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool stp_UserEditable {
                get {
                    try {
                        return ((bool)(this[this.tabletblSystemParameter.stp_UserEditableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'stp_UserEditable\' in table \'tblSystemParameter\' is DBNull." +
                                "", e);
                    }
                }
                set {
                    this[this.tabletblSystemParameter.stp_UserEditableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isstp_NameNull() {
                return this.IsNull(this.tabletblSystemParameter.stp_NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setstp_NameNull() {
                this[this.tabletblSystemParameter.stp_NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isstp_ValueNull() {
                return this.IsNull(this.tabletblSystemParameter.stp_ValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setstp_ValueNull() {
                this[this.tabletblSystemParameter.stp_ValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isstp_UserEditableNull() {
                return this.IsNull(this.tabletblSystemParameter.stp_UserEditableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setstp_UserEditableNull() {
                this[this.tabletblSystemParameter.stp_UserEditableColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblUserRow : global::System.Data.DataRow {
            private tblUserDataTable tabletblUser;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblUserRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblUser = ((tblUserDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long usr_ID {
                get {
                    return ((long)(this[this.tabletblUser.usr_IDColumn]));
                }
                set {
                    this[this.tabletblUser.usr_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int usr_Status {
                get {
                    return ((int)(this[this.tabletblUser.usr_StatusColumn]));
                }
                set {
                    this[this.tabletblUser.usr_StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string usr_Name {
                get {
                    return ((string)(this[this.tabletblUser.usr_NameColumn]));
                }
                set {
                    this[this.tabletblUser.usr_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string usr_Login {
                get {
                    return ((string)(this[this.tabletblUser.usr_LoginColumn]));
                }
                set {
                    this[this.tabletblUser.usr_LoginColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string usr_PasswordHash {
                get {
                    return ((string)(this[this.tabletblUser.usr_PasswordHashColumn]));
                }
                set {
                    this[this.tabletblUser.usr_PasswordHashColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int usr_Right {
                get {
                    return ((int)(this[this.tabletblUser.usr_RightColumn]));
                }
                set {
                    this[this.tabletblUser.usr_RightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GalvoTixCEDataSet.tblEventRow[] GettblEventRows() {
                if ((this.Table.ChildRelations["FK_TBLEVENT_CNTEVNMOD_TBLUSER"] == null)) {
                    return new GalvoTixCEDataSet.tblEventRow[0];
                }
                else {
                    return ((GalvoTixCEDataSet.tblEventRow[])(this.GetChildRows(this.Table.ChildRelations["FK_TBLEVENT_CNTEVNMOD_TBLUSER"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GalvoTixCEDataSet.tblPermissionRow[] GettblPermissionRows() {
                if ((this.Table.ChildRelations["FK_TBLPERMI_CNTPERMIS_TBLUSER"] == null)) {
                    return new GalvoTixCEDataSet.tblPermissionRow[0];
                }
                else {
                    return ((GalvoTixCEDataSet.tblPermissionRow[])(this.GetChildRows(this.Table.ChildRelations["FK_TBLPERMI_CNTPERMIS_TBLUSER"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblVersionRow : global::System.Data.DataRow {
            private tblVersionDataTable tabletblVersion;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblVersionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblVersion = ((tblVersionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ver_Version {
                get {
                    return ((string)(this[this.tabletblVersion.ver_VersionColumn]));
                }
                set {
                    this[this.tabletblVersion.ver_VersionColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
