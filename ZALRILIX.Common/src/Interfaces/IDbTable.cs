using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using ZALRILIX.Common.Enums;

namespace ZALRILIX.Common.Interfaces
{
    /// <summary>
    /// Wraps a DbDataAdapter together with a DataTable, a DataView and a BindingSource for Windows
    /// Forms binding.
    /// </summary>
    public interface IDbTable
    {
        DbDataAdapter DataAdapter { get; }
        BindingSource BindSource { get; }
        DataTable Table { get; }
        DataView CurrentView { get; }

        IConnManager ConnectionManager { get; }
        DbSource DbType { get; }

        DbCommand NewCommand { get; }
        DbCommand SelectCommand { get; set; }   // the SQL command to get the table or other data from database
        DbCommand InsertCommand { get; set; }
        DbCommand UpdateCommand { get; set; }
        DbCommand DeleteCommand { get; set; }

        string SelectStr { get; set; }			// SQL text version of commands
        string InsertStr { get; set; }
        string UpdateStr { get; set; }
        string DeleteStr { get; set; }

        /// <summary>
        /// Filling and updating report success as a bool.
        /// </summary>
        bool FillTable();
        /// <summary>
        /// This overload takes the sort column by name as a string.
        /// </summary>
        bool FillTable(DataSortMode sortMode, string sortColName);
        bool SeekToRecord(object value);
        bool UpdateTable();
    } // interface IDbTable
} // namespace ZALRILIX.Common.Interfaces
