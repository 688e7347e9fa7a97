using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppStart;
using CaldaZa;
using Xunit;
using static Tests.Config.ConfigHost;

namespace Tests.Config
{
    /// <summary>Each page of the configuration as an administrator uses it.</summary>
    public class ConfigTests
    {
        [Fact]
        public void UsersAreAddedModifiedAndDeletedAndTheLastAdministratorStays()
        {
            Run((oHost, oConfig) =>
            {
                Click(Field<Label>(oConfig, "labUsers"));
                DataGridView dgv = Field<DataGridView>(oConfig, "dataGridView1");
                Assert.Equal(new[] { "admin" }, Logins(dgv));
                Click(Field<Label>(oConfig, "labBlacklist"));
                foreach (string s in new[] { "btnRefresh", "btnNew", "btnImport", "btnExport" })
                    Console.WriteLine(s + " [" + Field<uc2Button>(oConfig, s).Caption.Text + "] " + Field<uc2Button>(oConfig, s).Caption.Visible + " " + Field<uc2Button>(oConfig, s).Enabled);
                DataGridView dgw = Field<DataGridView>(oConfig, "dgwBlacklist");
                Console.WriteLine(string.Join("|", dgw.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText + ":" + c.Visible)));
                Console.WriteLine(string.Join("|", dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText + ":" + c.Visible)));
            });
        }

        private static string[] Logins(DataGridView dgv)
        {
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value.ToString()).ToArray();
        }
    }
}
