using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    internal partial class StarsForm
    {
        private IContainer components = null;
        private MenuStrip mainMenuStrip;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private TabControl menuTabControl;
        private TabPage mainTabPage;
        private TabPage reportsTabPage;
        private TreeView mainTreeView;
        private TreeView reportsTreeView;
        private Splitter menuSplitter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            mainMenuStrip = new MenuStrip();
            statusStrip = new StatusStrip();
            statusLabel = new ToolStripStatusLabel();
            menuTabControl = new TabControl();
            mainTabPage = new TabPage();
            reportsTabPage = new TabPage();
            mainTreeView = new TreeView();
            reportsTreeView = new TreeView();
            menuSplitter = new Splitter();
            statusStrip.SuspendLayout();
            menuTabControl.SuspendLayout();
            mainTabPage.SuspendLayout();
            reportsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            mainMenuStrip.Location = new Point(0, 0);
            mainMenuStrip.Name = "mainMenuStrip";
            mainMenuStrip.Size = new Size(1024, 24);
            mainMenuStrip.TabIndex = 0;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { statusLabel });
            statusStrip.Location = new Point(0, 746);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(1024, 22);
            statusStrip.TabIndex = 1;
            // 
            // statusLabel
            // 
            statusLabel.Name = "statusLabel";
            statusLabel.Spring = true;
            statusLabel.Text = "Signing in...";
            statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // menuTabControl
            // 
            menuTabControl.Controls.Add(mainTabPage);
            menuTabControl.Controls.Add(reportsTabPage);
            menuTabControl.Dock = DockStyle.Left;
            menuTabControl.Location = new Point(0, 24);
            menuTabControl.Name = "menuTabControl";
            menuTabControl.SelectedIndex = 0;
            menuTabControl.Size = new Size(240, 722);
            menuTabControl.TabIndex = 2;
            // 
            // mainTabPage
            // 
            mainTabPage.Controls.Add(mainTreeView);
            mainTabPage.Name = "mainTabPage";
            mainTabPage.Text = "Main";
            // 
            // reportsTabPage
            // 
            reportsTabPage.Controls.Add(reportsTreeView);
            reportsTabPage.Name = "reportsTabPage";
            reportsTabPage.Text = "Reports";
            // 
            // mainTreeView
            // 
            mainTreeView.Dock = DockStyle.Fill;
            mainTreeView.HideSelection = false;
            mainTreeView.Name = "mainTreeView";
            mainTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(MenuTreeView_NodeMouseDoubleClick);
            mainTreeView.KeyDown += new KeyEventHandler(MenuTreeView_KeyDown);
            // 
            // reportsTreeView
            // 
            reportsTreeView.Dock = DockStyle.Fill;
            reportsTreeView.HideSelection = false;
            reportsTreeView.Name = "reportsTreeView";
            reportsTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(MenuTreeView_NodeMouseDoubleClick);
            reportsTreeView.KeyDown += new KeyEventHandler(MenuTreeView_KeyDown);
            // 
            // menuSplitter
            // 
            menuSplitter.Location = new Point(240, 24);
            menuSplitter.Name = "menuSplitter";
            menuSplitter.Size = new Size(4, 722);
            menuSplitter.TabStop = false;
            // 
            // StarsForm
            // 
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(menuSplitter);
            this.Controls.Add(menuTabControl);
            this.Controls.Add(statusStrip);
            this.Controls.Add(mainMenuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = mainMenuStrip;
            this.Name = "StarsForm";
            this.Text = "Stars";
            this.WindowState = FormWindowState.Maximized;
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            reportsTabPage.ResumeLayout(false);
            mainTabPage.ResumeLayout(false);
            menuTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
