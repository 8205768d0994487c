using System;
using System.Collections.Generic;
using System.Linq;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;


namespace SelnoVel.Stars.Synchronization.Quickbooks.SyncPipeline
{
    /// <summary>
    /// A main sync process
    /// </summary>
    abstract class SyncProcessBase : ISyncProcess, IMessageReporter
    {
        #region Fields
        /// <summary>
        /// Sync log to report information
        /// </summary>
        private readonly ISyncLog _syncLog;

        /// <summary>
        /// Quickbooks connection
        /// </summary>
        protected readonly QuickbooksConnection Connection;

        /// <summary>
        /// Quickbooks data provider served useful functions
        /// </summary>
        protected readonly IQbDataProvider QbDataProvider;

        private bool _hasErrors;
        
        /// <summary>
        /// All messages sent during execution
        /// </summary>
        private readonly List<IMessage> _messages = new List<IMessage>();
        #endregion

        #region Constructors
        /// <summary>
        /// Core constructor
        /// </summary>
        /// <param name="syncLog">Ready instance of a sync log for this process</param>
        private SyncProcessBase(ISyncLog syncLog)
        {
            _syncLog = syncLog;
            // Defaults to the widest level, so every warning and info message reaches subscribers
            // until a caller narrows it.
            this.MessageReportingLevel = MessageReportingLevel.Debug;
        }

        /// <summary>
        /// Sets basic data
        /// </summary>
        /// <param name="connection">Quickbooks connection</param>
        /// <param name="qbDataProvider">Quickbooks data provider</param>
        /// <param name="syncLog">Sync log</param>
        protected SyncProcessBase(QuickbooksConnection connection,
            IQbDataProvider qbDataProvider, ISyncLog syncLog)
            : this(syncLog)
        {
            // Only the connection is required; a null data provider or sync log is accepted, and
            // the reporting methods check the log for null before each write.
            if (connection == null)
                throw new ArgumentNullException("connection");
            this.Connection = connection;
            this.QbDataProvider = qbDataProvider;
        }
        #endregion

        #region DoSync
        /// <summary>
        /// Executes a sync process, finally returns true all went fine, false otherwise
        /// </summary>
        /// <returns>True if no unrecoverable errors and false otherwise</returns>
        public virtual bool DoSync()
        {
            // Derived steps must override this with their own routine; calling the base version
            // always throws.
            throw new InvalidOperationException(
                "This method is intended to be overridden by a derived class.");
        }
        #endregion

        #region HasErrors
        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public virtual bool HasErrors
        {
            get { return this._hasErrors; }
            // Derived steps can clear or set the flag directly, whereas ReportError only ever sets
            // it to true.
            protected set { this._hasErrors = value; }
        }
        #endregion

        #region Messages
        /// <summary>
        /// The level of reporting. This is different from the sync log. 
        /// Reporting is a broader topic, and it allows for the end user
        /// to be informed of messages that are generated.
        /// </summary>
        public MessageReportingLevel MessageReportingLevel { get; set; }

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public virtual IList<IMessage> Messages
        {
            // Callers get a read-only wrapper over the live list, so they see later messages but
            // cannot add or remove any themselves.
            get { return this._messages.AsReadOnly(); }
        }
        #endregion

