/*
 * Defines a message source that raises NewMessage, keeps its collected messages, and filters info
 * output by a settable reporting level.
 */
using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Synchronization
{
	public interface IMessageReporter
	{
		event EventHandler<MessageEventArgs> NewMessage;

		MessageReportingLevel MessageReportingLevel { get; set; }

		IList<IMessage> Messages { get; }

		void ReportError(string msg);

		void ReportWarning(string msg);

		void ReportInfo(string msg, MessageLevel level);
	}
}
