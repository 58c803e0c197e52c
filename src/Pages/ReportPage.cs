/*
 * Builds the report on screen from a ReportData made from the unit. Pressing the button or calling
 * MakeReport clears the panel. It then adds labels, read-only grids and pictures top-down in the
 * order of the report's parts. Each row list goes to its own grid, and each picture is loaded from
 * the local file behind its URI.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AirCon.Data;
using AirCon.Reports;

namespace AirCon.Pages
{
    /// <summary>
    /// The report of the current unit, shown plainly: the header, the short sheet with the unit's
    /// picture, the detailed sheet, the material list and the dimensioned drawing, in the
    /// program's language.
    /// </summary>
    public class ReportPage : UserControl
    {
        /// <summary>
        /// Null until Data is set; MakeReport then shows only the hint to calculate first.
        /// </summary>
        private AirDimData data;
        private Button buttonReport;
        private FlowLayoutPanel reportPanel;

        public ReportPage()
        {
            buttonReport = new Button { Text = "Skapa rapport", Dock = DockStyle.Top, Height = 30, Name = "buttonReport" };
            buttonReport.Click += (s, e) => MakeReport();
            reportPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, Name = "reportPanel" };
            // The fill panel is added before the top-docked button because docking takes the
            // last-added control first. The button gets its strip and the panel fills the rest; in
            // the other order the panel would lie under the button.
            Controls.Add(reportPanel);
            Controls.Add(buttonReport);
        }

        public AirDimData Data
        {
            get { return data; }
            set
            {
                data = value;
                // A report of the previous unit would otherwise stay shown for the new one.
                reportPanel.Controls.Clear();
            }
        }

        /// <summary>
        /// The report of the unit as it was last calculated; null when it is not calculated.
        /// </summary>
        public ReportData MakeReport()
        {
            // Clearing first keeps repeated presses from stacking one report under another.
            reportPanel.Controls.Clear();
            if (data == null || !data.Calculated)
            {
                AddText(Language._("Beräkna valt aggregat innan rapporten skapas"), false);
                return null;
            }
            // Only the first header entry is shown.
            ReportData report = new ReportData(data.AirUnit) { SelectedLanguage = Language.CurrentLanguage, ShowDrawing = true };
            ReportHeaderData header = report.HeaderData[0];
            AddText(header.Caption, true);
            AddText(header.ProjectLabel + ": " + header.ProjectId + "    " + header.AggIdLabel + ": " + header.AggId + "    " + header.DateLabel + ": " + DateTime.Today.ToShortDateString(), false);
            AddText(header.ProductCode, false);
            // AddText returns the label so the certification line can take the header's colour
            // name.
            AddText(header.Certification, true).ForeColor = Color.FromName(header.CertificationTextColor);
            AddList(report.BaseData);
            AddList(report.BaseDataSound);
            AddImages(report.ReportImageData());
            AddList(report.ModulaData);
            AddList(report.ModulaSoundData());
            AddList(report.MaterialData);
            AddImages(report.ReportDrawingData());
            return report;
        }

        private Label AddText(string text, bool bold)
        {
            var label = new Label { Text = text, AutoSize = true, Margin = new Padding(6) };
            if (bold) label.Font = new Font(Font, FontStyle.Bold);
            reportPanel.Controls.Add(label);
            return label;
        }

        private void AddList(IList rows)
        {
            // An empty section gets no grid at all, not even an empty frame.
            if (rows.Count == 0) return;
            // Each row gets 23 pixels plus 4 for the border, e.g. 5 rows give 119 pixels. The
            // width is never below 600.
            var grid = new DataGridView
            {
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                ColumnHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                Width = Math.Max(reportPanel.ClientSize.Width - 30, 600),
                Height = rows.Count * 23 + 4,
            };
            // The rows carry HTML tags for a formatted report; here they are left out.
            grid.CellFormatting += (s, e) => { if (e.Value is string) e.Value = Regex.Replace((string)e.Value, "<[^>]*>", ""); };
            reportPanel.Controls.Add(grid);
            // The grid's window is made before the grid is bound: made later, it is bound again.
            IntPtr handle = grid.Handle;
            grid.DataSource = rows;
            grid.AutoResizeColumns();
        }

        private void AddImages(IList images)
        {
            foreach (ReportImages image in images)
            {
                // An empty URI means the image had nothing to draw, as ViewControl returns ""
                // without a model, so no picture box is added.
                if (image.DrawingUri == "") continue;
                reportPanel.Controls.Add(new PictureBox
                {
                    Image = Image.FromFile(new Uri(image.DrawingUri).LocalPath),
                    SizeMode = PictureBoxSizeMode.Zoom,
                    Size = new Size(620, 360),
                    BorderStyle = BorderStyle.FixedSingle,
                });
            }
        }
    }
}
