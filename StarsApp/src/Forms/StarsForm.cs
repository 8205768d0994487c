using System;
using System.Windows.Forms;
using SelnoVel.Stars.Services.Client;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// The MDI main window: signs in through the StartupScreen, then shows the main and reports
    /// menu trees, whose nodes open their windows through MenuActionHandler.
    /// </summary>
    internal partial class StarsForm : Form, IExtensibleUx, IMainForm, IMainMenu
    {
        private readonly LoginManager _loginManager = new LoginManager();
        private readonly StandardUx _standardUx;
        private readonly bool _allowVersionMismatch;
        private readonly bool _noUpdateCheck;
        private bool _signedIn;

        public StarsForm(bool allowVersionMismatch, bool noUpdateCheck)
        {
            InitializeComponent();
            Icon = Properties.Resources.mainicon;
            _allowVersionMismatch = allowVersionMismatch;
            _noUpdateCheck = noUpdateCheck;
            _standardUx = new StandardUx(this);
            // Before sign-in has finished, a user lookup also raises RemoteLogout: only a signed-in
            // session ends here.
            _loginManager.RemoteLogout += (s, e) =>
            {
                if (_signedIn)
                    BeginInvoke(new Action(() =>
                    {
                        _signedIn = false;
                        MessageBox.Show(this, "Your Stars session has ended. Please start Stars again to sign back in.", "Signed Out", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }));
            };
            Globals.MainForm = this;
            Globals.StatusText = statusLabel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            using (var startupScreen = new StartupScreen(_loginManager, _allowVersionMismatch, _noUpdateCheck))
            {
                if (startupScreen.ShowDialog(this) != DialogResult.OK)
                {
                    Close();
                    return;
                }
            }
            _signedIn = true;
            _loginManager.StartupFinished();
            LoadMenus();
            ShowMdiForm(new InternalNotificationsWindow());
            BootstrapSynchronizationProviders();
            Globals.SetStatus("Ready");
        }

        /// <summary>New child windows open maximized when the active one is maximized.</summary>
        public bool ChildFormShouldOpenMaximized => ActiveMdiChild?.WindowState == FormWindowState.Maximized;

        public UserInfo GetUserInfo() => _loginManager.GetUserInfo();

        public ApiClient GetApiClient() => _loginManager.GetApiClient();

        public Guid? GetSessionToken() => _loginManager.LocalSessionToken;

        /// <summary>
        /// Opens the signed-in organization's notification feed (the menu's NotificationFeed
        /// action). Its own method, so that where the feed's WPF host cannot load (Mono) only this
        /// action fails, not MenuActionHandler.DoMainMenu as a whole.
        /// </summary>
        internal void ShowNotificationFeed() => ShowMdiForm(new NotificationFeedWindowHost(_loginManager));

        /// <summary>Invoked on the UI thread as (LoginManager, company, key), returning true once a valid key is entered.</summary>
        public Delegate GetNewLicenseKeyDelegate => new Func<LoginManager, string, string, bool>((login, company, key) =>
        {
            using (var input = new LicenseKeyInput(login, company, key) { CurrentExpiry = Globals.Configuration?.Registration?.Expiration })
                return input.ShowDialog(this) == DialogResult.OK;
        });

        public void ReloadPermissions()
        {
            _loginManager.UserInfo?.Permissions.LoadPermissions();
            LoadMenus();
        }

        public bool HasPermission(Permissions permission) => _loginManager.UserInfo?.Permissions.HasPermission(permission) ?? false;

        /// <summary>Fills both menu trees from the MAIN and REPORT menu definitions; nodes the user may not see are left out.</summary>
        private void LoadMenus()
        {
            mainTreeView.Nodes.Clear();
            reportsTreeView.Nodes.Clear();
            XMLTreeNodeReader.PopulateFromString(Properties.Resources.MAIN, mainTreeView.Nodes);
            XMLTreeNodeReader.PopulateFromString(Properties.Resources.REPORT, reportsTreeView.Nodes);
            mainTreeView.ExpandAll();
            reportsTreeView.ExpandAll();
        }

        private void MenuTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) => RunMenuNode(e.Node);

        private void MenuTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && ((TreeView)sender).SelectedNode != null)
                RunMenuNode(((TreeView)sender).SelectedNode);
        }

        /// <summary>
        /// Sends the node's action to the menu handler of its tree. Returns the action sent, or null
        /// for a heading node that has none.
        /// </summary>
        internal string RunMenuNode(TreeNode node)
        {
            string action = (node?.Tag as MenuTreeTag)?.Action;
            if (string.IsNullOrEmpty(action))
                return null;
            RunMenuAction(action, node.TreeView == reportsTreeView);
            return action;
        }

        /// <summary>The menu handlers' entry for the tree and the automation bridge.</summary>
        internal void RunMenuAction(string action, bool reportsMenu) => DoMenuAction(action, reportsMenu);

        /// <summary>True once sign-in, and the licence check behind it, has finished.</summary>
        internal bool SignedIn => _signedIn;

        /// <summary>Calls MenuActionHandler.DoReportsMenu or DoMainMenu (StarsForm.MenuActions.cs).</summary>
        partial void DoMenuAction(string action, bool reportsMenu);

        /// <summary>Starts the synchronization providers after sign-in (StarsForm.Synchronization.cs).</summary>
        partial void BootstrapSynchronizationProviders();

        #region IExtensibleUx, IMainForm, IMainMenu

        public DialogResult ShowReceiptDetailsDialog(IWin32Window owner, int receiptNo) => _standardUx.ShowReceiptDetailsDialog(owner, receiptNo);

        public void ShowLongRunningOperationDialog(string message, Action longRunningOperation) => _standardUx.ShowLongRunningOperationDialog(message, longRunningOperation);

        DialogResult IExtensibleUx.ShowDialog(Form dialog) => InvokeOnUiThread(() => dialog.ShowDialog(this));

        void IExtensibleUx.Show(Form form) => InvokeOnUiThread(() => form.Show(this));

        public void ShowMdiForm(Form form) => InvokeOnUiThread(() =>
        {
            if (ChildFormShouldOpenMaximized)
                form.WindowState = FormWindowState.Maximized;
            form.MdiParent = this;
            form.Show();
        });

        IMainMenu IExtensibleUx.MainMenu => this;

        IMainForm IExtensibleUx.MainForm => this;

        public TResult InvokeOnUiThread<TResult>(Func<TResult> action) => InvokeRequired ? (TResult)Invoke(action) : action();

        public void InvokeOnUiThread(Action action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        public void AddStatusStripItem(ToolStripItem item) => statusStrip.Items.Add(item);

        public void AddMenu(ToolStripItem menu) => mainMenuStrip.Items.Add(menu);

        #endregion
    }
}
