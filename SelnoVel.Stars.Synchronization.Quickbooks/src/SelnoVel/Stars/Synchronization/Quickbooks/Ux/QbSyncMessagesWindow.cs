using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    /// <summary>
    /// Lists the messages of the sync step now running, with their icons, and at the end the
    /// sync's result.
    /// </summary>
    internal class QbSyncMessagesWindow : Form
    {
        private readonly ImageListBox _messages = new ImageListBox { Dock = DockStyle.Fill, ImageList = SyncMessageImageList.Instance };
        private readonly Label _result = new Label { Dock = DockStyle.Bottom, Height = 24 };
        private ISyncProcess _syncSession;

        public QbSyncMessagesWindow()
        {
            Text = "QuickBooks Sync";
            Width = 600;
            Height = 400;
            var close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { _messages, _result, close });
            AcceptButton = close;
        }

        /// <summary>
        /// The step whose messages are shown; its earlier messages are listed when it is set.
        /// </summary>
        public ISyncProcess SyncSession
        {
            get { return _syncSession; }
            set
            {
                if (_syncSession != null) _syncSession.NewMessage -= SyncSession_NewMessage;
                _syncSession = value;
                if (_syncSession == null) return;
                foreach (var message in _syncSession.Messages)
                    AddMessage(message);
                _syncSession.NewMessage += SyncSession_NewMessage;
            }
        }

        public void ShowFinishedMessage(QbSyncResult result)
        {
            _result.Text = result == QbSyncResult.Ok ? "The sync finished successfully."
                : result == QbSyncResult.Errors ? "The sync finished with errors. Please review the messages above."
                : "The sync stopped because of a critical error. Please review the sync log.";
        }

        private void SyncSession_NewMessage(object sender, MessageEventArgs e)
        {
            AddMessage(e.Message);
        }

        /// <summary>
        /// Messages come from the sync's worker thread: they are added on the window's thread.
        /// </summary>
        private void AddMessage(IMessage message)
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new Action(() => AddMessage(message)));
            else
                _messages.Items.Add(new SyncMessageImageListBoxItem(message));
        }
    }
}
