/*
 * Shows a read-only grid of the commission change log for one agent number. The public constructor
 * stores the number, and when the window is first shown a BackgroundWorker loads the log rows,
 * turns each into Date, User, Name and Action values, and binds the list to the grid. It then
 * hides the loading animation that covers the grid. Resizing the window keeps the Close button
 * placed by the panel's width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    public partial class AgentCommissionChangeHistoryWindow : Form
    {
        /// <summary>
        /// Set only by the public constructor and read on the worker thread by GetData as the
        /// adapter's query argument.
        /// </summary>
        private int _agentNo;

        private StarsDataGridView CommissionData;
        private PictureBox loadingAnimation;
        private Panel ButtonPanel;
        private Button buttonClose;
        private DataGridViewTextBoxColumn DateColumn;
        private DataGridViewTextBoxColumn UserColumn;
        private DataGridViewTextBoxColumn NameColumn;
        private DataGridViewTextBoxColumn ActionColumn;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Private, so callers must supply an agent number; the public constructor chains here so
        /// the controls exist before it runs.
        /// </summary>
        private AgentCommissionChangeHistoryWindow()
        {
            InitializeComponent();
            // Only the four designer columns show.
            CommissionData.AutoGenerateColumns = false;
        }

        public AgentCommissionChangeHistoryWindow(int AgentNo) : this()
        {
            _agentNo = AgentNo;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            var work = new BackgroundWorker();
            // This runs on a worker thread, so GetData must not touch controls. The completed
            // handler runs back on the UI thread.
            work.DoWork += (s, E) => { E.Result = GetData(); };
            work.RunWorkerCompleted += (s, E) =>
            {
                CommissionData.DataSource = E.Result;
                loadingAnimation.Hide();
            };
            // Until the completed handler runs, the grid has no data source and the animation
            // stays over it.
            work.RunWorkerAsync();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Runs on every resize, so the button's position follows the current width.
            buttonClose.CenterParentHorizontal();
        }

        private System.Collections.IList GetData()
        {
            using (var tableAdapter = new DataSets.AgentDetailTableAdapters.AGENT_COMMISSION_LogTableAdapter().NoTimeout())
            {
                // Property names must match the columns' DataPropertyName values. Name falls back
                // to Prev_NAME when NAME is null. ToList reads all rows before the adapter is
                // disposed.
                return tableAdapter.GetData(_agentNo)
                    .Select(entry => new
                    {
                        entry.Date,
                        User = entry.INIT,
                        Name = entry.NAME ?? entry.Prev_NAME,
                        Action = FormatActionText(entry)
                    }).ToList();
            }
        }

        /// <summary>
        /// What the entry did to the commission: no previous name means it was added, no name
        /// means it was removed, both mean it was changed.
        /// </summary>
        private static string FormatActionText(DataSets.AgentDetail.AGENT_COMMISSION_LogRow entry)
        {
            // NAME is tested first, so an entry with both NAME and Prev_NAME null reads "Removed".
            if (entry.IsNAMENull())
                return "Removed";
            // For example, NAME "X" with a null Prev_NAME gives "Added", while NAME "X" with
            // Prev_NAME "Y" gives "Changed".
            return entry.IsNull("Prev_NAME") ? "Added" : "Changed";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The animation is added first, so it covers the grid until hidden.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            loadingAnimation = new PictureBox();
            ButtonPanel = new Panel();
            buttonClose = new Button();
            CommissionData = new StarsDataGridView();
            DateColumn = new DataGridViewTextBoxColumn();
            UserColumn = new DataGridViewTextBoxColumn();
            NameColumn = new DataGridViewTextBoxColumn();
            ActionColumn = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(loadingAnimation)).BeginInit();
            ButtonPanel.SuspendLayout();
            ((ISupportInitialize)(CommissionData)).BeginInit();
            SuspendLayout();
            // 
            // loadingAnimation
            // 
            loadingAnimation.BackColor = Color.Transparent;
            loadingAnimation.Dock = DockStyle.Fill;
            loadingAnimation.Image = Properties.Resources.loading_animation;
            loadingAnimation.Location = new Point(0, 0);
            loadingAnimation.Name = "loadingAnimation";
            loadingAnimation.Size = new Size(682, 399);
            loadingAnimation.SizeMode = PictureBoxSizeMode.CenterImage;
            loadingAnimation.TabIndex = 5;
            loadingAnimation.TabStop = false;
            // 
            // ButtonPanel
            // 
            ButtonPanel.Controls.Add(buttonClose);
            ButtonPanel.Dock = DockStyle.Bottom;
            ButtonPanel.Location = new Point(0, 399);
            ButtonPanel.Name = "ButtonPanel";
            ButtonPanel.Size = new Size(682, 56);
            ButtonPanel.TabIndex = 6;
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Bottom;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new Point(298, 15);
            buttonClose.Margin = new Padding(4);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(100, 28);
            buttonClose.TabIndex = 2;
            buttonClose.Text = "&Close";
            buttonClose.UseVisualStyleBackColor = true;
            // 
            // CommissionData
            // 
            CommissionData.AllowUserToAddRows = false;
            CommissionData.AllowUserToDeleteRows = false;
            CommissionData.AllowUserToOrderColumns = true;
            CommissionData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.LightBlue;
            CommissionData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            CommissionData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            CommissionData.BackgroundColor = SystemColors.Window;
            CommissionData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            CommissionData.Columns.AddRange(new DataGridViewColumn[] { DateColumn, UserColumn, NameColumn, ActionColumn });
            CommissionData.Dock = DockStyle.Fill;
            CommissionData.Identifier = StarsDataGridViewIdentifiers.AgentCommissionChangeHistory;
            CommissionData.Location = new Point(0, 0);
            CommissionData.Margin = new Padding(4);
            CommissionData.MultiSelect = false;
            CommissionData.Name = "CommissionData";
            CommissionData.ReadOnly = true;
            CommissionData.RowHeadersVisible = false;
            CommissionData.RowTemplate.Height = 20;
            CommissionData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            CommissionData.Size = new Size(682, 455);
            CommissionData.TabIndex = 4;
            // 
            // DateColumn
            // 
            DateColumn.DataPropertyName = "Date";
            dataGridViewCellStyle2.Format = "g";
            DateColumn.DefaultCellStyle = dataGridViewCellStyle2;
            DateColumn.FillWeight = 50F;
            DateColumn.HeaderText = "Date";
            DateColumn.Name = "DateColumn";
            DateColumn.ReadOnly = true;
            // 
            // UserColumn
            // 
            UserColumn.DataPropertyName = "User";
            UserColumn.FillWeight = 25F;
            UserColumn.HeaderText = "User";
            UserColumn.Name = "UserColumn";
            UserColumn.ReadOnly = true;
            // 
            // NameColumn
            // 
            NameColumn.DataPropertyName = "Name";
            NameColumn.FillWeight = 50F;
            NameColumn.HeaderText = "Name";
            NameColumn.Name = "NameColumn";
            NameColumn.ReadOnly = true;
            // 
            // ActionColumn
            // 
            ActionColumn.DataPropertyName = "Action";
            ActionColumn.FillWeight = 150F;
            ActionColumn.HeaderText = "Action";
            ActionColumn.Name = "ActionColumn";
            ActionColumn.ReadOnly = true;
            // 
            // AgentCommissionChangeHistoryWindow
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonClose;
            ClientSize = new Size(682, 455);
            Controls.Add(loadingAnimation);
            Controls.Add(ButtonPanel);
            Controls.Add(CommissionData);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AgentCommissionChangeHistoryWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Commission Change History";
            ((ISupportInitialize)(loadingAnimation)).EndInit();
            ButtonPanel.ResumeLayout(false);
            ((ISupportInitialize)(CommissionData)).EndInit();
            ResumeLayout(false);
        }
    }
}
