/*
 * Appends synchronization log lines to QBSync.log, opening the file on the first write and closing
 * it when a sync ends. WriteBeginSync and WriteEndSync bracket a run with UTC timestamps and the
 * current user. WriteMessage writes in between, filtered by MessageReportingLevel. If the file
 * cannot be opened, the error goes to ErrorLog and every write method returns without writing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization;

namespace SelnoVel.Stars.QbIntegration {
	internal class QbSyncLog : ISyncLog {
		// ReSharper disable once InconsistentNaming
		private StreamWriter _fs;

		public MessageReportingLevel MessageReportingLevel { get; set; }

		/// <summary>
		/// Debug is the highest rank, so by default every ranked message level is written.
		/// </summary>
		public QbSyncLog() {
			MessageReportingLevel = MessageReportingLevel.Debug;
		}

		/// <summary>
		/// Opens the stream on demand. While opening keeps failing, each access tries again and
		/// returns null.
		/// </summary>
		private StreamWriter Fs {
			get {
				if (_fs == null) CreateStream();
				return _fs;
			}
		}

		/// <summary>
		/// The log file sits one directory above Application.UserAppDataPath.
		/// </summary>
		private static readonly string LogFilePath = Path.GetFullPath(Path.Combine(Application.UserAppDataPath, "..", "QBSync.log"));

		public void CreateStream() {
			// Checks _fs again inside the lock, so two callers cannot both open the file. The lock
			// is on the type, so it is shared by all instances.
			lock (typeof (QbSyncLog)) {
				if (_fs != null) return;
				try {
					// Opens the file in append mode, so successive runs accumulate in the same
					// file.
					_fs = new StreamWriter(LogFilePath, true);
				} catch (Exception e) {
					ErrorLog.DumpException(e, "Open QBSync.log file");
				}
			}
		}

		public void DisposeStream() {
			if (_fs == null) return;
			lock (typeof (QbSyncLog)) {
				_fs.Close();
				_fs.Dispose();
				_fs = null;
			}
		}

		public void WriteBeginSync() {
			if (Fs == null) return;
			Fs.WriteLine();
			Fs.WriteLine("***Sync started on {0:r}", DateTime.Now.ToUniversalTime());
			Fs.WriteLine(GetCurrentUserString());
			Fs.WriteLine();
		}

		public void WriteEndSync() {
			if (Fs == null) return;
			Fs.WriteLine();
			Fs.WriteLine("***Sync completed on {0:r}", DateTime.Now.ToUniversalTime());
			Fs.WriteLine();
			// Closing after each sync flushes the lines to disk. The next write reopens the file
			// through Fs.
			DisposeStream();
		}

		/// <summary>
		/// Ranks both enums on one scale. A message is logged when its rank is at or below the
		/// reporting rank. For example, Detailed (2) logs Normal (1) and Detailed (2) but not Verbose
		/// (3). ErrorOnly and NoInfo both rank 0, so no ranked message passes.
		/// </summary>
		protected virtual bool ShouldMessageBeLogged(MessageLevel level) {
			int reportLevelVal;
			switch (MessageReportingLevel) {
				case MessageReportingLevel.Debug:
					reportLevelVal = 4;
					break;

				case MessageReportingLevel.Verbose:
					reportLevelVal = 3;
					break;

				case MessageReportingLevel.Detailed:
					reportLevelVal = 2;
					break;

				case MessageReportingLevel.Normal:
					reportLevelVal = 1;
					break;

				case MessageReportingLevel.ErrorOnly:
				case MessageReportingLevel.NoInfo:
					reportLevelVal = 0;
					break;

				default:
					throw new NotSupportedException("Unknown reporting level");
			}
			int messageLevelVal;
			switch (level) {
				case MessageLevel.Debug:
					messageLevelVal = 4;
					break;

				case MessageLevel.Verbose:
					messageLevelVal = 3;
					break;

				case MessageLevel.Detailed:
					messageLevelVal = 2;
					break;

				case MessageLevel.Normal:
					messageLevelVal = 1;
					break;

				// Error and Warning have no rank. WriteMessage handles them before calling here,
				// and any other caller that passes them gets NotSupportedException.
				default:
					throw new NotSupportedException("Unknown message level");
			}
			return reportLevelVal >= messageLevelVal;
		}

		public void WriteMessage(string message, MessageLevel messageLevel = MessageLevel.Normal) {
			if (Fs == null) return;
			// Errors and warnings are written whatever the reporting level.
			switch (messageLevel) {
				case MessageLevel.Error:
					Fs.WriteLine("ERROR: {0}", message);
					break;
				case MessageLevel.Warning:
					Fs.WriteLine("Warning: {0}", message);
					break;
				default:
					if (ShouldMessageBeLogged(messageLevel)) Fs.WriteLine(message);
					break;
			}
		}

		private static string GetCurrentUserString() {
			// ReSharper disable once SpecifyACultureInStringConversionExplicitly
			if (Globals.CurrentUser == null) return "Logged in as: (No login information)";
			return string.Format("Logged in as: {0}", Globals.CurrentUser.UserName);
		}
	}
}
