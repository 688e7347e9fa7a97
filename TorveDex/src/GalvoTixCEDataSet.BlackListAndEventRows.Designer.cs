namespace TorveDex {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GalvoTixCEDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblPermissionCalendarDataTable : global::System.Data.TypedTableBase<tblPermissionCalendarRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblPermissionCalendarRowDeleting != null)) {
                    this.tblPermissionCalendarRowDeleting(this, new tblPermissionCalendarRowChangeEvent(((tblPermissionCalendarRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovetblPermissionCalendarRow(tblPermissionCalendarRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                GalvoTixCEDataSet ds = new GalvoTixCEDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "tblPermissionCalendarDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class relPermissionRightRow : global::System.Data.DataRow {
            private relPermissionRightDataTable tablerelPermissionRight;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal relPermissionRightRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablerelPermissionRight = ((relPermissionRightDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long spt_ID {
                get {
                    return ((long)(this[this.tablerelPermissionRight.spt_IDColumn]));
                }
                set {
                    this[this.tablerelPermissionRight.spt_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long per_ID {
                get {
                    return ((long)(this[this.tablerelPermissionRight.per_IDColumn]));
                }
                set {
                    this[this.tablerelPermissionRight.per_IDColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblBlackListRow : global::System.Data.DataRow {
            private tblBlackListDataTable tabletblBlackList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblBlackListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblBlackList = ((tblBlackListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long blk_ID {
                get {
                    return ((long)(this[this.tabletblBlackList.blk_IDColumn]));
                }
                set {
                    this[this.tabletblBlackList.blk_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string blk_PlateNumber {
                get {
                    try {
                        return ((string)(this[this.tabletblBlackList.blk_PlateNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'blk_PlateNumber\' in table \'tblBlackList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblBlackList.blk_PlateNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string blk_Name {
                get {
                    try {
                        return ((string)(this[this.tabletblBlackList.blk_NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'blk_Name\' in table \'tblBlackList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblBlackList.blk_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string blk_CarColor {
                get {
                    try {
                        return ((string)(this[this.tabletblBlackList.blk_CarColorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'blk_CarColor\' in table \'tblBlackList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblBlackList.blk_CarColorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string blk_CarType {
                get {
                    try {
                        return ((string)(this[this.tabletblBlackList.blk_CarTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'blk_CarType\' in table \'tblBlackList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblBlackList.blk_CarTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime blk_BanDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblBlackList.blk_BanDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'blk_BanDate\' in table \'tblBlackList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblBlackList.blk_BanDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string blk_BanReason {
                get {
                    try {
                        return ((string)(this[this.tabletblBlackList.blk_BanReasonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'blk_BanReason\' in table \'tblBlackList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblBlackList.blk_BanReasonColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string blk_Note {
                get {
                    try {
                        return ((string)(this[this.tabletblBlackList.blk_NoteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'blk_Note\' in table \'tblBlackList\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblBlackList.blk_NoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isblk_PlateNumberNull() {
                return this.IsNull(this.tabletblBlackList.blk_PlateNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setblk_PlateNumberNull() {
                this[this.tabletblBlackList.blk_PlateNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isblk_NameNull() {
                return this.IsNull(this.tabletblBlackList.blk_NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setblk_NameNull() {
                this[this.tabletblBlackList.blk_NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isblk_CarColorNull() {
                return this.IsNull(this.tabletblBlackList.blk_CarColorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setblk_CarColorNull() {
                this[this.tabletblBlackList.blk_CarColorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isblk_CarTypeNull() {
                return this.IsNull(this.tabletblBlackList.blk_CarTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setblk_CarTypeNull() {
                this[this.tabletblBlackList.blk_CarTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isblk_BanDateNull() {
                return this.IsNull(this.tabletblBlackList.blk_BanDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setblk_BanDateNull() {
                this[this.tabletblBlackList.blk_BanDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isblk_BanReasonNull() {
                return this.IsNull(this.tabletblBlackList.blk_BanReasonColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setblk_BanReasonNull() {
                this[this.tabletblBlackList.blk_BanReasonColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isblk_NoteNull() {
                return this.IsNull(this.tabletblBlackList.blk_NoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setblk_NoteNull() {
                this[this.tabletblBlackList.blk_NoteColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class tblEventRow : global::System.Data.DataRow {
            private tblEventDataTable tabletblEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblEventRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblEvent = ((tblEventDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long evn_ID {
                get {
                    return ((long)(this[this.tabletblEvent.evn_IDColumn]));
                }
                set {
                    this[this.tabletblEvent.evn_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evn_TypeCode {
                get {
                    return ((string)(this[this.tabletblEvent.evn_TypeCodeColumn]));
                }
                set {
                    this[this.tabletblEvent.evn_TypeCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long per_ID {
                get {
                    try {
                        return ((long)(this[this.tabletblEvent.per_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_ID\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.per_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long usr_ID {
                get {
                    try {
                        return ((long)(this[this.tabletblEvent.usr_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'usr_ID\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.usr_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long spt_ID {
                get {
                    try {
                        return ((long)(this[this.tabletblEvent.spt_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_ID\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.spt_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime evn_Date {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEvent.evn_DateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evn_Date\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.evn_DateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evn_FrontPlate {
                get {
                    try {
                        return ((string)(this[this.tabletblEvent.evn_FrontPlateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evn_FrontPlate\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.evn_FrontPlateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evn_RecognizedFrontPlate {
                get {
                    try {
                        return ((string)(this[this.tabletblEvent.evn_RecognizedFrontPlateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evn_RecognizedFrontPlate\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.evn_RecognizedFrontPlateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime evn_ModificationDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEvent.evn_ModificationDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evn_ModificationDate\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.evn_ModificationDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evn_Note {
                get {
                    try {
                        return ((string)(this[this.tabletblEvent.evn_NoteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evn_Note\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.evn_NoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evn_FileName {
                get {
                    try {
                        return ((string)(this[this.tabletblEvent.evn_FileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evn_FileName\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.evn_FileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long blk_ID {
                get {
                    try {
                        return ((long)(this[this.tabletblEvent.blk_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'blk_ID\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.blk_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime evn_OpeningDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEvent.evn_OpeningDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evn_OpeningDate\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.evn_OpeningDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int evn_APBState {
                get {
                    try {
                        return ((int)(this[this.tabletblEvent.evn_APBStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evn_APBState\' in table \'tblEvent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEvent.evn_APBStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblUserRow tblUserRow {
                get {
                    return ((tblUserRow)(this.GetParentRow(this.Table.ParentRelations["FK_TBLEVENT_CNTEVNMOD_TBLUSER"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_TBLEVENT_CNTEVNMOD_TBLUSER"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblPermissionRow tblPermissionRow {
                get {
                    return ((tblPermissionRow)(this.GetParentRow(this.Table.ParentRelations["FK_TBLEVENT_CNTEVNPER_TBLPERMI"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_TBLEVENT_CNTEVNPER_TBLPERMI"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblSpotRow tblSpotRow {
                get {
                    return ((tblSpotRow)(this.GetParentRow(this.Table.ParentRelations["FK_TBLEVENT_CNTSPTEVN_TBLSPOT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_TBLEVENT_CNTSPTEVN_TBLSPOT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isper_IDNull() {
                return this.IsNull(this.tabletblEvent.per_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setper_IDNull() {
                this[this.tabletblEvent.per_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isusr_IDNull() {
                return this.IsNull(this.tabletblEvent.usr_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setusr_IDNull() {
                this[this.tabletblEvent.usr_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isspt_IDNull() {
                return this.IsNull(this.tabletblEvent.spt_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setspt_IDNull() {
                this[this.tabletblEvent.spt_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevn_DateNull() {
                return this.IsNull(this.tabletblEvent.evn_DateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevn_DateNull() {
                this[this.tabletblEvent.evn_DateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevn_FrontPlateNull() {
                return this.IsNull(this.tabletblEvent.evn_FrontPlateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevn_FrontPlateNull() {
                this[this.tabletblEvent.evn_FrontPlateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevn_RecognizedFrontPlateNull() {
                return this.IsNull(this.tabletblEvent.evn_RecognizedFrontPlateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevn_RecognizedFrontPlateNull() {
                this[this.tabletblEvent.evn_RecognizedFrontPlateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevn_ModificationDateNull() {
                return this.IsNull(this.tabletblEvent.evn_ModificationDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevn_ModificationDateNull() {
                this[this.tabletblEvent.evn_ModificationDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevn_NoteNull() {
                return this.IsNull(this.tabletblEvent.evn_NoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevn_NoteNull() {
                this[this.tabletblEvent.evn_NoteColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevn_FileNameNull() {
                return this.IsNull(this.tabletblEvent.evn_FileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevn_FileNameNull() {
                this[this.tabletblEvent.evn_FileNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isblk_IDNull() {
                return this.IsNull(this.tabletblEvent.blk_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setblk_IDNull() {
                this[this.tabletblEvent.blk_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevn_OpeningDateNull() {
                return this.IsNull(this.tabletblEvent.evn_OpeningDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevn_OpeningDateNull() {
                this[this.tabletblEvent.evn_OpeningDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isevn_APBStateNull() {
                return this.IsNull(this.tabletblEvent.evn_APBStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setevn_APBStateNull() {
                this[this.tabletblEvent.evn_APBStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblParkingRow[] GettblParkingRowsByFK_parking_EventIN() {
                if ((this.Table.ChildRelations["FK_parking_EventIN"] == null)) {
                    return new tblParkingRow[0];
                }
                else {
                    return ((tblParkingRow[])(base.GetChildRows(this.Table.ChildRelations["FK_parking_EventIN"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblParkingRow[] GettblParkingRowsByFK_Parking_EventOut() {
                if ((this.Table.ChildRelations["FK_Parking_EventOut"] == null)) {
                    return new tblParkingRow[0];
                }
                else {
                    return ((tblParkingRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Parking_EventOut"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public tblEventOverviewPictureRow[] GettblEventOverviewPictureRows() {
                if ((this.Table.ChildRelations["FK_tblEvent_tblEventOverviewPicture_CASCADEDEL"] == null)) {
                    return new tblEventOverviewPictureRow[0];
                }
                else {
                    return ((tblEventOverviewPictureRow[])(base.GetChildRows(this.Table.ChildRelations["FK_tblEvent_tblEventOverviewPicture_CASCADEDEL"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class tblEventCurrentRow : global::System.Data.DataRow {
            private tblEventCurrentDataTable tabletblEventCurrent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal tblEventCurrentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblEventCurrent = ((tblEventCurrentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long evn_ID {
                get {
                    return ((long)(this[this.tabletblEventCurrent.evn_IDColumn]));
                }
                set {
                    this[this.tabletblEventCurrent.evn_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evc_TypeCode {
                get {
                    return ((string)(this[this.tabletblEventCurrent.evc_TypeCodeColumn]));
                }
                set {
                    this[this.tabletblEventCurrent.evc_TypeCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long per_ID {
                get {
                    try {
                        return ((long)(this[this.tabletblEventCurrent.per_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'per_ID\' in table \'tblEventCurrent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.per_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long usr_ID {
                get {
                    try {
                        return ((long)(this[this.tabletblEventCurrent.usr_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'usr_ID\' in table \'tblEventCurrent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.usr_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long spt_ID {
                get {
                    try {
                        return ((long)(this[this.tabletblEventCurrent.spt_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spt_ID\' in table \'tblEventCurrent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.spt_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime evc_Date {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEventCurrent.evc_DateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evc_Date\' in table \'tblEventCurrent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.evc_DateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evc_FrontPlate {
                get {
                    try {
                        return ((string)(this[this.tabletblEventCurrent.evc_FrontPlateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evc_FrontPlate\' in table \'tblEventCurrent\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.evc_FrontPlateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string evc_RecognizedFrontPlate {
                get {
                    try {
                        return ((string)(this[this.tabletblEventCurrent.evc_RecognizedFrontPlateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'evc_RecognizedFrontPlate\' in table \'tblEventCurrent\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tabletblEventCurrent.evc_RecognizedFrontPlateColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
