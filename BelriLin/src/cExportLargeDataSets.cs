using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using CaldaZa;

namespace BelriLin
{
    /// <summary>
    /// Export module for large (too large to hold the complete set in memory) datasets
    /// </summary>
    public class cExportLargeDataSets
    {
        /// <summary>
        /// Separator characted, to be used in the export file
        /// </summary>
        public static readonly string SEPARATOR_COLUMN = ";";
        /// <summary>
        /// Replace character, if column separator is present in the datafile
        /// </summary>
        public static readonly string SEPARATOR_COLUMN_REPLACE = "_";

        /// <summary>
        /// Replace character, if one of the row separator characters (\r, \n) is present in the data string
        /// </summary>
        public static readonly string SEPARATOR_ROW_REPLACE = " ";
        /// <summary>
        /// Export header file name post fix tag
        /// </summary>
        public static readonly string HEADER_POSTFIX = "header";

        //select cut-off
        private const string SELECT_CUT = "select ";

        /// <summary>
        /// Describes one exported column: sDBName is the column read from each DataRow,
        /// sDisplayName is written to the header file, and tpeValueType decides whether separators
        /// are replaced in the value.
        /// </summary>
        public class cColumnInfo
        {
            public string sDBName
            {
                get;
                set;
            }
            public string sDisplayName
            {
                get;
                set;
            }
            public Type tpeValueType
            {
                get;
                set;
            }

            public cColumnInfo( string pisDBName
                              , string pisDisplayName
                              , Type pitpeValueType
                              )
            {
                sDBName = pisDBName;
                sDisplayName = pisDisplayName;
                tpeValueType = pitpeValueType;
            }
            public override string ToString()
            {
                return
                      string.Format( "DBName: {0}, DisplayName: {1}, Type: {2}"
                                   , this.sDBName
                                   , this.sDisplayName
                                   , this.tpeValueType != null ? this.tpeValueType.Name : "null"
                                   );
            }
        }
        private ProgressDelegate progressDelegate;
        public event ProgressDelegate Progress
        {
            add
            {
                // Adding and removing handlers under a lock keeps concurrent subscribers from
                // losing each other's handler when the delegate is recombined.
                lock( this ) { progressDelegate = progressDelegate + value; }
            }
            remove
            {
                lock( this ) { progressDelegate = progressDelegate - value; }
            }
        }

        protected void RaiseProgressEvent( int piiMinimum
                                         , int piiMaximum
                                         , int piiValue
                                         )
        {
            // The handler list is copied to a local first, so a remove on another thread between
            // the null check and Invoke cannot leave a null delegate to call.
            ProgressDelegate dProgress = progressDelegate;
            if( dProgress != null )
            {
                ProgressEventArgs ar = new ProgressEventArgs( piiMinimum
                                                            , piiMaximum
                                                            , piiValue
                                                            );
                dProgress.Invoke( this, ar );
            }
        }

        public class ProgressEventArgs : EventArgs
        {
            public int iMaximum
            {
                get;
                private set;
            }
            public int iMinimum
            {
                get;
                private set;
            }
            public int iValue
            {
                get;
                private set;
            }

            public ProgressEventArgs( int piiMinimum
                                    , int piiMaximum
                                    , int piiValue
                                    )
            {
                iMinimum = piiMinimum;
                iMaximum = piiMaximum;
                iValue = piiValue;
            }
        }
        /// <summary>
        /// Handlers run on the exporting thread, once for every written row.
        /// </summary>
        public delegate void ProgressDelegate( object sender, ProgressEventArgs e );


        private int iFileSplitRowNum;
        private int iAllRowNum;
        private string sBaseFileNameWithoutExtension;
        private string sBaseFileExtension;
        private Encoding encExport;


        //fields
        private int iFileIndexPadding;
        // Part files already started in the current export; the first open of each overwrites it.
        private HashSet<string> hsetStartedFiles = new HashSet<string>();


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pisBaseFileName">Base file name. e.g. c:\temp\alma.csv</param>
        /// <param name="piiFileSplitRowNum">Number of rows after a new file is created. Files can contain more rows than this value.</param>
        public cExportLargeDataSets( string pisBaseFileName
                                   , int piiFileSplitRowNum
                                   , Encoding piencExport
                                   )
        {

            encExport = piencExport;

            //initialization
            iFileSplitRowNum = piiFileSplitRowNum > 0 ? piiFileSplitRowNum : 1;

            //file name preparation
            sBaseFileExtension = Path.GetExtension( pisBaseFileName );
            // Base path without extension; part files and the header file are built by appending
            // "_index" or "_header" plus the original extension.
            sBaseFileNameWithoutExtension = Path.Combine( Path.GetDirectoryName( pisBaseFileName ),
                                                          Path.GetFileNameWithoutExtension( pisBaseFileName )
                                                        );
        }


