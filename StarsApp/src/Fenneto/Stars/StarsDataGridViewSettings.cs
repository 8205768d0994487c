/*
 * Declares an obsolete user-scoped settings entry whose accessors throw NotSupportedException on
 * any read or write; Settings holds one shared, thread-synchronized instance.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Fenneto.Stars
{
	[Obsolete]
	internal sealed class StarsDataGridViewSettings : ApplicationSettingsBase
	{
		[UserScopedSetting]
		[SettingsSerializeAs(SettingsSerializeAs.Binary)]
		public Dictionary<StarsDataGridViewIdentifiers, List<ColumnData>> DataGridViewSettings
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public static StarsDataGridViewSettings Settings { get; } = (StarsDataGridViewSettings)Synchronized(new StarsDataGridViewSettings());
	}
}
