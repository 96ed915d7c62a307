/*
 * Exposes a timeout on a record, read and written through an attached source when one is present
 * and otherwise through the extra-values dictionary under the "Site" key; an attached COM object
 * without a source makes both directions throw. The static constructor registers a serialization
 * resolver. Three helpers return a list item's tag, the default cursor or a panel's border style
 * only when the XOR of their two key arguments equals a fixed value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
namespace Support
{
	[System.Xml.Serialization.XmlType(IncludeInSchema = false)]
	public sealed class TimeoutSettings : RecordBase, ITimeoutProvider
	{
		public TimeoutSettings() : base(ItemKind.Pinned)
		{
		}
		internal TimeoutSettings(IItemBase item) : base(item)
		{
		}
		[System.ComponentModel.DefaultValue(typeof(System.TimeSpan), "00:00:00")]
		[System.Xml.Serialization.XmlIgnore]
		public System.TimeSpan Timeout
		{
			// Checks run in order: source first, then COM object, then dictionary; a missing entry
			// yields zero, matching the declared default.
			get
			{
				if (Source != null)
					return DurationConverter.h(((ValueHolder)(object)Source).p());
				if (ComObject != null)
					throw new TextProcessingException();
				if (ExtraValues.ContainsKey(@"Site"))
					return (System.TimeSpan)ExtraValues[@"Site"];
				return System.TimeSpan.Zero;
			}
			set
			{
				if (Source != null)
				{
					((ValueHolder)(object)Source).H(DurationConverter.q(value));
					return;
				}
				if (ComObject != null)
					throw new TextProcessingException();
				// The value is stored boxed as a TimeSpan, so the getter's cast back succeeds.
				ExtraValues[@"Site"] = (object)value;
			}
		}
		protected override string Heading()
		{
			return StringResources.LookupText27();
		}
		static TimeoutSettings()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}
		internal static object GetListItemTag<T0>(T0 item, short first, int second) where T0 : System.Windows.Forms.ListViewItem
		{
			if ((first ^ second) - 69 == 0)
				return item.Tag;
			return null;
		}
		internal static System.Windows.Forms.Cursor GetCursor(char first, char second)
		{
			if ((first ^ second) - 17 == 0)
				return System.Windows.Forms.Cursors.Default;
			return null;
		}
		internal static System.Windows.Forms.BorderStyle GetBorderStyle<T0>(T0 panel, short first, char second) where T0 : System.Windows.Forms.Panel
		{
			if ((first ^ second) - 50 == 0)
				return panel.BorderStyle;
			return System.Windows.Forms.BorderStyle.None;
		}
	}
}
