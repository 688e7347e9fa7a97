// The rest of the typed DataSet GalvoTixCEDataSet, whose halves are
// GalvoTixCEDataSet.BlackListAndEventRows.Designer.cs, GalvoTixCEDataSet.PermissionSpotAndUserRows.Designer.cs
// and LetUgoCEDataSet.Designer.cs (the same DataSet under its other name).
// Written in the generated style with only what the halves use: the DataSet members that
// tblPermissionCalendarDataTable calls, its row-changed event, a DataTable per row class with the
// columns the row reads (names and types as in AppDbCE.sql), the row type and the new-row builder, and
// the two row types that the halves name only.
namespace TorveDex {
    
    
    public partial class GalvoTixCEDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Gives the DataSet the name and XML namespace that it writes into the XML and schemas it
        /// produces. This constructor adds no tables to Tables, so each typed table class below
        /// stands on its own until some code adds an instance of it to this DataSet.
        /// </summary>
        public GalvoTixCEDataSet() {
            this.DataSetName = "GalvoTixCEDataSet";
            this.Namespace = "http://tempuri.org/GalvoTixCEDataSet.xsd";
        }
        
        /// <summary>
        /// Builds the schema that DataSet serialization hands out. It writes this DataSet's schema
        /// into a memory stream, then parses that text back into an XmlSchema object, so the result
        /// always reflects the tables and columns present at the moment of the call.
        /// </summary>
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            // The stream lives only in memory and is not kept after the method returns; the reader
            // below works on the same instance the writer filled.
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // Passing null as the encoding lets the XmlTextWriter write UTF-8 without an encoding
            // declaration, which the XmlTextReader below reads back without extra settings.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The writer leaves the position at the end of what it wrote. Without rewinding to 0,
            // the reader would start at the end of the stream, find no content, and fail to read a
            // schema.
            stream.Position = 0;
            // With a null validation handler, XmlSchema.Read throws an XmlSchemaException on an
            // invalid schema instead of reporting it through a callback, so such an error reaches
            // the caller as an exception.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Signature of the tblPermissionCalendarRowDeleting event below: handlers receive the
        /// sending table and a tblPermissionCalendarRowChangeEvent carrying the row and its
        /// DataRowAction.
        /// </summary>
        public delegate void tblPermissionCalendarRowChangeEventHandler(object sender, tblPermissionCalendarRowChangeEvent e);
        
        public partial class relPermissionRightDataTable : global::System.Data.TypedTableBase<relPermissionRightRow> {
            /// <summary>
            /// Each table keeps its columns in fields as it adds them. The accessor properties
            /// return these same DataColumn objects every time, and indexing a row with a
            /// DataColumn avoids the lookup by name that a string index needs.
            /// </summary>
            private global::System.Data.DataColumn columnspt_ID;
            private global::System.Data.DataColumn columnper_ID;
            
            /// <summary>
            /// TableName is the table's name in a DataSet's Tables collection and in the XML it
            /// writes. Columns get their ordinals in the order they are added: spt_ID is 0 and
            /// per_ID is 1.
            /// </summary>
            public relPermissionRightDataTable() {
                // This constructor sets no primary key and no unique constraint, so the table
                // accepts the same spt_ID and per_ID pair twice.
                this.TableName = "relPermissionRight";
                // Columns.Add(name, type) creates a column that allows DBNull and has DBNull as
                // its default value. A row from NewRow therefore starts with DBNull in both
                // columns until they are set.
                this.columnspt_ID = base.Columns.Add("spt_ID", typeof(long));
                this.columnper_ID = base.Columns.Add("per_ID", typeof(long));
            }
            
            /// <summary>
            /// Returns the column object stored by the constructor. It is not looked up again in
            /// Columns, so it stays the same object for the table's lifetime.
            /// </summary>
            public global::System.Data.DataColumn spt_IDColumn {
                get {
                    return this.columnspt_ID;
                }
            }
            
            public global::System.Data.DataColumn per_IDColumn {
                get {
                    return this.columnper_ID;
                }
            }
            
            /// <summary>
            /// Tells the DataTable that its rows are relPermissionRightRow. This must name the same
            /// class that NewRowFromBuilder creates.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(relPermissionRightRow);
            }
            
