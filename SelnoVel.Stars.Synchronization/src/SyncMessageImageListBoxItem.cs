/*
 * Wraps an IMessage as a read-only list box entry: the constructor picks an icon index from the
 * message type, and the overrides show the message text, return the message as the item, and color
 * errors red.
 */
using System;
using System.Drawing;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Synchronization
{
	public class SyncMessageImageListBoxItem : ImageListBoxItem
	{
		public IMessage Message { get; private set; }

		public SyncMessageImageListBoxItem(IMessage msg) 
		{
			switch (msg.MessageType)
			{
				case MessageType.Error:
					ImageIndex = SyncMessageImageList.Index.Critical;
					break;
				case MessageType.Warning:
					ImageIndex = SyncMessageImageList.Index.Warning;
					break;
				case MessageType.Info:
					ImageIndex = SyncMessageImageList.Index.Information;
					break;
			}
			Message = msg;
		}

		public override object Item
		{
			get
			{
				return Message;
			}
			set
			{
				// Item is always the wrapped message, so it cannot be replaced.
				throw new NotSupportedException("Cannot set Item for this class");
			}
		}

		public override string DisplayString
		{
			get { return Message.Message; }
		}

		public override Color Color
		{
			get
			{
				switch (Message.MessageType)
				{
					case MessageType.Info:
					case MessageType.Warning:
						return Color.Black;
					case MessageType.Error:
						return Color.Red;
					// Only reached for a value outside the three defined message types.
					default: throw new ArgumentOutOfRangeException("Unknown message type to determine color");
				}
			}
			set
			{
				throw new NotSupportedException("Cannot set Color for this class");
			}
		}
	}
}
