/*
 * Base class for database procedure objects. The public Execute() clears earlier results, opens a
 * connection under the shared CDBManager._lock, wraps it in a GalvoTixDataContext and passes that
 * context to the subclass's protected Execute override. Any exception is stored in oEx instead of
 * escaping, so callers must check oEx after each call. Subclasses publish their outcome through
 * oDataTable, usually by wrapping one CResult in a one-row table with createResultDataTable, which
 * relies on the reflection-based LINQToDataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Reflection;

namespace TorveDex
{
    public abstract class CProcedureBase
    {
        /// <summary>
        /// Holds the last run's result table; stays null when the run failed before a subclass set
        /// it.
        /// </summary>
        private DataTable _oDataTable = null;
        /// <summary>
        /// Holds the exception from the last run, or null when the run succeeded.
        /// </summary>
        private Exception _oEx = null;

        public DataTable oDataTable
        {
            get { return _oDataTable; }
            set { _oDataTable = value; }
        }
        public Exception oEx
        {
            get { return _oEx; }
            set { _oEx = value; }
        }

        protected abstract void Execute(GalvoTixDataContext oDC);

        public void Execute()
        {
            GalvoTixDataContext oDC = null;
            try
            {
                // Every run through this base holds the same lock object, so runs are serialized
                // against any other code that locks CDBManager._lock.
                lock (CDBManager._lock)
                {
                    // Stale results from an earlier call on the same instance are cleared, so a
                    // failed run never leaves the previous table or error visible.
                    oDataTable = null;
                    oEx = null;
                    System.Data.IDbConnection oConnection = CDBManager.getConnection();
                    if (oConnection == null)
                    {
                        throw new Exception("Failed to connect to database (getConnection() returns null)!");
                    }
                    oDC = new GalvoTixDataContext(oConnection);

                    //--Call Procedure body: --//
                    Execute(oDC);
                }
            }
            catch (Exception ex)
            {
                // The exception is stored rather than rethrown, and any transaction scope opened
                // by the subclass has already been disposed without Complete, so its work rolls
                // back.
                oEx = ex;
            }
            finally
            {
                // The context is disposed whether the body succeeded or threw.
                if (oDC != null)
                {
                    oDC.Dispose();
                    oDC = null;
                }
            }
        }

        /// <summary>
        /// Builds a one-element sequence so the generic table builder produces exactly one row,
        /// with a column for each public property of CResult&lt;T&gt;.
        /// </summary>
        protected void createResultDataTable<T>(CResult<T> oResult)
        {
            List<CResult<T>> varList = new List<CResult<T>>() { oResult };
            IEnumerable<CResult<T>> varList1 = from r in varList select r;
            oDataTable = LINQToDataTable<CResult<T>>(varList1);
        }

        /// <summary>
        /// Runs the SQL that the context generates for a LINQ query and loads it into a table named
        /// "sd". The cast below throws InvalidCastException unless the command is a SqlCommand.
        /// </summary>
        protected DataTable ToDataTable(DataContext ctx, object query)
        {
            if (query == null)
            {
                throw new ArgumentNullException("query");
            }
            IDbCommand cmd = ctx.GetCommand(query as IQueryable);
            SqlDataAdapter da = new SqlDataAdapter();
            da.SelectCommand = (SqlCommand)cmd;
            DataTable dt = new DataTable("sd");
            try
            {
                cmd.Connection.Open();
                // FillSchema runs before Fill so the column types and keys come from the database
                // source.
                da.FillSchema(dt, SchemaType.Source);
                da.Fill(dt);
            }
            finally
            {
                // The connection is closed even when filling fails.
                cmd.Connection.Close();
            }
            return dt;
        }

        /// <summary>
        /// Turns a sequence into a DataTable. Columns come from the public properties of the first
        /// element's runtime type. A null sequence and an empty one both give a table with no
        /// columns and no rows.
        /// </summary>
        protected DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable();

            // column names 
            PropertyInfo[] oProps = null;

            if (varlist == null) return dtReturn;

            foreach (T rec in varlist)
            {
                // Use reflection to get property names, to create table, Only first time, others 
                //will follow 
                if (oProps == null)
                {
                    oProps = rec.GetType().GetProperties();
                    foreach (PropertyInfo pi in oProps)
                    {
                        Type colType = pi.PropertyType;

                        if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition()
                        == typeof(Nullable<>)))
                        {
                            // Nullable<T> is unwrapped to T because DataColumn does not accept
                            // nullable types; for example a long? property becomes a long column.
                            colType = colType.GetGenericArguments()[0];
                        }
                        dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                    }
                }

                DataRow dr = dtReturn.NewRow();
                foreach (PropertyInfo pi in oProps)
                {
                    // Null property values are stored as DBNull.Value, which is how a DataRow
                    // marks a missing value.
                    dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue
                    (rec, null);
                }
                dtReturn.Rows.Add(dr);
            }
            return dtReturn;
        }


    }
}