        /// <summary>
        /// Export db data to files
        /// </summary>
        /// <param name="pidtSource">Export datatable source</param>
        /// <param name="pilstColumnsToBeExported">columns to be exported</param>
        /// <param name="poiExportedRowNum">Count of rows exported</param>
        public void Export( DataTable pidtSource
                          , List<cColumnInfo> pilstColumnsToBeExported
                          , out int poiExportedRowNum
                          )
        {
            poiExportedRowNum = 0;

            try
            {
                this.iAllRowNum = pidtSource.Rows.Count;
                // Padding is sized from the total row count, so every part file name has the same
                // index width and the names sort in order.
                this.iFileIndexPadding = this.getFileIndexPadding( this.iAllRowNum );

                this.hsetStartedFiles.Clear();
                this.writeHeader( pilstColumnsToBeExported );

                // Starting the file row counter at 0 makes the first part file index 1.
                int dummyFileRow = 0;
                int dummyRowIndex = 0;
                // The reported count is the table's row count, set before any row is written.
                poiExportedRowNum = this.iAllRowNum;

                this.exportCurrentData( pidtSource
                                      , pilstColumnsToBeExported
                                      , ref dummyFileRow
                                      , ref dummyRowIndex
                                      );
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Export data in chuncks, full process
        /// </summary>
        /// <param name="pilstColumnsToBeExported">Columns to be exported</param>
        /// <param name="pisQuerySelectPart">Select part beginning with FROM</param>
        /// <param name="pisCountQuery">Count query</param>
        /// <param name="piiQuerySplitRowNum">Datachunk row numbers</param>
        /// <param name="pisPrimaryKeyName">Name of a uniqe primary key in query</param>
        /// <param name="poiExportedRowNum">Count of rows exporeted</param>
        public void Export( List<cColumnInfo> pilstColumnsToBeExported
                          , string pisQuerySelectPart
                          , string pisCountQuery
                          , int piiQuerySplitRowNum
                          , string pisPrimaryKeyName
                          , out int poiExportedRowNum
                          )
        {
            string sQuerySelect;
            long lLastId = 0;
            int iFullProcessRow = 0;
            DataTable dtResult = null;
            poiExportedRowNum = 0;
            Exception exErr;
            string sCleanedQuerySelect = "";

            int iStartOfSelect = pisQuerySelectPart.IndexOf(SELECT_CUT, StringComparison.InvariantCultureIgnoreCase);
            //Cut off the select
            if (! (iStartOfSelect < 0 ))
            {
                // Only the text after the first "select " is kept; for "select a, b from t" that
                // is "a, b from t".
                if (iStartOfSelect > 0)
                    sCleanedQuerySelect = pisQuerySelectPart.Substring(0, iStartOfSelect);

                sCleanedQuerySelect = pisQuerySelectPart.Substring(iStartOfSelect + SELECT_CUT.Length); 
            }
            else
            {
                sCleanedQuerySelect = pisQuerySelectPart;
            }
      
            //if there isnt a 'where' string in the middle of the query, add one.
            if (!pisQuerySelectPart.ToLower().Contains(" where "))
            {
                sCleanedQuerySelect += " where ";    
            }
            else
            {
                int iWhereEnd = sCleanedQuerySelect.IndexOf(" where ", StringComparison.InvariantCultureIgnoreCase) + " where ".Length;
                sCleanedQuerySelect = sCleanedQuerySelect.Insert(iWhereEnd, "(") + ") and ";
            }

            try
            {
                //Count
                object oAllRowCount;
                if ( CDBInterface.ExecSQLCommandToScalar( pisCountQuery
                                                        , out oAllRowCount
                                                        , out exErr ) )
                {
                    // The count sets the index padding and the progress maximum. Rows added after
                    // this query do not change either value.
                    this.iAllRowNum = Convert.ToInt32( oAllRowCount );
                    this.iFileIndexPadding = this.getFileIndexPadding( this.iAllRowNum );

                    this.hsetStartedFiles.Clear();
                    this.writeHeader( pilstColumnsToBeExported );
                }
                else
                {
                    throw new ApplicationException( string.Format( "Failed to execute export prepare query `{0}`! {1}", pisCountQuery, exErr != null ? exErr.Message : "" ) );
                }

                //Get data by chunks
                do
                {
                    // Keeps the Windows Forms UI responsive, so UI events can run inside this
                    // loop.
                    Application.DoEvents();
                    // Keyset paging. With split 500, key id and clean part "a from t where ", the
                    // query is "select top(500) a from t where  (id > 0) order by id". Keys must be numeric,
                    // and because the start value is 0, only keys above 0 are ever fetched.
                    sQuerySelect = string.Format( "select top({0}) {1} ({2} > {3}) order by {2}"
                                                , piiQuerySplitRowNum
                                                , sCleanedQuerySelect
                                                , pisPrimaryKeyName
                                                , lLastId
                                                );
                    if( dtResult != null )
                    {
                        dtResult.Dispose();
                        dtResult = null;
                    }

                    if( CDBInterface.ExecSQLCommandToDataTable( sQuerySelect
                                                              , out dtResult
                                                              , out exErr ) )
                    {
                        int iActRowIndex = 0;
                        // exportCurrentData sets iActRowIndex to the table's row count, so this
                        // loop writes each chunk once and skips an empty chunk.
                        while( dtResult.Rows.Count > 0 && iActRowIndex < dtResult.Rows.Count )
                        {
                            Application.DoEvents();
                            this.exportCurrentData( dtResult
                                                  , pilstColumnsToBeExported
                                                  , ref iFullProcessRow
                                                  , ref iActRowIndex
                                                  );
                        }
                        if( dtResult.Rows.Count > 0 )
                        {
                            // The next chunk starts after the key of the last row; the query orders
                            // each chunk by ascending key, so no row is skipped or written twice.
                            lLastId = Convert.ToInt64( dtResult.Rows[dtResult.Rows.Count - 1][pisPrimaryKeyName] );
                        }
                    }
                    else
                    {
                        throw new ApplicationException( string.Format( "Failed to execute export query `{0}`! {1}", sQuerySelect, exErr != null ? exErr.Message : "" ) );
                    }

                } while( dtResult != null &&
                         dtResult.Rows.Count >= piiQuerySplitRowNum );

                // Returns the count query's result, not the number of rows actually written.
                poiExportedRowNum = this.iAllRowNum;
            }
            catch
            {
                throw;
            }
            finally
            {
                if( dtResult != null )
                {
                    dtResult.Dispose();
                    dtResult = null;
                }
            }
        }


        /// <summary>
        /// Returns the filename padding
        /// </summary>
        /// <param name="piiRowNumAll">All rownum</param>
        /// <returns>Padding value</returns>
        private int getFileIndexPadding( int piiRowNumAll )
        {
            // With 2500 rows and split 1000: 2500/1000+1 = 3, so the padding is 1. With 9000 rows:
            // 9+1 = 10, so the padding is 2.
            int iMaxIndexNum = piiRowNumAll / this.iFileSplitRowNum + 1;
            return iMaxIndexNum.ToString().Length;
        }


        /// <summary>
        /// Prepare an export file base on the long data export process index
        /// </summary>
        /// <param name="piiIndex">Full index of the export</param>
        /// <returns></returns>
        private string getExportFileName( int piiIndex )
        {
            // With base c:\temp\alma.csv, index 3 and padding 2, the name is c:\temp\alma_03.csv.
            string sFileName = string.Format( "{0}_{1}{2}", this.sBaseFileNameWithoutExtension, 
                                                            piiIndex.ToString().PadLeft( this.iFileIndexPadding, '0' ), 
                                                            this.sBaseFileExtension );
            return sFileName;
        }


        /// <summary>
        /// Writes a header to the base filename s a '..._header'
        /// </summary>
        /// <param name="pilstColumnsToBeExported">Filed list</param>
        private void writeHeader( List<cColumnInfo> pilstColumnsToBeExported )
        {
            try
            {
                StringBuilder sbRow = new StringBuilder();
                // For c:\temp\alma.csv this gives c:\temp\alma_header.csv. The file is overwritten
                // on each export, as is each part file when first opened in an export.
                string sFileHeader = string.Format( "{0}_{1}{2}", this.sBaseFileNameWithoutExtension, HEADER_POSTFIX, this.sBaseFileExtension );

                using( StreamWriter svwHeader = new StreamWriter( sFileHeader, false, encExport ) )
                {
                    for( int i = 0; i < pilstColumnsToBeExported.Count; i++ )
                    {
                        sbRow.Append( pilstColumnsToBeExported[i].sDisplayName );
                        if( i < pilstColumnsToBeExported.Count - 1 )
                            sbRow.Append( cExportLargeDataSets.SEPARATOR_COLUMN );
                    }
                    svwHeader.WriteLine( sbRow.ToString() );
                }
            }
            catch( Exception x )
            {
                // Only the message of the original exception is carried into the new exception.
                throw new ApplicationException( string.Format( "Failed to write export file header! {0}", x.Message ) );
            }
        }


        /// <summary>
        /// Exports a datatable to export file(s)
        /// </summary>
        /// <param name="pidtSource">Source data table to be exported</param>
        /// <param name="pilstColumnsToBeExported">Header columns</param>
        /// <param name="pirActRowNumFullProcess">Actual row number in the export process</param>
        /// <param name="poiRowsExported">Rows exported</param>
        private void exportCurrentData( DataTable pidtSource
                                      , List<cColumnInfo> pilstColumnsToBeExported
                                      , ref int pirActRowNumFullProcess 
                                      , ref int poiRowsExported )
        {
            // Counts only the rows of this table, whereas pirActRowNumFullProcess runs across all
            // chunks.
            poiRowsExported = 0;
            string sExportFileName;
            StreamWriter svwExporter = null;

            try
            {
                StringBuilder sbRow = new StringBuilder();
                List<string> lstValuesInRow = new List<string>();
                string sCellValue;

                foreach( DataRow drRow in pidtSource.Rows )
                {
                    lstValuesInRow.Clear();
                    // A new file starts at every multiple of the split size, and also at the first
                    // row of each call. A file already started in this export is opened in append
                    // mode, so a later chunk that belongs to the same file index continues that file.
                    if( pirActRowNumFullProcess % this.iFileSplitRowNum == 0 ||
                        svwExporter == null )
                    {
                        if( svwExporter != null )
                        {
                            svwExporter.Close();
                            svwExporter.Dispose();
                            svwExporter = null;
                        }

                        // With split 1000, overall row 2500 goes to index 2500/1000+1 = 3.
                        sExportFileName = this.getExportFileName( pirActRowNumFullProcess / this.iFileSplitRowNum + 1 );
                        svwExporter = new StreamWriter( sExportFileName, !this.hsetStartedFiles.Add( sExportFileName ), encExport );
                    }

                    foreach( cColumnInfo ciColumn in pilstColumnsToBeExported )
                    {
                        if( !drRow.IsNull( ciColumn.sDBName ) )
                        {
                            sCellValue = drRow[ciColumn.sDBName].ToString();
                            // Only string and char columns are cleaned. Other types are written
                            // with their ToString result unchanged.
                            if( ciColumn.tpeValueType == typeof( string ) ||
                                ciColumn.tpeValueType == typeof( char ) ) //string input
                            {
                                sCellValue = sCellValue.Replace( SEPARATOR_COLUMN, SEPARATOR_COLUMN_REPLACE );
                                // "\r\n" is replaced before "\n" so that a Windows line break
                                // becomes a single space. A lone "\r" is left as it is.
                                sCellValue = sCellValue.Replace( "\r\n", SEPARATOR_ROW_REPLACE ).Replace( "\n", SEPARATOR_ROW_REPLACE );
                            }
                        }
                        else //is null
                        {
                            sCellValue = string.Empty;
                        }
                        lstValuesInRow.Add( sCellValue );
                    }
                    sbRow.Length = 0;
                    for( int i = 0; i < lstValuesInRow.Count; i++ )
                    {
                        sbRow.Append( lstValuesInRow[i] );
                        if( i < lstValuesInRow.Count - 1 )
                            sbRow.Append( SEPARATOR_COLUMN );
                    }

                    svwExporter.WriteLine( sbRow.ToString() );
                    poiRowsExported++;
                    pirActRowNumFullProcess++;

                    // Progress runs from minimum 1 up to the row count, and the value is the
                    // number of rows written so far.
                    this.RaiseProgressEvent( 1, this.iAllRowNum, pirActRowNumFullProcess );
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if( svwExporter != null )
                {
                    svwExporter.Close();
                    svwExporter.Dispose();
                    svwExporter = null;
                }
            }
        }
    }
}
