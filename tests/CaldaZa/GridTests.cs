using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CaldaZa;
using Xunit;

namespace Tests.CaldaZa
{
    /// <summary>The screens' grids, in a window on the display.</summary>
    public class GridTests
    {
        [Fact]
        public void AGridWithABigFontShowsTheTextOfEveryRow()
        {
            Host.Run(() =>
            {
                using (Form oForm = new Form { ClientSize = new Size(400, 300) })
                {
                    // As the designers set up the lane viewer's parking list and the reports.
                    ucLetUgoDataGridView dgv = new ucLetUgoDataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, ColumnHeadersVisible = false, AllowUserToAddRows = false };
                    dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                    dgv.RowsDefaultCellStyle = new DataGridViewCellStyle { Font = new Font("Microsoft Sans Serif", 20F), Padding = new Padding(0, 4, 0, 4),
                        BackColor = Color.White, ForeColor = Color.Black, SelectionBackColor = Color.White, SelectionForeColor = Color.Black };
                    oForm.Controls.Add(dgv);
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Plate");
                    dt.Rows.Add("ABC123");
                    dgv.DataSource = dt;
                    oForm.Show();
                    // A row added to the bound table later, as the system log adds its lines.
                    dt.Rows.Add("XYZ789");
                    Application.DoEvents();

                    Assert.Equal(2, dgv.Rows.Count);
                    using (Bitmap bmp = new Bitmap(dgv.Width, dgv.Height))
                    {
                        dgv.DrawToBitmap(bmp, new Rectangle(Point.Empty, dgv.Size));
                        foreach (DataGridViewRow oRow in dgv.Rows)
                        {
                            // The dark pixels inside the row's borders are its text.
                            Rectangle rc = dgv.GetRowDisplayRectangle(oRow.Index, false);
                            rc.Inflate(-2, -2);
                            int iDark = 0;
                            for (int x = rc.Left; x < rc.Right; x++)
                                for (int y = rc.Top; y < rc.Bottom; y++)
                                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) iDark++;
                            Assert.True(iDark > 100, "row " + oRow.Index + " (" + oRow.Height + " px) shows no text");
                        }
                    }
                }
            });
        }
    }
}