            /// <summary>
            /// DataTable calls this whenever it makes a row, for example through NewRow or while
            /// loading data, so every row in this table is a relPermissionRightRow and casting one
            /// to that type succeeds.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new relPermissionRightRow(builder);
            }
        }
        
        public partial class tblBlackListDataTable : global::System.Data.TypedTableBase<tblBlackListRow> {
            /// <summary>
            /// Column fields of the table in add order, from blk_ID at ordinal 0 to blk_Note at
            /// ordinal 7.
            /// </summary>
            private global::System.Data.DataColumn columnblk_ID;
            private global::System.Data.DataColumn columnblk_PlateNumber;
            private global::System.Data.DataColumn columnblk_Name;
            private global::System.Data.DataColumn columnblk_CarColor;
            private global::System.Data.DataColumn columnblk_CarType;
            private global::System.Data.DataColumn columnblk_BanDate;
            private global::System.Data.DataColumn columnblk_BanReason;
            private global::System.Data.DataColumn columnblk_Note;
            
            /// <summary>
            /// Eight columns: blk_ID as long, blk_BanDate as DateTime, and the other six as
            /// strings. As added here, none is a key or unique, and all of them accept DBNull.
            /// </summary>
            public tblBlackListDataTable() {
                this.TableName = "tblBlackList";
                this.columnblk_ID = base.Columns.Add("blk_ID", typeof(long));
                this.columnblk_PlateNumber = base.Columns.Add("blk_PlateNumber", typeof(string));
                this.columnblk_Name = base.Columns.Add("blk_Name", typeof(string));
                this.columnblk_CarColor = base.Columns.Add("blk_CarColor", typeof(string));
                this.columnblk_CarType = base.Columns.Add("blk_CarType", typeof(string));
                // A value stored in this column is converted to DateTime. A value that cannot be
                // converted, such as text that is not a date, is refused with an exception instead
                // of being stored.
                this.columnblk_BanDate = base.Columns.Add("blk_BanDate", typeof(global::System.DateTime));
                this.columnblk_BanReason = base.Columns.Add("blk_BanReason", typeof(string));
                this.columnblk_Note = base.Columns.Add("blk_Note", typeof(string));
            }
            
            /// <summary>
            /// Like the other accessors of this table, this returns the field the constructor
            /// filled, for indexing rows without a lookup by name.
            /// </summary>
            public global::System.Data.DataColumn blk_IDColumn {
                get {
                    return this.columnblk_ID;
                }
            }
            
            public global::System.Data.DataColumn blk_PlateNumberColumn {
                get {
                    return this.columnblk_PlateNumber;
                }
            }
            
            public global::System.Data.DataColumn blk_NameColumn {
                get {
                    return this.columnblk_Name;
                }
            }
            
            public global::System.Data.DataColumn blk_CarColorColumn {
                get {
                    return this.columnblk_CarColor;
                }
            }
            
            public global::System.Data.DataColumn blk_CarTypeColumn {
                get {
                    return this.columnblk_CarType;
                }
            }
            
            public global::System.Data.DataColumn blk_BanDateColumn {
                get {
                    return this.columnblk_BanDate;
                }
            }
            
            public global::System.Data.DataColumn blk_BanReasonColumn {
                get {
                    return this.columnblk_BanReason;
                }
            }
            
            public global::System.Data.DataColumn blk_NoteColumn {
                get {
                    return this.columnblk_Note;
                }
            }
            
            /// <summary>
            /// Must agree with NewRowFromBuilder below, so that rows of this table can be cast to
            /// tblBlackListRow.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblBlackListRow);
            }
            
            /// <summary>
            /// Every row this table creates, whether new or loaded, is built here as a
            /// tblBlackListRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblBlackListRow(builder);
            }
        }
        
        public partial class tblEventDataTable : global::System.Data.TypedTableBase<tblEventRow> {
            /// <summary>
            /// The fourteen column fields of tblEvent in add order, so ordinals run from 0 for
            /// evn_ID to 13 for evn_APBState.
            /// </summary>
            private global::System.Data.DataColumn columnevn_ID;
            private global::System.Data.DataColumn columnevn_TypeCode;
            private global::System.Data.DataColumn columnper_ID;
            private global::System.Data.DataColumn columnusr_ID;
            private global::System.Data.DataColumn columnspt_ID;
            private global::System.Data.DataColumn columnevn_Date;
            private global::System.Data.DataColumn columnevn_FrontPlate;
            private global::System.Data.DataColumn columnevn_RecognizedFrontPlate;
            private global::System.Data.DataColumn columnevn_ModificationDate;
            private global::System.Data.DataColumn columnevn_Note;
            private global::System.Data.DataColumn columnevn_FileName;
            private global::System.Data.DataColumn columnblk_ID;
            private global::System.Data.DataColumn columnevn_OpeningDate;
            private global::System.Data.DataColumn columnevn_APBState;
            
            /// <summary>
            /// Adds the columns with the types listed in the fields. Ordinal 5 is evn_Date, 8 is
            /// evn_ModificationDate and 12 is evn_OpeningDate; these are the three DateTime
            /// columns.
            /// </summary>
            public tblEventDataTable() {
                this.TableName = "tblEvent";
                this.columnevn_ID = base.Columns.Add("evn_ID", typeof(long));
                this.columnevn_TypeCode = base.Columns.Add("evn_TypeCode", typeof(string));
                // per_ID, usr_ID and spt_ID have the same names and long type as the identifier
                // columns of tblPermission, tblUser and tblSpot. No DataRelation links them here,
                // so matching values is left to the code that reads the tables.
                this.columnper_ID = base.Columns.Add("per_ID", typeof(long));
                this.columnusr_ID = base.Columns.Add("usr_ID", typeof(long));
                this.columnspt_ID = base.Columns.Add("spt_ID", typeof(long));
                this.columnevn_Date = base.Columns.Add("evn_Date", typeof(global::System.DateTime));
                this.columnevn_FrontPlate = base.Columns.Add("evn_FrontPlate", typeof(string));
                this.columnevn_RecognizedFrontPlate = base.Columns.Add("evn_RecognizedFrontPlate", typeof(string));
                this.columnevn_ModificationDate = base.Columns.Add("evn_ModificationDate", typeof(global::System.DateTime));
                this.columnevn_Note = base.Columns.Add("evn_Note", typeof(string));
                this.columnevn_FileName = base.Columns.Add("evn_FileName", typeof(string));
                // blk_ID has the same name and type as tblBlackList's first column. As added here,
                // it accepts DBNull like every other column of this table.
                this.columnblk_ID = base.Columns.Add("blk_ID", typeof(long));
                this.columnevn_OpeningDate = base.Columns.Add("evn_OpeningDate", typeof(global::System.DateTime));
                // evn_APBState is an int column. Values outside the Int32 range are refused with
                // an exception when they are assigned.
                this.columnevn_APBState = base.Columns.Add("evn_APBState", typeof(int));
            }
            
            /// <summary>
            /// Returns the stored evn_ID column. The other accessors of this table follow the same
            /// pattern, one per field.
            /// </summary>
            public global::System.Data.DataColumn evn_IDColumn {
                get {
                    return this.columnevn_ID;
                }
            }
            
            public global::System.Data.DataColumn evn_TypeCodeColumn {
                get {
                    return this.columnevn_TypeCode;
                }
            }
            
            public global::System.Data.DataColumn per_IDColumn {
                get {
                    return this.columnper_ID;
                }
            }
            
            public global::System.Data.DataColumn usr_IDColumn {
                get {
                    return this.columnusr_ID;
                }
            }
            
            public global::System.Data.DataColumn spt_IDColumn {
                get {
                    return this.columnspt_ID;
                }
            }
            
            public global::System.Data.DataColumn evn_DateColumn {
                get {
                    return this.columnevn_Date;
                }
            }
            
            public global::System.Data.DataColumn evn_FrontPlateColumn {
                get {
                    return this.columnevn_FrontPlate;
                }
            }
            
            public global::System.Data.DataColumn evn_RecognizedFrontPlateColumn {
                get {
                    return this.columnevn_RecognizedFrontPlate;
                }
            }
            
            public global::System.Data.DataColumn evn_ModificationDateColumn {
                get {
                    return this.columnevn_ModificationDate;
                }
            }
            
            public global::System.Data.DataColumn evn_NoteColumn {
                get {
                    return this.columnevn_Note;
                }
            }
            
            public global::System.Data.DataColumn evn_FileNameColumn {
                get {
                    return this.columnevn_FileName;
                }
            }
            
            public global::System.Data.DataColumn blk_IDColumn {
                get {
                    return this.columnblk_ID;
                }
            }
            
            public global::System.Data.DataColumn evn_OpeningDateColumn {
                get {
                    return this.columnevn_OpeningDate;
                }
            }
            
            public global::System.Data.DataColumn evn_APBStateColumn {
                get {
                    return this.columnevn_APBState;
                }
            }
            
            /// <summary>
            /// Names tblEventRow as the row class, matching what NewRowFromBuilder creates.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblEventRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblEventRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblEventRow(builder);
            }
        }
        
        public partial class tblEventCurrentDataTable : global::System.Data.TypedTableBase<tblEventCurrentRow> {
            /// <summary>
            /// Same fourteen columns as tblEvent, with the same types in the same order. The five
            /// identifier columns (evn_ID, per_ID, usr_ID, spt_ID, blk_ID) keep their names, while
            /// the rest use the evc_ prefix.
            /// </summary>
            private global::System.Data.DataColumn columnevn_ID;
            private global::System.Data.DataColumn columnevc_TypeCode;
            private global::System.Data.DataColumn columnper_ID;
            private global::System.Data.DataColumn columnusr_ID;
            private global::System.Data.DataColumn columnspt_ID;
            private global::System.Data.DataColumn columnevc_Date;
            private global::System.Data.DataColumn columnevc_FrontPlate;
            private global::System.Data.DataColumn columnevc_RecognizedFrontPlate;
            private global::System.Data.DataColumn columnevc_ModificationDate;
            private global::System.Data.DataColumn columnevc_Note;
            private global::System.Data.DataColumn columnevc_FileName;
            private global::System.Data.DataColumn columnblk_ID;
            private global::System.Data.DataColumn columnevc_OpeningDate;
            private global::System.Data.DataColumn columnevc_APBState;
            
            /// <summary>
            /// Because ordinals and types line up with tblEvent, ordinal 5 holds evc_Date here and
            /// evn_Date there, and a row's ItemArray can be carried between the two tables position
            /// by position.
            /// </summary>
            public tblEventCurrentDataTable() {
                this.TableName = "tblEventCurrent";
                this.columnevn_ID = base.Columns.Add("evn_ID", typeof(long));
                // Copying between tblEvent and tblEventCurrent by column name matches only the
                // five shared identifier names. For example, evn_TypeCode finds no column here and
                // must be mapped to evc_TypeCode.
                this.columnevc_TypeCode = base.Columns.Add("evc_TypeCode", typeof(string));
                this.columnper_ID = base.Columns.Add("per_ID", typeof(long));
                this.columnusr_ID = base.Columns.Add("usr_ID", typeof(long));
                this.columnspt_ID = base.Columns.Add("spt_ID", typeof(long));
                this.columnevc_Date = base.Columns.Add("evc_Date", typeof(global::System.DateTime));
                this.columnevc_FrontPlate = base.Columns.Add("evc_FrontPlate", typeof(string));
                this.columnevc_RecognizedFrontPlate = base.Columns.Add("evc_RecognizedFrontPlate", typeof(string));
                this.columnevc_ModificationDate = base.Columns.Add("evc_ModificationDate", typeof(global::System.DateTime));
                this.columnevc_Note = base.Columns.Add("evc_Note", typeof(string));
                this.columnevc_FileName = base.Columns.Add("evc_FileName", typeof(string));
                this.columnblk_ID = base.Columns.Add("blk_ID", typeof(long));
                this.columnevc_OpeningDate = base.Columns.Add("evc_OpeningDate", typeof(global::System.DateTime));
                this.columnevc_APBState = base.Columns.Add("evc_APBState", typeof(int));
            }
            
            /// <summary>
            /// The accessor keeps the evn_ID name of the column it returns, unlike the evc_
            /// accessors that follow.
            /// </summary>
            public global::System.Data.DataColumn evn_IDColumn {
                get {
                    return this.columnevn_ID;
                }
            }
            
            public global::System.Data.DataColumn evc_TypeCodeColumn {
                get {
                    return this.columnevc_TypeCode;
                }
            }
            
            public global::System.Data.DataColumn per_IDColumn {
                get {
                    return this.columnper_ID;
                }
            }
            
            public global::System.Data.DataColumn usr_IDColumn {
                get {
                    return this.columnusr_ID;
                }
            }
            
            public global::System.Data.DataColumn spt_IDColumn {
                get {
                    return this.columnspt_ID;
                }
            }
            
            public global::System.Data.DataColumn evc_DateColumn {
                get {
                    return this.columnevc_Date;
                }
            }
            
            public global::System.Data.DataColumn evc_FrontPlateColumn {
                get {
                    return this.columnevc_FrontPlate;
                }
            }
            
            public global::System.Data.DataColumn evc_RecognizedFrontPlateColumn {
                get {
                    return this.columnevc_RecognizedFrontPlate;
                }
            }
            
            public global::System.Data.DataColumn evc_ModificationDateColumn {
                get {
                    return this.columnevc_ModificationDate;
                }
            }
            
            public global::System.Data.DataColumn evc_NoteColumn {
                get {
                    return this.columnevc_Note;
                }
            }
            
            public global::System.Data.DataColumn evc_FileNameColumn {
                get {
                    return this.columnevc_FileName;
                }
            }
            
            public global::System.Data.DataColumn blk_IDColumn {
                get {
                    return this.columnblk_ID;
                }
            }
            
            public global::System.Data.DataColumn evc_OpeningDateColumn {
                get {
                    return this.columnevc_OpeningDate;
                }
            }
            
            public global::System.Data.DataColumn evc_APBStateColumn {
                get {
                    return this.columnevc_APBState;
                }
            }
            
            /// <summary>
            /// Names tblEventCurrentRow as the row class, matching NewRowFromBuilder.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblEventCurrentRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblEventCurrentRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblEventCurrentRow(builder);
            }
        }
        
        public partial class tblEventTypeDataTable : global::System.Data.TypedTableBase<tblEventTypeRow> {
            /// <summary>
            /// Three string columns: evn_TypeCode at ordinal 0, lng_Code at 1 and evn_Type at 2.
            /// </summary>
            private global::System.Data.DataColumn columnevn_TypeCode;
            private global::System.Data.DataColumn columnlng_Code;
            private global::System.Data.DataColumn columnevn_Type;
            
            /// <summary>
            /// No key is set, so one evn_TypeCode may appear once per lng_Code, or even repeated
            /// with the same lng_Code, without the table objecting.
            /// </summary>
            public tblEventTypeDataTable() {
                this.TableName = "tblEventType";
                this.columnevn_TypeCode = base.Columns.Add("evn_TypeCode", typeof(string));
                // lng_Code shares its name and string type with tblLanguage and tblLangValue. No
                // relation is declared between these tables here.
                this.columnlng_Code = base.Columns.Add("lng_Code", typeof(string));
                this.columnevn_Type = base.Columns.Add("evn_Type", typeof(string));
            }
            
            public global::System.Data.DataColumn evn_TypeCodeColumn {
                get {
                    return this.columnevn_TypeCode;
                }
            }
            
            public global::System.Data.DataColumn lng_CodeColumn {
                get {
                    return this.columnlng_Code;
                }
            }
            
            public global::System.Data.DataColumn evn_TypeColumn {
                get {
                    return this.columnevn_Type;
                }
            }
            
            /// <summary>
            /// Names tblEventTypeRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblEventTypeRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblEventTypeRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblEventTypeRow(builder);
            }
        }
        
        public partial class tblLanguageDataTable : global::System.Data.TypedTableBase<tblLanguageRow> {
            /// <summary>
            /// Two string columns, lng_Code at ordinal 0 and lng_Name at 1.
            /// </summary>
            private global::System.Data.DataColumn columnlng_Code;
            private global::System.Data.DataColumn columnlng_Name;
            
            /// <summary>
            /// Neither column is made a key, so duplicate lng_Code values are accepted, and DBNull
            /// is accepted in both columns.
            /// </summary>
            public tblLanguageDataTable() {
                this.TableName = "tblLanguage";
                this.columnlng_Code = base.Columns.Add("lng_Code", typeof(string));
                this.columnlng_Name = base.Columns.Add("lng_Name", typeof(string));
            }
            
            public global::System.Data.DataColumn lng_CodeColumn {
                get {
                    return this.columnlng_Code;
                }
            }
            
            public global::System.Data.DataColumn lng_NameColumn {
                get {
                    return this.columnlng_Name;
                }
            }
            
            /// <summary>
            /// Names tblLanguageRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblLanguageRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblLanguageRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblLanguageRow(builder);
            }
        }
        
        public partial class tblLangValueDataTable : global::System.Data.TypedTableBase<tblLangValueRow> {
            /// <summary>
            /// Four string columns in add order: lvl_Form, lvl_Component, lng_Code, lvl_Value.
            /// </summary>
            private global::System.Data.DataColumn columnlvl_Form;
            private global::System.Data.DataColumn columnlvl_Component;
            private global::System.Data.DataColumn columnlng_Code;
            private global::System.Data.DataColumn columnlvl_Value;
            
            /// <summary>
            /// No key is set, so the same combination of lvl_Form, lvl_Component and lng_Code can
            /// occur in more than one row. Code that picks one value for such a combination has to
            /// decide which row wins.
            /// </summary>
            public tblLangValueDataTable() {
                this.TableName = "tblLangValue";
                this.columnlvl_Form = base.Columns.Add("lvl_Form", typeof(string));
                this.columnlvl_Component = base.Columns.Add("lvl_Component", typeof(string));
                this.columnlng_Code = base.Columns.Add("lng_Code", typeof(string));
                this.columnlvl_Value = base.Columns.Add("lvl_Value", typeof(string));
            }
            
            public global::System.Data.DataColumn lvl_FormColumn {
                get {
                    return this.columnlvl_Form;
                }
            }
            
            public global::System.Data.DataColumn lvl_ComponentColumn {
                get {
                    return this.columnlvl_Component;
                }
            }
            
            public global::System.Data.DataColumn lng_CodeColumn {
                get {
                    return this.columnlng_Code;
                }
            }
            
            public global::System.Data.DataColumn lvl_ValueColumn {
                get {
                    return this.columnlvl_Value;
                }
            }
            
            /// <summary>
            /// Names tblLangValueRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblLangValueRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblLangValueRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblLangValueRow(builder);
            }
        }
        
        public partial class tblParkingDataTable : global::System.Data.TypedTableBase<tblParkingRow> {
            /// <summary>
            /// Ten column fields, from prk_ID at ordinal 0 to prk_LeadOutState at ordinal 9.
            /// </summary>
            private global::System.Data.DataColumn columnprk_ID;
            private global::System.Data.DataColumn columnprk_PlateNumber;
            private global::System.Data.DataColumn columnprk_EventIN;
            private global::System.Data.DataColumn columnprk_TimeIN;
            private global::System.Data.DataColumn columnprk_EventOUT;
            private global::System.Data.DataColumn columnprk_TimeOUT;
            private global::System.Data.DataColumn columnprk_TimeSpentIn;
            private global::System.Data.DataColumn columnprk_Description;
            private global::System.Data.DataColumn columnprk_ParkingFee;
            private global::System.Data.DataColumn columnprk_LeadOutState;
            
            /// <summary>
            /// Three long columns (prk_ID, prk_EventIN, prk_EventOUT), two DateTime columns, two
            /// string columns and three int columns, all accepting DBNull as added here.
            /// </summary>
            public tblParkingDataTable() {
                this.TableName = "tblParking";
                this.columnprk_ID = base.Columns.Add("prk_ID", typeof(long));
                this.columnprk_PlateNumber = base.Columns.Add("prk_PlateNumber", typeof(string));
                // prk_EventIN and prk_EventOUT are long columns, the same type as evn_ID in
                // tblEvent. Nothing in this table enforces that a stored value matches an existing
                // event.
                this.columnprk_EventIN = base.Columns.Add("prk_EventIN", typeof(long));
                this.columnprk_TimeIN = base.Columns.Add("prk_TimeIN", typeof(global::System.DateTime));
                this.columnprk_EventOUT = base.Columns.Add("prk_EventOUT", typeof(long));
                this.columnprk_TimeOUT = base.Columns.Add("prk_TimeOUT", typeof(global::System.DateTime));
                // prk_TimeSpentIn, prk_ParkingFee and prk_LeadOutState are int columns. A value
                // above 2147483647, such as a long of 3000000000, cannot be converted and is
                // refused with an exception.
                this.columnprk_TimeSpentIn = base.Columns.Add("prk_TimeSpentIn", typeof(int));
                this.columnprk_Description = base.Columns.Add("prk_Description", typeof(string));
                this.columnprk_ParkingFee = base.Columns.Add("prk_ParkingFee", typeof(int));
                this.columnprk_LeadOutState = base.Columns.Add("prk_LeadOutState", typeof(int));
            }
            
            /// <summary>
            /// Returns the stored prk_ID column. The accessors below it do the same for each
            /// remaining field.
            /// </summary>
            public global::System.Data.DataColumn prk_IDColumn {
                get {
                    return this.columnprk_ID;
                }
            }
            
            public global::System.Data.DataColumn prk_PlateNumberColumn {
                get {
                    return this.columnprk_PlateNumber;
                }
            }
            
            public global::System.Data.DataColumn prk_EventINColumn {
                get {
                    return this.columnprk_EventIN;
                }
            }
            
            public global::System.Data.DataColumn prk_TimeINColumn {
                get {
                    return this.columnprk_TimeIN;
                }
            }
            
            public global::System.Data.DataColumn prk_EventOUTColumn {
                get {
                    return this.columnprk_EventOUT;
                }
            }
            
            public global::System.Data.DataColumn prk_TimeOUTColumn {
                get {
                    return this.columnprk_TimeOUT;
                }
            }
            
            public global::System.Data.DataColumn prk_TimeSpentInColumn {
                get {
                    return this.columnprk_TimeSpentIn;
                }
            }
            
            public global::System.Data.DataColumn prk_DescriptionColumn {
                get {
                    return this.columnprk_Description;
                }
            }
            
            public global::System.Data.DataColumn prk_ParkingFeeColumn {
                get {
                    return this.columnprk_ParkingFee;
                }
            }
            
            public global::System.Data.DataColumn prk_LeadOutStateColumn {
                get {
                    return this.columnprk_LeadOutState;
                }
            }
            
            /// <summary>
            /// Names tblParkingRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblParkingRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblParkingRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblParkingRow(builder);
            }
        }
        
        public partial class tblPermissionDataTable : global::System.Data.TypedTableBase<tblPermissionRow> {
            /// <summary>
            /// Sixteen column fields, so ordinals run from 0 for per_ID to 15 for per_Type.
            /// </summary>
            private global::System.Data.DataColumn columnper_ID;
            private global::System.Data.DataColumn columnusr_ID;
            private global::System.Data.DataColumn columnper_Status;
            private global::System.Data.DataColumn columnper_Plate;
            private global::System.Data.DataColumn columnper_CarColor;
            private global::System.Data.DataColumn columnper_CarType;
            private global::System.Data.DataColumn columnper_Owner;
            private global::System.Data.DataColumn columnper_ContactInfo;
            private global::System.Data.DataColumn columnper_From;
            private global::System.Data.DataColumn columnper_To;
            private global::System.Data.DataColumn columnper_ModificationDate;
            private global::System.Data.DataColumn columnper_CreateDate;
            private global::System.Data.DataColumn columnper_Limitation;
            private global::System.Data.DataColumn columnper_CustomData;
            private global::System.Data.DataColumn columnper_Note;
            private global::System.Data.DataColumn columnper_Type;
            
            /// <summary>
            /// Adds two long identifiers, two int columns (per_Status, per_Type), four DateTime
            /// columns and eight string columns. None is a key, and all accept DBNull as added
            /// here.
            /// </summary>
            public tblPermissionDataTable() {
                this.TableName = "tblPermission";
                this.columnper_ID = base.Columns.Add("per_ID", typeof(long));
                this.columnusr_ID = base.Columns.Add("usr_ID", typeof(long));
                this.columnper_Status = base.Columns.Add("per_Status", typeof(int));
                this.columnper_Plate = base.Columns.Add("per_Plate", typeof(string));
                this.columnper_CarColor = base.Columns.Add("per_CarColor", typeof(string));
                this.columnper_CarType = base.Columns.Add("per_CarType", typeof(string));
                this.columnper_Owner = base.Columns.Add("per_Owner", typeof(string));
                this.columnper_ContactInfo = base.Columns.Add("per_ContactInfo", typeof(string));
                // per_From and per_To are separate DateTime columns. Nothing here requires
                // per_From to be earlier than per_To or either to be set.
                this.columnper_From = base.Columns.Add("per_From", typeof(global::System.DateTime));
                this.columnper_To = base.Columns.Add("per_To", typeof(global::System.DateTime));
                this.columnper_ModificationDate = base.Columns.Add("per_ModificationDate", typeof(global::System.DateTime));
                this.columnper_CreateDate = base.Columns.Add("per_CreateDate", typeof(global::System.DateTime));
                this.columnper_Limitation = base.Columns.Add("per_Limitation", typeof(string));
                this.columnper_CustomData = base.Columns.Add("per_CustomData", typeof(string));
                this.columnper_Note = base.Columns.Add("per_Note", typeof(string));
                // per_Type is added last, so it sits at ordinal 15, after per_Note.
                this.columnper_Type = base.Columns.Add("per_Type", typeof(int));
            }
            
            /// <summary>
            /// Returns the stored per_ID column. Each following accessor returns its own field in
            /// the same way.
            /// </summary>
            public global::System.Data.DataColumn per_IDColumn {
                get {
                    return this.columnper_ID;
                }
            }
            
            public global::System.Data.DataColumn usr_IDColumn {
                get {
                    return this.columnusr_ID;
                }
            }
            
            public global::System.Data.DataColumn per_StatusColumn {
                get {
                    return this.columnper_Status;
                }
            }
            
            public global::System.Data.DataColumn per_PlateColumn {
                get {
                    return this.columnper_Plate;
                }
            }
            
            public global::System.Data.DataColumn per_CarColorColumn {
                get {
                    return this.columnper_CarColor;
                }
            }
            
            public global::System.Data.DataColumn per_CarTypeColumn {
                get {
                    return this.columnper_CarType;
                }
            }
            
            public global::System.Data.DataColumn per_OwnerColumn {
                get {
                    return this.columnper_Owner;
                }
            }
            
            public global::System.Data.DataColumn per_ContactInfoColumn {
                get {
                    return this.columnper_ContactInfo;
                }
            }
            
            public global::System.Data.DataColumn per_FromColumn {
                get {
                    return this.columnper_From;
                }
            }
            
            public global::System.Data.DataColumn per_ToColumn {
                get {
                    return this.columnper_To;
                }
            }
            
            public global::System.Data.DataColumn per_ModificationDateColumn {
                get {
                    return this.columnper_ModificationDate;
                }
            }
            
            public global::System.Data.DataColumn per_CreateDateColumn {
                get {
                    return this.columnper_CreateDate;
                }
            }
            
            public global::System.Data.DataColumn per_LimitationColumn {
                get {
                    return this.columnper_Limitation;
                }
            }
            
            public global::System.Data.DataColumn per_CustomDataColumn {
                get {
                    return this.columnper_CustomData;
                }
            }
            
            public global::System.Data.DataColumn per_NoteColumn {
                get {
                    return this.columnper_Note;
                }
            }
            
            public global::System.Data.DataColumn per_TypeColumn {
                get {
                    return this.columnper_Type;
                }
            }
            
            /// <summary>
            /// Names tblPermissionRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblPermissionRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblPermissionRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblPermissionRow(builder);
            }
        }
        
        public partial class tblPermissionCalendarDataTable : global::System.Data.TypedTableBase<tblPermissionCalendarRow> {
            
            /// <summary>
            /// Handlers get the row and its DataRowAction through
            /// tblPermissionCalendarRowChangeEvent, with the delegate declared on the DataSet.
            /// </summary>
            public event tblPermissionCalendarRowChangeEventHandler tblPermissionCalendarRowDeleting;
            
            /// <summary>
            /// Only the table name is set here and no columns are added, so Columns starts empty
            /// and a row created at this point has an empty ItemArray.
            /// </summary>
            public tblPermissionCalendarDataTable() {
                this.TableName = "tblPermissionCalendar";
            }
            
            /// <summary>
            /// Names tblPermissionCalendarRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblPermissionCalendarRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblPermissionCalendarRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblPermissionCalendarRow(builder);
            }
        }
        
        public partial class tblSeedDataTable : global::System.Data.TypedTableBase<tblSeedRow> {
            /// <summary>
            /// Three column fields: sed_TableCode as string, sed_NextValue as long and sed_Step as
            /// int.
            /// </summary>
            private global::System.Data.DataColumn columnsed_TableCode;
            private global::System.Data.DataColumn columnsed_NextValue;
            private global::System.Data.DataColumn columnsed_Step;
            
            /// <summary>
            /// No key is set on sed_TableCode, so two rows with the same code are accepted.
            /// sed_NextValue is 64-bit while sed_Step is 32-bit.
            /// </summary>
            public tblSeedDataTable() {
                this.TableName = "tblSeed";
                this.columnsed_TableCode = base.Columns.Add("sed_TableCode", typeof(string));
                this.columnsed_NextValue = base.Columns.Add("sed_NextValue", typeof(long));
                this.columnsed_Step = base.Columns.Add("sed_Step", typeof(int));
            }
            
            public global::System.Data.DataColumn sed_TableCodeColumn {
                get {
                    return this.columnsed_TableCode;
                }
            }
            
            public global::System.Data.DataColumn sed_NextValueColumn {
                get {
                    return this.columnsed_NextValue;
                }
            }
            
            public global::System.Data.DataColumn sed_StepColumn {
                get {
                    return this.columnsed_Step;
                }
            }
            
            /// <summary>
            /// Names tblSeedRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblSeedRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblSeedRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblSeedRow(builder);
            }
        }
        
        public partial class tblSpotDataTable : global::System.Data.TypedTableBase<tblSpotRow> {
            /// <summary>
            /// Seventeen column fields, from spt_ID at ordinal 0 to spt_TriggerhighState at ordinal
            /// 16.
            /// </summary>
            private global::System.Data.DataColumn columnspt_ID;
            private global::System.Data.DataColumn columnspt_Status;
            private global::System.Data.DataColumn columnspt_Name;
            private global::System.Data.DataColumn columnspt_Camera_address;
            private global::System.Data.DataColumn columnspt_Overview_Camera_address;
            private global::System.Data.DataColumn columnspt_Direction;
            private global::System.Data.DataColumn columnspt_TriggerType;
            private global::System.Data.DataColumn columnspt_TriggerNO;
            private global::System.Data.DataColumn columnspt_OpenType;
            private global::System.Data.DataColumn columnspt_OpenTime;
            private global::System.Data.DataColumn columnspt_OpenNO1;
            private global::System.Data.DataColumn columnspt_CameraType;
            private global::System.Data.DataColumn columnspt_PermissionsOn;
            private global::System.Data.DataColumn columnspt_BlacklistOn;
            private global::System.Data.DataColumn columnspt_Login;
            private global::System.Data.DataColumn columnspt_Password;
            private global::System.Data.DataColumn columnspt_TriggerhighState;
            
            /// <summary>
            /// Adds columns of five kinds: long for spt_ID, int for status, direction, trigger and
            /// open settings, string for names, addresses, camera type, login and password, bool
            /// for the two On flags, and byte for spt_TriggerhighState.
            /// </summary>
            public tblSpotDataTable() {
                this.TableName = "tblSpot";
                this.columnspt_ID = base.Columns.Add("spt_ID", typeof(long));
                this.columnspt_Status = base.Columns.Add("spt_Status", typeof(int));
                this.columnspt_Name = base.Columns.Add("spt_Name", typeof(string));
                // Both camera address columns are plain strings. No format is checked when a value
                // is stored.
                this.columnspt_Camera_address = base.Columns.Add("spt_Camera_address", typeof(string));
                this.columnspt_Overview_Camera_address = base.Columns.Add("spt_Overview_Camera_address", typeof(string));
                this.columnspt_Direction = base.Columns.Add("spt_Direction", typeof(int));
                this.columnspt_TriggerType = base.Columns.Add("spt_TriggerType", typeof(int));
                this.columnspt_TriggerNO = base.Columns.Add("spt_TriggerNO", typeof(int));
                this.columnspt_OpenType = base.Columns.Add("spt_OpenType", typeof(int));
                this.columnspt_OpenTime = base.Columns.Add("spt_OpenTime", typeof(int));
                this.columnspt_OpenNO1 = base.Columns.Add("spt_OpenNO1", typeof(int));
                this.columnspt_CameraType = base.Columns.Add("spt_CameraType", typeof(string));
                // spt_PermissionsOn and spt_BlacklistOn are bool columns that still accept DBNull,
                // so a row can hold true, false or DBNull, and reading one as bool must allow for
                // the third case.
                this.columnspt_PermissionsOn = base.Columns.Add("spt_PermissionsOn", typeof(bool));
                this.columnspt_BlacklistOn = base.Columns.Add("spt_BlacklistOn", typeof(bool));
                this.columnspt_Login = base.Columns.Add("spt_Login", typeof(string));
                this.columnspt_Password = base.Columns.Add("spt_Password", typeof(string));
                // A byte column holds only 0 to 255. Storing 300 or -1 cannot be converted and is
                // refused with an exception.
                this.columnspt_TriggerhighState = base.Columns.Add("spt_TriggerhighState", typeof(byte));
            }
            
            /// <summary>
            /// Returns the stored spt_ID column. The remaining accessors each return their own
            /// field in the same way.
            /// </summary>
            public global::System.Data.DataColumn spt_IDColumn {
                get {
                    return this.columnspt_ID;
                }
            }
            
            public global::System.Data.DataColumn spt_StatusColumn {
                get {
                    return this.columnspt_Status;
                }
            }
            
            public global::System.Data.DataColumn spt_NameColumn {
                get {
                    return this.columnspt_Name;
                }
            }
            
            public global::System.Data.DataColumn spt_Camera_addressColumn {
                get {
                    return this.columnspt_Camera_address;
                }
            }
            
            public global::System.Data.DataColumn spt_Overview_Camera_addressColumn {
                get {
                    return this.columnspt_Overview_Camera_address;
                }
            }
            
            public global::System.Data.DataColumn spt_DirectionColumn {
                get {
                    return this.columnspt_Direction;
                }
            }
            
            public global::System.Data.DataColumn spt_TriggerTypeColumn {
                get {
                    return this.columnspt_TriggerType;
                }
            }
            
            public global::System.Data.DataColumn spt_TriggerNOColumn {
                get {
                    return this.columnspt_TriggerNO;
                }
            }
            
            public global::System.Data.DataColumn spt_OpenTypeColumn {
                get {
                    return this.columnspt_OpenType;
                }
            }
            
            public global::System.Data.DataColumn spt_OpenTimeColumn {
                get {
                    return this.columnspt_OpenTime;
                }
            }
            
            public global::System.Data.DataColumn spt_OpenNO1Column {
                get {
                    return this.columnspt_OpenNO1;
                }
            }
            
            public global::System.Data.DataColumn spt_CameraTypeColumn {
                get {
                    return this.columnspt_CameraType;
                }
            }
            
            public global::System.Data.DataColumn spt_PermissionsOnColumn {
                get {
                    return this.columnspt_PermissionsOn;
                }
            }
            
            public global::System.Data.DataColumn spt_BlacklistOnColumn {
                get {
                    return this.columnspt_BlacklistOn;
                }
            }
            
            public global::System.Data.DataColumn spt_LoginColumn {
                get {
                    return this.columnspt_Login;
                }
            }
            
            public global::System.Data.DataColumn spt_PasswordColumn {
                get {
                    return this.columnspt_Password;
                }
            }
            
            public global::System.Data.DataColumn spt_TriggerhighStateColumn {
                get {
                    return this.columnspt_TriggerhighState;
                }
            }
            
            /// <summary>
            /// Names tblSpotRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblSpotRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblSpotRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblSpotRow(builder);
            }
        }
        
        public partial class tblSystemParameterDataTable : global::System.Data.TypedTableBase<tblSystemParameterRow> {
            /// <summary>
            /// Four column fields: three strings (stp_Key, stp_Name, stp_Value) and one bool
            /// (stp_UserEditable).
            /// </summary>
            private global::System.Data.DataColumn columnstp_Key;
            private global::System.Data.DataColumn columnstp_Name;
            private global::System.Data.DataColumn columnstp_Value;
            private global::System.Data.DataColumn columnstp_UserEditable;
            
            /// <summary>
            /// stp_Key is not made a key or unique here, so two rows with the same stp_Key are
            /// accepted, and a lookup by key can find more than one.
            /// </summary>
            public tblSystemParameterDataTable() {
                this.TableName = "tblSystemParameter";
                this.columnstp_Key = base.Columns.Add("stp_Key", typeof(string));
                this.columnstp_Name = base.Columns.Add("stp_Name", typeof(string));
                // stp_Value is a string column, so a number or flag is stored as text, and
                // converting it back is left to the code that reads it.
                this.columnstp_Value = base.Columns.Add("stp_Value", typeof(string));
                // stp_UserEditable accepts true, false or DBNull, like every bool column added
                // this way.
                this.columnstp_UserEditable = base.Columns.Add("stp_UserEditable", typeof(bool));
            }
            
            public global::System.Data.DataColumn stp_KeyColumn {
                get {
                    return this.columnstp_Key;
                }
            }
            
            public global::System.Data.DataColumn stp_NameColumn {
                get {
                    return this.columnstp_Name;
                }
            }
            
            public global::System.Data.DataColumn stp_ValueColumn {
                get {
                    return this.columnstp_Value;
                }
            }
            
            public global::System.Data.DataColumn stp_UserEditableColumn {
                get {
                    return this.columnstp_UserEditable;
                }
            }
            
            /// <summary>
            /// Names tblSystemParameterRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblSystemParameterRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblSystemParameterRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblSystemParameterRow(builder);
            }
        }
        
        public partial class tblUserDataTable : global::System.Data.TypedTableBase<tblUserRow> {
            /// <summary>
            /// Six column fields: usr_ID as long, usr_Status and usr_Right as int, and three
            /// strings.
            /// </summary>
            private global::System.Data.DataColumn columnusr_ID;
            private global::System.Data.DataColumn columnusr_Status;
            private global::System.Data.DataColumn columnusr_Name;
            private global::System.Data.DataColumn columnusr_Login;
            private global::System.Data.DataColumn columnusr_PasswordHash;
            private global::System.Data.DataColumn columnusr_Right;
            
            /// <summary>
            /// No key or unique constraint is set, so the table itself accepts two rows with the
            /// same usr_Login.
            /// </summary>
            public tblUserDataTable() {
                this.TableName = "tblUser";
                this.columnusr_ID = base.Columns.Add("usr_ID", typeof(long));
                this.columnusr_Status = base.Columns.Add("usr_Status", typeof(int));
                this.columnusr_Name = base.Columns.Add("usr_Name", typeof(string));
                this.columnusr_Login = base.Columns.Add("usr_Login", typeof(string));
                // usr_PasswordHash is stored as plain text in a string column. The table does not
                // check its length or content.
                this.columnusr_PasswordHash = base.Columns.Add("usr_PasswordHash", typeof(string));
                this.columnusr_Right = base.Columns.Add("usr_Right", typeof(int));
            }
            
            public global::System.Data.DataColumn usr_IDColumn {
                get {
                    return this.columnusr_ID;
                }
            }
            
            public global::System.Data.DataColumn usr_StatusColumn {
                get {
                    return this.columnusr_Status;
                }
            }
            
            public global::System.Data.DataColumn usr_NameColumn {
                get {
                    return this.columnusr_Name;
                }
            }
            
            public global::System.Data.DataColumn usr_LoginColumn {
                get {
                    return this.columnusr_Login;
                }
            }
            
            public global::System.Data.DataColumn usr_PasswordHashColumn {
                get {
                    return this.columnusr_PasswordHash;
                }
            }
            
            public global::System.Data.DataColumn usr_RightColumn {
                get {
                    return this.columnusr_Right;
                }
            }
            
            /// <summary>
            /// Names tblUserRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblUserRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblUserRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblUserRow(builder);
            }
        }
        
        public partial class tblVersionDataTable : global::System.Data.TypedTableBase<tblVersionRow> {
            /// <summary>
            /// A single string column, ver_Version, at ordinal 0.
            /// </summary>
            private global::System.Data.DataColumn columnver_Version;
            
            /// <summary>
            /// The table puts no limit on its row count, so it may hold zero, one or several
            /// version rows.
            /// </summary>
            public tblVersionDataTable() {
                this.TableName = "tblVersion";
                this.columnver_Version = base.Columns.Add("ver_Version", typeof(string));
            }
            
            /// <summary>
            /// Returns the stored ver_Version column.
            /// </summary>
            public global::System.Data.DataColumn ver_VersionColumn {
                get {
                    return this.columnver_Version;
                }
            }
            
            /// <summary>
            /// Names tblVersionRow as the row class.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(tblVersionRow);
            }
            
            /// <summary>
            /// Builds each row of this table as a tblVersionRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblVersionRow(builder);
            }
        }
        
        /// <summary>
        /// A row class with no typed accessors of its own. Its values are reached through the
        /// DataRow indexers.
        /// </summary>
        public class tblEventOverviewPictureRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The constructor is internal and takes the DataRowBuilder that a DataTable supplies,
            /// so outside this assembly such rows come only from a table.
            /// </summary>
            internal tblEventOverviewPictureRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        /// The row type of tblPermissionCalendarDataTable. Like the class above, it adds nothing to
        /// DataRow beyond the builder constructor.
        /// </summary>
        public class tblPermissionCalendarRow : global::System.Data.DataRow {
            
            internal tblPermissionCalendarRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        /// The arguments passed with tblPermissionCalendarRowDeleting: the affected row and the
        /// DataRowAction that applies to it.
        /// </summary>
        public class tblPermissionCalendarRowChangeEvent : global::System.EventArgs {
            private tblPermissionCalendarRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both values once. There are no setters, so a handler cannot swap the row or
            /// action seen by later handlers.
            /// </summary>
            public tblPermissionCalendarRowChangeEvent(tblPermissionCalendarRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The row that the event concerns, as the typed calendar row.
            /// </summary>
            public tblPermissionCalendarRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction given at construction, such as Delete for a deletion.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
