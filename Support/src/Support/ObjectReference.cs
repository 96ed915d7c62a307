/*
 * ObjectReference exposes a Guid identifier and a display name kept on a wrapped Jo node. Its
 * getters return defaults when there is no node, and its setters throw TextProcessingException.
 * The static constructor calls PersistenceHelper.SerializationFailure.RegisterResolver. Helper
 * methods return a member only when two integer arguments XOR to a fixed constant.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Support
{
	[XmlType(IncludeInSchema = false)]
	public sealed class ObjectReference : IDisposable
	{
		private Jo node;
		internal ObjectReference(Jo a)
		{
			this.node = a;
		}
		[DefaultValue(typeof(Guid), "00000000-0000-0000-0000-000000000000")]
		public Guid ObjectId
		{
			// Reads the node's text through S(). A null node, or text that IsBlank reports, yields
			// Guid.Empty. Any other text goes to new Guid, which throws if the text is not in a
			// Guid format.
			get
			{
				string id = null;
				if (this.node != null)
				{
					id = this.node.S();
				}
				if (!WizardDialog.IsBlank<string>(id, 374, 'ŧ'))
				{
					return new Guid(id);
				}
				return Guid.Empty;
			}
			set
			{
				if (this.node == null)
				{
					throw new TextProcessingException();
				}
				// When ResourceLookup.n returns true for value against Guid.Empty, the node stores
				// null instead of the Guid text.
				this.node.M((ResourceLookup.n(value, Guid.Empty, 149, 195) ? null : value.ToString()));
			}
		}
		[DefaultValue(null)]
		public string DisplayName
		{
			get
			{
				if (this.node != null)
				{
					return this.node.j();
				}
				return null;
			}
			set
			{
				if (this.node == null)
				{
					throw new TextProcessingException();
				}
				this.node.U(value);
			}
		}
		/// <summary>
		/// A missing node is skipped; otherwise the node goes to GetComObjectSize.
		/// </summary>
		public void Dispose()
		{
			if (this.node != null)
			{
				BrowserControl.FeatureSettings.GetComObjectSize<object>(this.node, 180, 173);
			}
		}
		/// <summary>
		/// True when the node exists and either its S() text or its j() text is not blank by
		/// IsBlank.
		/// </summary>
		internal bool HasName()
		{
			if (this.node == null)
			{
				return false;
			}
			if (!WizardDialog.IsBlank<string>(this.node.S(), 112, 'a'))
			{
				return true;
			}
			return !WizardDialog.IsBlank<string>(this.node.j(), 519, 'Ȗ');
		}
		static ObjectReference()
		{
			PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		/// <summary>
		/// Returns the lambda body only when d XOR c is 21. For example, c = '\0' with d = 21
		/// passes; any other pairing returns null.
		/// </summary>
		internal static Expression GetBody<T0>(T0 a, char c, int d) where T0 : LambdaExpression
		{
			if ((d ^ c) - 21 == 0)
			{
				return a.Body;
			}
			return null;
		}

		internal static char ConvertCase(char a, int c, short d)
		{
			if ((c ^ d) - 114 == 0)
			{
				return char.ToUpper(a);
			}
			return a;
		}

		internal static ImageList GetImageList<T0>(T0 a, short c, int d) where T0 : ToolBar
		{
			if ((c ^ d) - 29 == 0)
			{
				return a.ImageList;
			}
			return null;
		}

		/// <summary>
		/// When the XOR check fails, this returns true, not the type's IsEnum.
		/// </summary>
		internal static bool IsEnumType<T0>(T0 a, char c, char d) where T0 : Type
		{
			if ((d ^ c) - 86 == 0)
			{
				return a.IsEnum;
			}
			return true;
		}

		internal static AppDomain GetCurrentDomain(short a, short c)
		{
			if ((c ^ a) - 37 == 0)
			{
				return AppDomain.CurrentDomain;
			}
			return null;
		}
	}
}