        #region NewMessage event
        /// <summary>
        /// Raised when a new message is generated.
        /// </summary>
        public event EventHandler<MessageEventArgs> NewMessage;

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        /// <param name="e">Event args</param>
        protected virtual void OnNewMessage(MessageEventArgs e)
        {
            // Copying the delegate first means a subscriber removed on another thread between the
            // null check and the call cannot cause a null invocation.
            EventHandler<MessageEventArgs> handler = this.NewMessage;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion

        #region Message generators
        /// <summary>
        /// Generates an error message for all subscribers
        /// </summary>
        /// <param name="msg">Message for the error</param>
        public virtual void ReportError(string msg)
        {
            // Errors bypass MessageReportingLevel entirely: they are always logged, stored and
            // raised, even when reporting is ErrorOnly.
            _hasErrors = true;

            if (_syncLog != null)
                _syncLog.WriteMessage("ERROR: " + msg, MessageLevel.Error);
            var m = new SyncMessage(MessageType.Error, msg);
            this._messages.Add(m);
            this.OnNewMessage(new MessageEventArgs(m));
        }

        /// <summary>
        /// Generates a warning message for all subscribers
        /// </summary>
        /// <param name="msg">Message for the warning</param>
        public virtual void ReportWarning
            (string msg)
        {
            if (_syncLog != null)
                _syncLog.WriteMessage("Warning: " + msg, MessageLevel.Warning);

            // Only ErrorOnly suppresses warnings for the user; every other level, including Error,
            // still passes them. The sync log gets the warning regardless.
            if (this.MessageReportingLevel != MessageReportingLevel.ErrorOnly)
            {
                var m = new SyncMessage(MessageType.Warning, msg);
                this._messages.Add(m);
                this.OnNewMessage(new MessageEventArgs(m));
            }
        }

        #region InfoReporting
        /// <summary>
        /// Checks whether the message passed in matches the reporting level
        /// </summary>
        /// <param name="level">Reporting level to match against</param>
        /// <returns>True if the message being reported should be</returns>
        protected virtual bool ShouldMessageBeReported(MessageLevel level)
        {
            int reporting;
            switch (this.MessageReportingLevel)
            {
                case MessageReportingLevel.Debug:
                    reporting = 4;
                    break;
                case MessageReportingLevel.Verbose:
                    reporting = 3;
                    break;
                case MessageReportingLevel.Detailed:
                    reporting = 2;
                    break;
                case MessageReportingLevel.Normal:
                    reporting = 1;
                    break;
                case MessageReportingLevel.NoInfo:
                // ErrorOnly shares rank 0 with NoInfo, so info messages never reach the user at
                // either level; errors are still reported because ReportError does not consult
                // this check.
                case MessageReportingLevel.ErrorOnly:
                    reporting = 0;
                    break;
                default:
                    throw new NotSupportedException("Unknown reporting level");
            }

            int reported;
            switch (level)
            {
                // Debug ranks 4 and so needs the widest reporting level, while Normal ranks 1 and
                // passes at Normal or above.
                case MessageLevel.Debug:
                    reported = 4;
                    break;
                case MessageLevel.Verbose:
                    reported = 3;
                    break;
                case MessageLevel.Detailed:
                    reported = 2;
                    break;
                case MessageLevel.Normal:
                case MessageLevel.Warning:
                case MessageLevel.Error:
                    reported = 1;
                    break;
                default:
                    throw new NotSupportedException("Unknown message level");
            }
            // Higher levels let more through: a message passes when its rank is at most the
            // reporting rank. Example: reporting level Detailed (2) passes Detailed (2) and
            // Normal (1) but not Verbose (3); Debug (4) passes every level; NoInfo and ErrorOnly
            // (0) pass nothing.
            return reporting >= reported;

        }


        /// <summary>
        /// Generates a base info message at the Normal level for all subscribers
        /// </summary>
        /// <param name="msg">Message for info</param>
        public void ReportInfo(string msg)
        {
            ReportInfo(msg, MessageLevel.Normal);
        }

        /// <summary>
        /// Generates a base info message for all subscribers
        /// </summary>
        /// <param name="msg">Message for info</param>
        /// <param name="level">Message serverity</param>
        public virtual void ReportInfo(string msg, MessageLevel level)
        {
            // The sync log receives every info message whatever the reporting level; the level
            // filters only what is stored and raised to subscribers.
            if (_syncLog != null)
                _syncLog.WriteMessage(msg, level);

            if (ShouldMessageBeReported(level))
            {
                var m = new SyncMessage(MessageType.Info, msg);
                this._messages.Add(m);
                this.OnNewMessage(new MessageEventArgs(m));
            }
        }
        #endregion
        #endregion
    }
}
