/*
 * RequestSettings exposes Timeout, Interval and Enabled held on a JM node obtained from a JQ. The
 * two durations are stored on the node in converted form: DurationConverter.q converts on write
 * and DurationConverter.h converts back on read. Without a node, the getters give TimeSpan.Zero or
 * false, and every setter throws DisplayException with SortOrder2.Reverse. HasValue reports
 * whether any setting is present. Further static helpers touch a WinForms or WebException member
 * only when two integer arguments XOR to a fixed constant.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Support
{
	[XmlType(IncludeInSchema = false)]
	public sealed class RequestSettings : IDisposable
	{
		private JM node;
		/// <summary>
		/// Uses the JQ's existing s() node and falls back to L() when s() returns null. A null d
		/// leaves node null, so the getters return defaults and the setters throw.
		/// </summary>
		internal RequestSettings(JQ d)
		{
			if (d != null)
			{
				this.node = d.s();
				if (this.node == null)
				{
					this.node = d.L();
				}
			}
		}
		[DefaultValue(typeof(TimeSpan), "00:00:00")]
		public TimeSpan Timeout
		{
			get
			{
				if (this.node != null)
				{
					return DurationConverter.h(this.node.l());
				}
				return TimeSpan.Zero;
			}
			set
			{
				if (this.node == null)
				{
					throw new DisplayException(SortOrder2.Reverse);
				}
				this.node.V(DurationConverter.q(value));
			}
		}
		[DefaultValue(false)]
		public bool Enabled
		{
			get
			{
				if (this.node != null)
				{
					return this.node.F();
				}
				return false;
			}
			set
			{
				if (this.node == null)
				{
					throw new DisplayException(SortOrder2.Reverse);
				}
				this.node.f(value);
			}
		}
		[DefaultValue(typeof(TimeSpan), "00:00:00")]
		public TimeSpan Interval
		{
			get
			{
				if (this.node != null)
				{
					return DurationConverter.h(this.node.R());
				}
				return TimeSpan.Zero;
			}
			set
			{
				if (this.node == null)
				{
					throw new DisplayException(SortOrder2.Reverse);
				}
				this.node.w(DurationConverter.q(value));
			}
		}
		/// <summary>
		/// Passes the node to GetComObjectSize only when one exists.
		/// </summary>
		public void Dispose()
		{
			if (this.node != null)
			{
				BrowserControl.FeatureSettings.GetComObjectSize<object>(this.node, 754, 747);
			}
		}
		/// <summary>
		/// True when R() or l() is non-null, or when F() is true. An Enabled flag alone counts even
		/// when no durations are set.
		/// </summary>
		internal bool HasValue()
		{
			if (this.node == null)
			{
				return false;
			}
			if (this.node.R() != null)
			{
				return true;
			}
			return (this.node.l() != null || this.node.F());
		}
		static RequestSettings()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		internal static ListView.ListViewItemCollection GetItems<T0>(T0 d, char f, int g) where T0 : ListView
		{
			if ((g ^ f) - 102 == 0)
			{
				return d.Items;
			}
			return null;
		}

		/// <summary>
		/// Assigns Minimum only when h XOR g is 125, for example h = 0 and g = 125. Otherwise the
		/// TrackBar stays unchanged.
		/// </summary>
		internal static void SetMinimum<T0>(T0 d, int f, short g, short h) where T0 : TrackBar
		{
			if ((h ^ g) - 125 == 0)
			{
				d.Minimum = f;
			}
		}

		/// <summary>
		/// When the check fails, the result is default(Point), which is (0, 0), not the form's
		/// location.
		/// </summary>
		internal static Point GetLocation<T0>(T0 d, short f, int g) where T0 : Form
		{
			Point point = default(Point);
			if ((f ^ g) - 111 == 0)
			{
				point = d.Location;
			}
			return point;
		}

		/// <summary>
		/// XOR gives zero only for equal values, so Width is set only when g equals h.
		/// </summary>
		internal static void SetWidth<T0>(T0 d, int f, short g, int h) where T0 : ColumnHeader
		{
			if ((g ^ h) == 0)
			{
				d.Width = f;
			}
		}

		internal static WebResponse GetResponse<T0>(T0 d, short f, short g) where T0 : WebException
		{
			if ((g ^ f) - 44 == 0)
			{
				return d.Response;
			}
			return null;
		}

		internal static void SetIndex<T0>(T0 d, int f, int g, short h) where T0 : MenuItem
		{
			if ((h ^ g) - 45 == 0)
			{
				d.Index = f;
			}
		}

		/// <summary>
		/// Holds references to a dialog's buttons, font groups, item list and options group, plus a
		/// delegate and a component container. The shown code only declares these fields.
		/// </summary>
		internal sealed class DialogControls
		{
			internal Delegate Handler;

			internal IContainer Components;

			internal Button OkButton;

			internal FlatGroupBox HeaderFont;

			internal FlatGroupBox ItemFont;

			internal ListView ItemList;

			internal Button CancelButton;

			internal GroupBox OptionsGroup;

			internal Button ApplyButton;
		}
	}
}
