/*
 * A serializable exception type with no data of its own, offering the standard constructors,
 * including the one used to rebuild it from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace SelnoVel.Stars
{
	[Serializable]
	public class NoFeesException : Exception
	{
		public NoFeesException() { }
		public NoFeesException(string message) : base(message) { }
		public NoFeesException(string message, Exception inner) : base(message, inner) { }
		protected NoFeesException(
		  SerializationInfo info,
		  StreamingContext context) : base(info, context) { }
	}
}
