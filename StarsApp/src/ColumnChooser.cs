/*
 * Tool window listing a DataGridView's columns as checkboxes ordered by display index, each bound
 * to its column's header text and visibility, so ticking one shows or hides the column at once.
 * The window's visibility follows the grid: it hides when the grid hides, reappears only if it was
 * open, and disposes itself with the grid. Closing only hides it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class ColumnChooser : Form
    {
        private readonly DataGridView _dataGrid;
        bool _originalVisibility;

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flowPanel;

        private ColumnChooser()
        {
            InitializeComponent();
            flowPanel.SizeChanged += flowPanel_SizeChanged;
        }

        private void flowPanel_SizeChanged(object sender, EventArgs e)
        {
            flowPanel.SuspendLayout();
            int contentHeight = flowPanel.Controls.Cast<Control>().Sum(control => control.Height);
            // When the stacked checkbox heights exceed the panel height less its vertical margin,
            // 20 pixels are reserved for the vertical scrollbar so checkboxes don't run beneath
            // it.
            var vertScrollWidth = contentHeight > flowPanel.Height - flowPanel.Margin.Vertical ? 20 : 0;
            foreach (var cb in flowPanel.Controls.OfType<CheckBox>())
                cb.Width = flowPanel.Width - flowPanel.Padding.Horizontal - vertScrollWidth;
            flowPanel.ResumeLayout();
        }

        public ColumnChooser(DataGridView dgv) : this()
        {
            _dataGrid = dgv;
            _dataGrid.VisibleChanged += dataGrid_VisibleChanged;
            _dataGrid.Disposed += dataGrid_Disposed;
            ResetColumnList();
        }

        private void dataGrid_Disposed(object sender, EventArgs e)
        {
            _originalVisibility = false;
            Visible = false;
            Dispose();
        }

        private void dataGrid_VisibleChanged(object sender, EventArgs e)
        {
            // Setting Visible runs OnVisibleChanged, which overwrites _originalVisibility; saving
            // and restoring it keeps the user's open state, so after the grid is hidden and shown
            // again the chooser reopens only if it was open before.
            bool wasOpen = _originalVisibility;
            Visible = _originalVisibility && _dataGrid.Visible;
            _originalVisibility = wasOpen;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            _originalVisibility = Visible;
            base.OnVisibleChanged(e);
        }

        public void ResetColumnList()
        {
            flowPanel.SuspendLayout();
            flowPanel.Controls.Clear();
            foreach (var col in _dataGrid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                var cb = new CheckBox {Margin = new Padding(0), AutoEllipsis = true};
                cb.DataBindings.Add("Text", col, "HeaderText");
                // OnPropertyChanged writes each tick to the column's Visible immediately instead
                // of waiting for the checkbox to lose focus.
                cb.DataBindings.Add("Checked", col, "Visible", true, DataSourceUpdateMode.OnPropertyChanged);
                cb.Width = flowPanel.Width - flowPanel.Padding.Horizontal;
                flowPanel.Controls.Add(cb);
            }
            flowPanel.ResumeLayout();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The close is cancelled, so the form survives and can be shown again.
            e.Cancel = true;
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowPanel
            // 
            this.flowPanel.AutoScroll = true;
            this.flowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanel.Location = new System.Drawing.Point(0, 0);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new System.Drawing.Size(157, 216);
            this.flowPanel.TabIndex = 0;
            this.flowPanel.WrapContents = false;
            // 
            // ColumnChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(157, 216);
            this.Controls.Add(this.flowPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumnChooser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Columns";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
    }
}
