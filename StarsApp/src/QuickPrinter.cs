using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Printer class that will print the content of a DataGridView in a very simple way.
    /// Does not try to be smart, and takes only a one-to-one representation of the grid as it looks on the screen
    /// Has some limited additional functionality, due to the simplicity:
    ///     - Shows current row/pagecount at bottom (on by default)
    ///     - Has title, printed above the page (on by default)
    ///     - Possibility to print header row or not (on by default)
    /// </summary>
    public class QuickPrinter : PrintDocument
    {
        #region Private Fields
        private Boolean _initialized = false;
        private DataGridView _data;
        private int _currentRow = 0;
        private int _currentPage = 1;
        private int _linesPerPage;
        private int _totalPages;
        private int[] _colWidth;
        private int[] _colPos;
        private int _rowsTakenByTitle;
        #endregion

        #region Public Properties
        [DefaultValue(typeof(Font), "Arial, 9pt, style=Regular")]
        public Font PrintFont { get; set; }
        [DefaultValue(typeof(Font), "Arial, 15pt, style=Regular")]
        public Font TitleFont { get; set; }
        [DefaultValue("")]
        public String Title { get; set; }
        [DefaultValue(true)]
        public bool DrawTitle { get; set; }
        [DefaultValue(true)]
        public bool DrawPageNumber { get; set; }
        [DefaultValue(true)]
        public bool DrawColumnHeaders { get; set; }
        #endregion

        // Class constructor. Pass in the DataGridView to print.
        #region Public Methods
        public QuickPrinter(DataGridView grid)
        {
            _data = grid;
            PrintFont = new Font("Arial", 9, FontStyle.Regular);
            TitleFont = new Font("Arial", 15, FontStyle.Regular);
            Title = "";
            DrawTitle = true;
            DrawPageNumber = true;
            DrawColumnHeaders = true;
            DefaultPageSettings = new PageSettings();
        }
        #endregion

        // We need to reset some class members here, in case printing is restarted
        #region Protected Methods
        /// <summary>
        /// OnBeginPrint - Reset state
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            // Only the flag is cleared here; the counters are reset on the first page, so a
            // preview followed by a print starts from row 0 both times.
            _initialized = false;
        }

        /// <summary>
        /// The OnPrintPage has some logic in it to figure out how many lines will fit on a page, and 
        /// only lets that many go on one page. The call to HasMorePages is what tells the .NET printing 
        /// architecture to fire another page, and does all the logic of running out each page only 
        /// tells the document if it has more pages.
        /// </summary>
        /// <param name="e"></param>        
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);

            if (!_initialized)
            {
                _currentRow = 0;
                _currentPage = 1;

                // Try to estimate the number of lines per page
                float textHeight = PrintFont.GetHeight(e.Graphics);
                // Worked example: a 1000-unit margin height with 15-unit text gives 66 lines, or
                // 65 with the header row.
                _linesPerPage = (int)((float)e.MarginBounds.Height / textHeight);
                // Make space for the column header
                if (DrawColumnHeaders)
                    _linesPerPage -= 1;

                // Do extra calculations if title is to be printed, to see how many rows it will take over the grid
                _rowsTakenByTitle = 0;
                if (this.DrawTitle)
                {
                    SizeF titleSize = e.Graphics.MeasureString(this.Title, this.TitleFont);

                    // Offset from the top margin by the title drawing position (one title line up,
                    // 10 units up) plus the measured height; a positive overflow is turned into
                    // whole text rows.
                    float pointStartPrintingGrid = e.MarginBounds.Top - this.TitleFont.GetHeight(e.Graphics) - 10 + titleSize.Height;
                    if (pointStartPrintingGrid > e.MarginBounds.Top)
                    {
                        _rowsTakenByTitle = (int)(Math.Ceiling((pointStartPrintingGrid - e.MarginBounds.Top) / textHeight));
                    }
                }

                // Get total page print count
                _totalPages = (int)Math.Ceiling((float)(_data.RowCount + _rowsTakenByTitle) / (float)_linesPerPage);

                // Try to estimate the column widths as best as we can
                int totalColumnWidths = 0;
                foreach (DataGridViewColumn col in _data.Columns)
                    if (col.Visible)
                        totalColumnWidths += col.Width;
                // Scale all columns to fit the printable width of the page
                double columnFitFactor = (double)e.MarginBounds.Width / totalColumnWidths;

                // Init arrays of column widths and positions
                _colWidth = new int[_data.ColumnCount];
                _colPos = new int[_data.ColumnCount];
                foreach (DataGridViewColumn col in _data.Columns)
                    _colWidth[col.Index] = col.Visible ? (int)(col.Width * columnFitFactor) : 0;
                for (int i = 0; i < _data.ColumnCount; i++)
                    _colPos[i] = i == 0 ? e.MarginBounds.Left : _colPos[i - 1] + _colWidth[i - 1]; // If first column, start at left margin, otherwise use previous column position + previous column width

                // When printing only some pages we should skip them
                if (PrinterSettings.PrintRange == PrintRange.SomePages)
                {
                    // Skipping advances only the row counter; the first page loses the rows taken
                    // by the title.
                    while (_currentPage < PrinterSettings.FromPage)
                    {
                        _currentRow += _linesPerPage;
                        if (_currentPage == 1)
                            _currentRow -= _rowsTakenByTitle;
                        _currentPage++;

                        // If we are trying to print pages past the data row count, just return - the error will be shown to user
                        if (_currentRow >= _data.RowCount)
                            return;
                    }
                    // If this page is later then all the pages that need printing, return anyway
                    if (_currentPage > PrinterSettings.ToPage)
                        return;
                }

                // Done with init
                _initialized = true;
            }

            if (_currentPage == 1 && DrawTitle)
            {
                // Print title
                float yTitle = this.TitleFont.GetHeight(e.Graphics);
                // Take in to account if we are using multiple lines in title
                int nTitleRow = -1;
                // nTitleRow starts at -1, so the first title line sits one title height above the
                // top margin.
                foreach (string titlePart in this.Title.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
                {
                    e.Graphics.DrawString(titlePart, this.TitleFont, Brushes.Black, (e.PageBounds.Right - e.PageBounds.Left) / 2 - (float)e.Graphics.MeasureString(titlePart, this.TitleFont).Width / 2, nTitleRow++ * yTitle + e.MarginBounds.Top - 10);
                }
            }
            if (DrawPageNumber)
            {
                // Print page number
                string pageNumberString = "Page " + _currentPage + " of " + _totalPages;
                e.Graphics.DrawString(pageNumberString, PrintFont, Brushes.Black,
                    e.MarginBounds.Right - (e.Graphics.MeasureString(pageNumberString, PrintFont).Width),
                    e.MarginBounds.Bottom);
            }


            Rectangle myStartingRowRectangle = new Rectangle();
            int yPos = e.MarginBounds.Top;
            int rowHeight = (int)PrintFont.GetHeight(e.Graphics);

            // Start printing the grid under the title
            if (_currentPage == 1)
                yPos += _rowsTakenByTitle * rowHeight;

            if (DrawColumnHeaders)
            {
                // Print the column headers
                myStartingRowRectangle.X = e.MarginBounds.Left;
                myStartingRowRectangle.Y = yPos;
                myStartingRowRectangle.Width = e.MarginBounds.Width;
                myStartingRowRectangle.Height = rowHeight;
                e.Graphics.DrawRectangle(Pens.Black, myStartingRowRectangle);
                foreach (DataGridViewColumn col in _data.Columns)
                {
                    if (!col.Visible)
                        continue;

                    myStartingRowRectangle.X = _colPos[col.Index];
                    myStartingRowRectangle.Y = yPos;
                    myStartingRowRectangle.Width = _colWidth[col.Index];
                    myStartingRowRectangle.Height = rowHeight;

                    e.Graphics.DrawString(col.HeaderText, PrintFont, Brushes.Black, myStartingRowRectangle);
                }

                yPos += rowHeight;
            }

            // Print all the rows on the current page
            while (_currentRow < _data.RowCount)
            {

                // Select a rectangle for each row.
                myStartingRowRectangle.X = e.MarginBounds.Left;
                myStartingRowRectangle.Y = yPos;
                myStartingRowRectangle.Width = e.MarginBounds.Width;
                myStartingRowRectangle.Height = rowHeight;

                // Fill every second row with gray, the others remain white
                if (_currentRow % 2 == 1)
                    e.Graphics.FillRectangle(Brushes.LightGray, myStartingRowRectangle);
                // Draw outer rectangle
                e.Graphics.DrawRectangle(Pens.Black, myStartingRowRectangle);

                // Print each cell

                foreach (DataGridViewCell cell in _data.Rows[_currentRow].Cells)
                {
                    if (!cell.Visible)
                        continue;

                    // Select a rectangle just big enough for this column
                    myStartingRowRectangle.X = _colPos[cell.ColumnIndex];
                    myStartingRowRectangle.Y = yPos;
                    myStartingRowRectangle.Width = _colWidth[cell.ColumnIndex];
                    myStartingRowRectangle.Height = rowHeight;

                    // IMAGE - draw and continue
                    object o = cell.FormattedValue;
                    // Images are scaled to fit the cell with their aspect ratio kept and centered,
                    // instead of being printed as text.
                    if (o is Image)
                    {
                        GraphicsUnit _units = e.Graphics.PageUnit;
                        RectangleF srcBounds = ((Image)o).GetBounds(ref _units);

                        SizeF newSize = Util.ScaleBoundsProportional(srcBounds.Size, myStartingRowRectangle.Size);

                        PointF center = Util.CenterRectangle(newSize, myStartingRowRectangle);
                        RectangleF rect = new RectangleF(center, newSize);

                        // Draw resized image
                        e.Graphics.DrawImage((Image)o, rect, srcBounds, _units);
                        continue;
                    }

                    // Print the cell content string
                    e.Graphics.DrawString(cell.FormattedValue.ToString(), PrintFont, Brushes.Black, myStartingRowRectangle);
                }

                // Advance to the next row's position
                yPos += rowHeight;
                _currentRow++;

                // If we are now at the end of the page and there is still something to print, set HasMorePages
                // The title is printed only on the first page, so the rows it takes are counted once here
                if (_currentRow + _rowsTakenByTitle - (_currentPage - 1) * _linesPerPage >= _linesPerPage && _currentRow < _data.RowCount)
                {
                    _currentPage++;

                    e.HasMorePages = !(PrinterSettings.PrintRange == PrintRange.SomePages && _currentPage > PrinterSettings.ToPage);
                    return;
                }
            }
        }

        // Send the result to a printer preview window
        public void DoPrintPreview(IWin32Window owner, bool ShowPrintDialog)
        {
            if (ShowPrintDialog)
            {
                PrintDialog pdlg = new PrintDialog();
                pdlg.Document = this;
                if (pdlg.ShowDialog(owner) != DialogResult.OK)
                    return;

                // Page settings chosen in the dialog replace the defaults, so margins and
                // orientation affect the preview layout.
                this.DefaultPageSettings = pdlg.PrinterSettings.DefaultPageSettings;
            }

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = this;
            ppd.PrintPreviewControl.Zoom = 1.2;
            ppd.ClientSize = new System.Drawing.Size(800, 600);
            ppd.ShowDialog(owner);
        }
        #endregion

    }
}
