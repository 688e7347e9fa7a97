using System;
using System.Data;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using TorveDex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs a test body against a fresh copy of the built AppDbCE.sdf. The body runs on a thread
    /// of its own, because TorveDex keeps one connection per thread.
    /// </summary>
    public static class Db
    {
        public static void Run(Action pBody)
        {
            string sPath = Path.Combine(Path.GetTempPath(), "DataTests_" + Guid.NewGuid().ToString("N") + ".sdf");
            File.Copy(Path.Combine(TestHost.BinDir, "AppDbCE.sdf"), sPath);
            CDBManager.sConnectionString = "Data Source=" + sPath;
            Exception oError = null;
            Thread oThread = new Thread(() =>
            {
                try { pBody(); }
                catch (Exception ex) { oError = ex; }
                finally { CDBManager.getConnection().Close(); }
            });
            oThread.Start();
            oThread.Join();
            foreach (string s in new[] { "", "-wal", "-shm" }) File.Delete(sPath + s);
            if (oError != null) ExceptionDispatchInfo.Capture(oError).Throw();
        }

        public static DataTable Table(string psSql)
        {
            DataTable dt;
            Exception ex;
            Assert.True(CDBManager.ExecSQLCommandToDataTable(psSql, out dt, out ex), psSql + ": " + ex);
            return dt;
        }

        public static object Scalar(string psSql)
        {
            object o;
            Exception ex;
            Assert.True(CDBManager.ExecSQLCommandToScalar(psSql, out o, out ex), psSql + ": " + ex);
            return o;
        }

        /// <summary>Runs a procedure, fails on its error and gives its result row.</summary>
        public static DataRow Exec(CProcedureBase pProc)
        {
            pProc.Execute();
            Assert.Null(pProc.oEx);
            Assert.Single(pProc.oDataTable.Rows);
            return pProc.oDataTable.Rows[0];
        }
    }
}
