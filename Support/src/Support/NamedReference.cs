/*
 * A named reference pairs a Guid with a name. It keeps them in one of two places: a bound
 * GroupData, or the inherited Attributes dictionary. The constructor used decides which.
 * Properties and CopyFrom all route through that choice, so they always read and write the same
 * place. Static helpers wrap single XmlReader, WinForms and reflection calls, each gated on its
 * two numeric arguments.
 */
namespace Support
{
	[global::System.Xml.Serialization.XmlType(IncludeInSchema = false)]
	public sealed class NamedReference : global::Support.SerializableItem
	{
		public NamedReference()
		{
		}

		public NamedReference(global::System.Guid id, string name)
		{
			Id2 = id;
			Name = name;
		}

		/// <summary>
		/// Binding Source here makes Id2 and Name delegate to the group rather than to Attributes
		/// for the object's lifetime.
		/// </summary>
		internal NamedReference(global::Support.GroupData group)
		{
			Source = group;
		}

		public global::System.Guid Id2
		{
			// The bound group's Subtitle() text is parsed as a Guid. Unbound, the value comes from
			// the Attributes entry, or Guid.Empty when none exists.
			get
			{
				if (Source != null)
					return new global::System.Guid(((global::Support.GroupData)(object)Source).Subtitle());
				if (Attributes.ContainsKey(global::Support.SettingsXml.DecodeString(5, '\r', 86945131, null)))
					return (global::System.Guid)Attributes[global::Support.SettingsXml.DecodeString(5, '©', 86945131, null)];
				return global::System.Guid.Empty;
			}
			set
			{
				// Unbound, the Guid is stored as its string form. Bound, it goes to the group's
				// Tooltip().
				if (Source == null)
				{
					Attributes[global::Support.SettingsXml.DecodeString(6, '½', 86945128, null)] = value.ToString();
					return;
				}
				((global::Support.GroupData)(object)Source).Tooltip(value.ToString());
			}
		}

		[global::System.ComponentModel.DefaultValue((string)null)]
		public string Name
		{
			// Returns null when unbound and no Attributes entry exists.
			get
			{
				if (Source != null)
					return ((global::Support.GroupData)(object)Source).Footer();
				if (Attributes.ContainsKey(global::Support.SafeNativeHandle.DecodeString(994722327, null, 7)))
					return (string)Attributes[global::Support.SafeNativeHandle.DecodeString(994722324, null, 4)];
				return null;
			}
			set
			{
				if (Source == null)
				{
					Attributes[global::Support.SafeNativeHandle.DecodeString(994722326, value, 6)] = value;
					return;
				}
				((global::Support.GroupData)(object)Source).Note(value);
			}
		}

		/// <summary>
		/// Items of another runtime type are ignored. Values pass through this object's setters, so
		/// its own Source decides where they land.
		/// </summary>
		protected override void CopyFrom(global::Support.SerializableItem from)
		{
			if (from.GetType() != GetType())
				return;

			base.CopyFrom(from);
			Id2 = ((global::Support.NamedReference)from).Id2;
			Name = ((global::Support.NamedReference)from).Name;
		}

		public override string ToString()
		{
			return global::Support.AlternateWebRequestCreator.FormatText<object, string, object, object>(global::Support.StringResources.LookupText01(), Id2, Name, Id, 626, 'Ɏ');
		}

		/// <summary>
		/// Runs once before first use of the type.
		/// </summary>
		static NamedReference()
		{
			global::Support.PersistenceHelper.SerializationFailure.RegisterResolver();
		}

		internal static bool IsAttributeMoved<T0, T1>(T1 reader, T0 name, int selector, short key) where T0 : class where T1 : global::System.Xml.XmlReader
		{
			// For example, selector^key of 22 moves to the attribute and 23 reads to the
			// descendant. Any other result returns true without touching the reader.
			switch ((selector ^ key) - 22)
			{
				case 0:
					return reader.MoveToAttribute((string)(object)name);
				case 1:
					return reader.ReadToDescendant((string)(object)name);
				default:
					return true;
			}
		}

		internal static global::System.Drawing.Size GetControlSize<T0>(T0 control, short key, char selector) where T0 : global::System.Windows.Forms.Control
		{
			// The control's Size is returned only when selector^key is 124; otherwise an empty
			// Size.
			if ((selector ^ key) - 124 == 0)
				return control.Size;
			return default(global::System.Drawing.Size);
		}

		internal static void SetControlBackColor<T0>(T0 control, global::System.Drawing.Color color, int key, int selector) where T0 : global::System.Windows.Forms.Control
		{
			// The color is assigned only when selector^key is 23.
			if ((selector ^ key) - 23 == 0)
				control.BackColor = color;
		}

		internal static global::System.Reflection.ParameterInfo[] ReadIndexParameters<T0>(T0 property, short selector, short key) where T0 : global::System.Reflection.PropertyInfo
		{
			// Any other combination yields null rather than an empty array.
			if ((selector ^ key) - 109 == 0)
				return property.GetIndexParameters();
			return null;
		}

		internal static void SetMappingName<T0, T1>(T1 tableStyle, T0 mappingName, short selector, short key) where T0 : class where T1 : global::System.Windows.Forms.DataGridTableStyle
		{
			if ((selector ^ key) - 12 == 0)
				tableStyle.MappingName = (string)(object)mappingName;
		}

		internal static string ConvertToText<T0>(T0 value, char key, char selector)
		{
			// Any other combination yields null.
			if ((selector ^ key) - 13 == 0)
				return string.Concat((object)value);
			return null;
		}
	}
}
