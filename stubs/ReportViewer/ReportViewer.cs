// Stands in for Microsoft.Reporting.WinForms.ReportViewer: instead of the rendered report it
// shows the report's name and parameters and one grid per data source it was handed.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly Panel pages = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

        public ReportViewer()
        {
            Controls.Add(pages);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        /// <summary>
        /// These toolbar and zoom settings are only stored, since this viewer has no toolbar or
        /// zoom. The real ReportViewer shows or hides those buttons and scales the page by ZoomMode
        /// and ZoomPercent.
        /// </summary>
        public bool ShowBackButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool DocumentMapCollapsed { get; set; }
        public ZoomMode ZoomMode { get; set; }
        public int ZoomPercent { get; set; } = 100;

        public event RenderingCompleteEventHandler RenderingComplete;

        /// <summary>
        /// Shows the data sources as they are now, then raises RenderingComplete (later, on the UI
        /// thread, once the control has a window, as the real viewer does).
        /// </summary>
        public void RefreshReport()
        {
            pages.Controls.Clear();
            foreach (var source in LocalReport.DataSources.Reverse())
            {
                var grid = new DataGridView
                {
                    Name = source.Name, Dock = DockStyle.Top, Height = 200, ReadOnly = true,
                    AllowUserToAddRows = false, BindingContext = new BindingContext(),
                    DataSource = source.Value is IList || source.Value is IListSource || !(source.Value is IEnumerable e)
                        ? source.Value : e.Cast<object>().ToList()
                };
                pages.Controls.Add(grid);
                pages.Controls.Add(new Label { Text = source.Name, Dock = DockStyle.Top, Font = new Font(Font, FontStyle.Bold) });
            }
            pages.Controls.Add(new Label { Text = Title(), Dock = DockStyle.Top, AutoSize = true });

            var args = new RenderingCompleteEventArgs();
            if (IsHandleCreated)
                BeginInvoke((Action)(() => RenderingComplete?.Invoke(this, args)));
            else
                RenderingComplete?.Invoke(this, args);
        }

        private string Title()
        {
            return LocalReport.ReportEmbeddedResource + Environment.NewLine + string.Join(Environment.NewLine,
                LocalReport.Parameters.Values.Select(p => p.Name + " = " + string.Join(", ", p.Values.Cast<string>())));
        }

        /// <summary>
        /// Prints what the viewer shows: the title, then each grid as lines of tab-separated cells.
        /// </summary>
        public DialogResult PrintDialog()
        {
            var lines = Title().Split(new[] { Environment.NewLine }, StringSplitOptions.None).ToList();
            foreach (var grid in pages.Controls.OfType<DataGridView>().Reverse())
            {
                lines.Add("");
                lines.Add(grid.Name);
                lines.Add(string.Join("\t", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)));
                lines.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("\t", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))));
            }

            using (var document = new PrintDocument())
            using (var dialog = new System.Windows.Forms.PrintDialog { Document = document, UseEXDialog = true })
            {
                var result = dialog.ShowDialog(this);
                if (result != DialogResult.OK)
                    return result;
                int next = 0;
                document.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top, height = Font.GetHeight(e.Graphics);
                    for (; next < lines.Count && y + height <= e.MarginBounds.Bottom; next++, y += height)
                        e.Graphics.DrawString(lines[next], Font, Brushes.Black, e.MarginBounds.Left, y);
                    e.HasMorePages = next < lines.Count;
                };
                document.Print();
                return result;
            }
        }
    }
}
