using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CaldaZa;
using Xunit;

namespace Tests.CaldaZa
{
    /// <summary>The columns and column headers of the screens' grids, in a window on the display.</summary>
    public class GridColumnTests
    {
        private static DataTable Permissions()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("per_ID");
            dt.Columns.Add("per_Plate");
            dt.Rows.Add("1", "ABC123");
            return dt;
        }

        [Fact]
        public void NewDataKeepsTheColumnsHiddenAndRelabelled()
        {
            Host.Run(() =>
            {
                using (Form oForm = new Form { ClientSize = new Size(400, 300) })
                {
                    // As the permission list: the columns are set up once, the data is loaded again on each search.
                    ucLetUgoDataGridView dgv = new ucLetUgoDataGridView { Dock = DockStyle.Fill };
                    oForm.Controls.Add(dgv);
                    dgv.DataSource = Permissions();
                    dgv.Columns["per_ID"].Visible = false;
                    dgv.Columns["per_Plate"].HeaderText = "Plate";
                    oForm.Show();
                    dgv.DataSource = Permissions();
                    Application.DoEvents();

                    Assert.False(dgv.Columns["per_ID"].Visible);
                    Assert.Equal("Plate", dgv.Columns["per_Plate"].HeaderText);
                }
            });
        }

        [Fact]
        public void AColumnHeaderWithABigFontShowsItsText()
        {
            Host.Run(() =>
            {
                using (Form oForm = new Form { ClientSize = new Size(400, 300) })
                {
                    // As the designers set up the headers of the permission list and the reports.
                    ucLetUgoDataGridView dgv = new ucLetUgoDataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, EnableHeadersVisualStyles = false,
                        ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None };
                    dgv.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle { Font = new Font("Century Gothic", 15F), Padding = new Padding(0, 6, 0, 6),
                        BackColor = Color.White, ForeColor = Color.Black, Alignment = DataGridViewContentAlignment.MiddleLeft };
                    dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                    oForm.Controls.Add(dgv);
                    dgv.DataSource = Permissions();
                    dgv.Columns["per_Plate"].HeaderText = "Plate";
                    oForm.Show();
                    Application.DoEvents();

                    using (Bitmap bmp = new Bitmap(dgv.Width, dgv.Height))
                    {
                        dgv.DrawToBitmap(bmp, new Rectangle(Point.Empty, dgv.Size));
                        // The dark pixels inside the header's borders are its text.
                        Rectangle rc = dgv.GetCellDisplayRectangle(dgv.Columns["per_Plate"].Index, -1, false);
                        rc.Inflate(-2, -2);
                        int iDark = 0;
                        for (int x = rc.Left; x < rc.Right; x++)
                            for (int y = rc.Top; y < rc.Bottom; y++)
                                if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) iDark++;
                        Assert.True(iDark > 100, "the header (" + dgv.ColumnHeadersHeight + " px) shows no text");
                    }
                }
            });
        }
    }
}
