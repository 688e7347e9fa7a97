namespace TorveDex {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GalvoTixCEDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblEventCurrentRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime evc_ModificationDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEventCurrent.evc_ModificationDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evc_ModificationDate\' in table \'tblEventCurrent\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.evc_ModificationDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evc_Note {
                get {
                    try {
                        return ((string)(this[this.tabletblEventCurrent.evc_NoteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evc_Note\' in table \'tblEventCurrent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.evc_NoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evc_FileName {
                get {
                    try {
                        return ((string)(this[this.tabletblEventCurrent.evc_FileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evc_FileName\' in table \'tblEventCurrent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.evc_FileNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long blk_ID {
                get {
                    try {
                        return ((long)(this[this.tabletblEventCurrent.blk_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'blk_ID\' in table \'tblEventCurrent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.blk_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime evc_OpeningDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEventCurrent.evc_OpeningDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evc_OpeningDate\' in table \'tblEventCurrent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.evc_OpeningDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int evc_APBState {
                get {
                    try {
                        return ((int)(this[this.tabletblEventCurrent.evc_APBStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evc_APBState\' in table \'tblEventCurrent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.evc_APBStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_IDNull() {
                return this.IsNull(this.tabletblEventCurrent.per_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_IDNull() {
                this[this.tabletblEventCurrent.per_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isusr_IDNull() {
                return this.IsNull(this.tabletblEventCurrent.usr_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setusr_IDNull() {
                this[this.tabletblEventCurrent.usr_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_IDNull() {
                return this.IsNull(this.tabletblEventCurrent.spt_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_IDNull() {
                this[this.tabletblEventCurrent.spt_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevc_DateNull() {
                return this.IsNull(this.tabletblEventCurrent.evc_DateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevc_DateNull() {
                this[this.tabletblEventCurrent.evc_DateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevc_FrontPlateNull() {
                return this.IsNull(this.tabletblEventCurrent.evc_FrontPlateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevc_FrontPlateNull() {
                this[this.tabletblEventCurrent.evc_FrontPlateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevc_RecognizedFrontPlateNull() {
                return this.IsNull(this.tabletblEventCurrent.evc_RecognizedFrontPlateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevc_RecognizedFrontPlateNull() {
                this[this.tabletblEventCurrent.evc_RecognizedFrontPlateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevc_ModificationDateNull() {
                return this.IsNull(this.tabletblEventCurrent.evc_ModificationDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevc_ModificationDateNull() {
                this[this.tabletblEventCurrent.evc_ModificationDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevc_NoteNull() {
                return this.IsNull(this.tabletblEventCurrent.evc_NoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevc_NoteNull() {
                this[this.tabletblEventCurrent.evc_NoteColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevc_FileNameNull() {
                return this.IsNull(this.tabletblEventCurrent.evc_FileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevc_FileNameNull() {
                this[this.tabletblEventCurrent.evc_FileNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isblk_IDNull() {
                return this.IsNull(this.tabletblEventCurrent.blk_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setblk_IDNull() {
                this[this.tabletblEventCurrent.blk_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevc_OpeningDateNull() {
                return this.IsNull(this.tabletblEventCurrent.evc_OpeningDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevc_OpeningDateNull() {
                this[this.tabletblEventCurrent.evc_OpeningDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevc_APBStateNull() {
                return this.IsNull(this.tabletblEventCurrent.evc_APBStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevc_APBStateNull() {
                this[this.tabletblEventCurrent.evc_APBStateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblEventTypeRow : global::System.Data.DataRow {
            private tblEventTypeDataTable tabletblEventType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblEventTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblEventType = ((tblEventTypeDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evn_TypeCode {
                get {
                    return ((string)(this[this.tabletblEventType.evn_TypeCodeColumn]));
                }
                set {
                    this[this.tabletblEventType.evn_TypeCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lng_Code {
                get {
                    return ((string)(this[this.tabletblEventType.lng_CodeColumn]));
                }
                set {
                    this[this.tabletblEventType.lng_CodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evn_Type {
                get {
                    return ((string)(this[this.tabletblEventType.evn_TypeColumn]));
                }
                set {
                    this[this.tabletblEventType.evn_TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblLanguageRow tblLanguageRow {
                get {
                    return ((tblLanguageRow)(this.GetParentRow(this.Table.ParentRelations["FK_TBLEVENT_CNTEVNLAN_TBLLANGU"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_TBLEVENT_CNTEVNLAN_TBLLANGU"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblLanguageRow : global::System.Data.DataRow {
            private tblLanguageDataTable tabletblLanguage;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblLanguageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblLanguage = ((tblLanguageDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lng_Code {
                get {
                    return ((string)(this[this.tabletblLanguage.lng_CodeColumn]));
                }
                set {
                    this[this.tabletblLanguage.lng_CodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lng_Name {
                get {
                    return ((string)(this[this.tabletblLanguage.lng_NameColumn]));
                }
                set {
                    this[this.tabletblLanguage.lng_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblEventTypeRow[] GettblEventTypeRows() {
                if ((this.Table.ChildRelations["FK_TBLEVENT_CNTEVNLAN_TBLLANGU"] == null)) {
                    return new tblEventTypeRow[0];
                }
                else {
                    return ((tblEventTypeRow[])(this.GetChildRows(this.Table.ChildRelations["FK_TBLEVENT_CNTEVNLAN_TBLLANGU"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblLangValueRow[] GettblLangValueRows() {
                if ((this.Table.ChildRelations["FK_TBLLANGV_CNTLANGUA_TBLLANGU"] == null)) {
                    return new tblLangValueRow[0];
                }
                else {
                    return ((tblLangValueRow[])(this.GetChildRows(this.Table.ChildRelations["FK_TBLLANGV_CNTLANGUA_TBLLANGU"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblLangValueRow : global::System.Data.DataRow {
            private tblLangValueDataTable tabletblLangValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblLangValueRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblLangValue = ((tblLangValueDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lvl_Form {
                get {
                    return ((string)(this[this.tabletblLangValue.lvl_FormColumn]));
                }
                set {
                    this[this.tabletblLangValue.lvl_FormColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lvl_Component {
                get {
                    return ((string)(this[this.tabletblLangValue.lvl_ComponentColumn]));
                }
                set {
                    this[this.tabletblLangValue.lvl_ComponentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lng_Code {
                get {
                    return ((string)(this[this.tabletblLangValue.lng_CodeColumn]));
                }
                set {
                    this[this.tabletblLangValue.lng_CodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lvl_Value {
                get {
                    return ((string)(this[this.tabletblLangValue.lvl_ValueColumn]));
                }
                set {
                    this[this.tabletblLangValue.lvl_ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblLanguageRow tblLanguageRow {
                get {
                    return ((tblLanguageRow)(this.GetParentRow(this.Table.ParentRelations["FK_TBLLANGV_CNTLANGUA_TBLLANGU"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_TBLLANGV_CNTLANGUA_TBLLANGU"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblParkingRow : global::System.Data.DataRow {
            private tblParkingDataTable tabletblParking;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblParkingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblParking = ((tblParkingDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long prk_ID {
                get {
                    return ((long)(this[this.tabletblParking.prk_IDColumn]));
                }
                set {
                    this[this.tabletblParking.prk_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string prk_PlateNumber {
                get {
                    try {
                        return ((string)(this[this.tabletblParking.prk_PlateNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'prk_PlateNumber\' in table \'tblParking\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParking.prk_PlateNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long prk_EventIN {
                get {
                    try {
                        return ((long)(this[this.tabletblParking.prk_EventINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'prk_EventIN\' in table \'tblParking\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParking.prk_EventINColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime prk_TimeIN {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblParking.prk_TimeINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'prk_TimeIN\' in table \'tblParking\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParking.prk_TimeINColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long prk_EventOUT {
                get {
                    try {
                        return ((long)(this[this.tabletblParking.prk_EventOUTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'prk_EventOUT\' in table \'tblParking\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParking.prk_EventOUTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime prk_TimeOUT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblParking.prk_TimeOUTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'prk_TimeOUT\' in table \'tblParking\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParking.prk_TimeOUTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int prk_TimeSpentIn {
                get {
                    try {
                        return ((int)(this[this.tabletblParking.prk_TimeSpentInColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'prk_TimeSpentIn\' in table \'tblParking\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParking.prk_TimeSpentInColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string prk_Description {
                get {
                    try {
                        return ((string)(this[this.tabletblParking.prk_DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'prk_Description\' in table \'tblParking\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParking.prk_DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int prk_ParkingFee {
                get {
                    try {
                        return ((int)(this[this.tabletblParking.prk_ParkingFeeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'prk_ParkingFee\' in table \'tblParking\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParking.prk_ParkingFeeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int prk_LeadOutState {
                get {
                    try {
                        return ((int)(this[this.tabletblParking.prk_LeadOutStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'prk_LeadOutState\' in table \'tblParking\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblParking.prk_LeadOutStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblEventRow tblEventRowByFK_parking_EventIN {
                get {
                    return ((tblEventRow)(this.GetParentRow(this.Table.ParentRelations["FK_parking_EventIN"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_parking_EventIN"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblEventRow tblEventRowByFK_Parking_EventOut {
                get {
                    return ((tblEventRow)(this.GetParentRow(this.Table.ParentRelations["FK_Parking_EventOut"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Parking_EventOut"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isprk_PlateNumberNull() {
                return this.IsNull(this.tabletblParking.prk_PlateNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setprk_PlateNumberNull() {
                this[this.tabletblParking.prk_PlateNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isprk_EventINNull() {
                return this.IsNull(this.tabletblParking.prk_EventINColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setprk_EventINNull() {
                this[this.tabletblParking.prk_EventINColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isprk_TimeINNull() {
                return this.IsNull(this.tabletblParking.prk_TimeINColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setprk_TimeINNull() {
                this[this.tabletblParking.prk_TimeINColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isprk_EventOUTNull() {
                return this.IsNull(this.tabletblParking.prk_EventOUTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setprk_EventOUTNull() {
                this[this.tabletblParking.prk_EventOUTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isprk_TimeOUTNull() {
                return this.IsNull(this.tabletblParking.prk_TimeOUTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setprk_TimeOUTNull() {
                this[this.tabletblParking.prk_TimeOUTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isprk_TimeSpentInNull() {
                return this.IsNull(this.tabletblParking.prk_TimeSpentInColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setprk_TimeSpentInNull() {
                this[this.tabletblParking.prk_TimeSpentInColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isprk_DescriptionNull() {
                return this.IsNull(this.tabletblParking.prk_DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setprk_DescriptionNull() {
                this[this.tabletblParking.prk_DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isprk_ParkingFeeNull() {
                return this.IsNull(this.tabletblParking.prk_ParkingFeeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setprk_ParkingFeeNull() {
                this[this.tabletblParking.prk_ParkingFeeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isprk_LeadOutStateNull() {
                return this.IsNull(this.tabletblParking.prk_LeadOutStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setprk_LeadOutStateNull() {
                this[this.tabletblParking.prk_LeadOutStateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblPermissionRow : global::System.Data.DataRow {
            private tblPermissionDataTable tabletblPermission;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblPermissionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblPermission = ((tblPermissionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long per_ID {
                get {
                    return ((long)(this[this.tabletblPermission.per_IDColumn]));
                }
                set {
                    this[this.tabletblPermission.per_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long usr_ID {
                get {
                    try {
                        return ((long)(this[this.tabletblPermission.usr_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'usr_ID\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.usr_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int per_Status {
                get {
                    return ((int)(this[this.tabletblPermission.per_StatusColumn]));
                }
                set {
                    this[this.tabletblPermission.per_StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string per_Plate {
                get {
                    return ((string)(this[this.tabletblPermission.per_PlateColumn]));
                }
                set {
                    this[this.tabletblPermission.per_PlateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string per_CarColor {
                get {
                    try {
                        return ((string)(this[this.tabletblPermission.per_CarColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_CarColor\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_CarColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string per_CarType {
                get {
                    try {
                        return ((string)(this[this.tabletblPermission.per_CarTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_CarType\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_CarTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string per_Owner {
                get {
                    try {
                        return ((string)(this[this.tabletblPermission.per_OwnerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_Owner\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_OwnerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string per_ContactInfo {
                get {
                    try {
                        return ((string)(this[this.tabletblPermission.per_ContactInfoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_ContactInfo\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_ContactInfoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime per_From {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblPermission.per_FromColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_From\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_FromColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime per_To {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblPermission.per_ToColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_To\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_ToColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime per_ModificationDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblPermission.per_ModificationDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_ModificationDate\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_ModificationDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime per_CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblPermission.per_CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_CreateDate\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string per_Limitation {
                get {
                    try {
                        return ((string)(this[this.tabletblPermission.per_LimitationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_Limitation\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_LimitationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string per_CustomData {
                get {
                    try {
                        return ((string)(this[this.tabletblPermission.per_CustomDataColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_CustomData\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_CustomDataColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string per_Note {
                get {
                    try {
                        return ((string)(this[this.tabletblPermission.per_NoteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_Note\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_NoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int per_Type {
                get {
                    try {
                        return ((int)(this[this.tabletblPermission.per_TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_Type\' in table \'tblPermission\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblPermission.per_TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblUserRow tblUserRow {
                get {
                    return ((tblUserRow)(this.GetParentRow(this.Table.ParentRelations["FK_TBLPERMI_CNTPERMIS_TBLUSER"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_TBLPERMI_CNTPERMIS_TBLUSER"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isusr_IDNull() {
                return this.IsNull(this.tabletblPermission.usr_IDColumn);
            }
        }
    }
}

#pragma warning restore 1591
