/*
 * Serializes an object's public instance properties to XML and reads them back using reflection,
 * honouring XmlIgnoreAttribute, XmlElementAttribute, XmlRootAttribute and DefaultValueAttribute.
 * Writing runs from Serialize or SerializeToString into WriteObjectElement, which writes an
 * element only when HasContent finds output. The element's content comes from the object's own
 * IXmlSerializable.WriteXml or from WriteProperties, which hands each property to
 * WritePropertyValue. Reading mirrors this: Deserialize calls ReadObjectElement, which checks the
 * element name and then lets ReadProperties match child elements to properties and assign them. An
 * optional nJ callback can replace values on either path, and properties equal to their default
 * are left out. A type-code table is cached in the shared static InteropHelpers.ValueCache, and
 * small generic wrappers around framework calls follow at the end.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using System.Drawing;
using System.IO;

namespace Support
{
    internal static partial class PropertySerializer
    {
        // lets the caller replace the value read from or written to a property; true when it did
        internal delegate bool nJ(PropertyInfo property, object target, ref object value);

        /// <summary>
        /// Returns what a property counts as holding when nothing needs writing: the first
        /// DefaultValueAttribute's value, inherited ones included, or else a zeroed value type or
        /// null. For example, an int property without the attribute yields 0, so a property holding
        /// 0 is skipped by HasContent and WritePropertyValue.
        /// </summary>
        private static object GetDefaultValue(PropertyInfo prop)
        {
            Attribute[] defAtts = (Attribute[])GetAttributes<Type, MemberInfo>(prop, typeof(DefaultValueAttribute), true, 606, 624);

            if (defAtts.Length > 0)
            {
                DefaultValueAttribute defAtt = (DefaultValueAttribute)defAtts[0];
                return ControlAccessor.GetDefaultValue<DefaultValueAttribute>(defAtt, 625, 581);
            }
            else
            {
                // Activator.CreateInstance on a value type gives its all-zero value, such as 0,
                // false or Guid.Empty.
                if (ConsentForm.GetPropertyType<PropertyInfo>(prop, 792, 872).IsValueType)
                    return Activator.CreateInstance(prop.PropertyType);
                else
                    return null;
            }
        }

        /// <summary>
        /// Looks up a property named name on parent's runtime type and reads it. value is changed
        /// only when this returns true, so callers must test the result before using it. A null
        /// parent, or a lookup result that is not a PropertyInfo, gives false.
        /// </summary>
        static bool TryGetPropertyValue(object parent, string name, ref object value)
        {
            if (parent == null)
                return false;

            object info = SettingsPanel5.FindProperty<string, Type>(PersistenceHelper.GetObjectType<object>(parent, 768, 830), name, 340, 'ĺ');
            if (info is PropertyInfo)
            {
                value = (info as PropertyInfo).GetValue(parent, null);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads a named property from the first attType attribute on type. With inherit true, an
        /// attribute declared on a base type also counts. This is how XmlRootAttribute.ElementName
        /// is fetched.
        /// </summary>
        static bool TryGetTypeAttributeValue(Type type, Type attType, string valueProp, bool inherit, ref object value)
        {
            object[] attributes = GetAttributes<Type, MemberInfo>(type, attType, inherit, 80, 126);
            if (attributes.Length > 0)
            {
                return TryGetPropertyValue(attributes[0], valueProp, ref value);
            }

            return false;
        }

        /// <summary>
        /// The member-level counterpart: if no attribute is found, att is null and
        /// TryGetPropertyValue's null check makes this return false.
        /// </summary>
        private static bool TryGetMemberAttributeValue(PropertyInfo propInfo, Type attType, string valueProp, bool inherit, ref object value)
        {
            System.Runtime.InteropServices._Attribute att = SafeNativeHandle.FindAttribute<MemberInfo, Type>(propInfo, attType, inherit, 178, 202);
            return TryGetPropertyValue((Attribute)att, valueProp, ref value);
        }

        /// <summary>
        /// Decides which types are written as one text element and read with ReadElementContentAs
        /// or enum parsing; every other type is written and read as a nested element.
        /// </summary>
        private static bool IsSimpleType(Type type)
        {
            if (HostDialog.IsPrimitiveType<Type>(type, 421, 'ǭ'))
                return true;

            if (type == typeof(DateTime))
                return true;

            if (type == typeof(DateTimeOffset))
                return true;

            if (type == typeof(decimal))
                return true;

            if (type == typeof(Guid))
                return true;

            if (type == typeof(TimeSpan))
                return true;

            if (type == typeof(string))
                return true;

            return ObjectReference.IsEnumType<Type>(type, 'ŀ', 'Ė');
        }

        /// <summary>
        /// Reports whether value would produce any XML, so that WriteObjectElement can leave out
        /// empty elements entirely.
        /// </summary>
        private static bool HasContent(object value)
        {
            if (value is IXmlSerializable)
            {
                // IXmlSerializable objects are judged by actually writing them to a scratch
                // stream.
                using (MemoryStream stream = new MemoryStream())
                using (XmlTextWriter xmlW = new XmlTextWriter(stream, InteropHelpers.ResolveEncoding(795, '\u0318')))
                {
                    ((IXmlSerializable)value).WriteXml(xmlW);
                    // Flushing before measuring is needed, because bytes still buffered in the
                    // writer would not yet count in the stream size.
                    ItemList.FlushWriter<XmlWriter>(xmlW, 282, 'ĥ');
                    return ConnectionApi.GetStreamSize<Stream>(stream, 803, 891) > 0;
                }
            }

            PropertyInfo[] props = (PropertyInfo[])MemberHelpers.GetPropertiesByFlags<Type>(PersistenceHelper.GetObjectType<object>(value, 284, 290), BindingFlags.Instance | BindingFlags.Public, 498, 'Ƙ');
            for (int i = 0; i < props.Length; i++)
            {
                PropertyInfo prop = props[i];
                // Ignored properties can never make an object count as having content.
                if (ConsentForm.HasAttribute<Type, MemberInfo>(prop, typeof(XmlIgnoreAttribute), false, 304, 339)) continue;

                object propValue = RequestHelper.GetPropertyValue<object, PropertyInfo>(prop, value, null, 724, 'ʆ');

                // A value equal to the property's default would not be written, so it does not
                // count.
                if (FlagTests.AreEqual<object, object>(propValue, GetDefaultValue(prop), 803, 852)) continue;

                // The check uses the declared property type, not the runtime type of the value:
                // any non-default simple property is enough.
                if (IsSimpleType(ConsentForm.GetPropertyType<PropertyInfo>(prop, 176, 192)))
                    return true;

                // A complex property counts only if its own value has content, so the check
                // recurses down the object graph.
                if (HasContent(propValue))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Resolves the element name in this order: a non-empty XmlElementAttribute.ElementName on
        /// the property, then XmlRootAttribute.ElementName on the property's type, then the
        /// ImageListSetter.j result. If XmlElementAttribute is present but its name is empty, the
        /// root attribute is not consulted.
        /// </summary>
        public static string GetXmlElementName(PropertyInfo prop)
        {
            object value = null;
            IEnumerable names = ImageListSetter.j<MemberInfo>(prop, '\'', 19);

            if (TryGetMemberAttributeValue(prop, typeof(XmlElementAttribute), "ElementName", false, ref value))
            {
                if (!string.IsNullOrEmpty(value as string))
                    names = ObjectConverter.Coerce<object>(value, 19, 46);
            }
            else if (TryGetTypeAttributeValue(ConsentForm.GetPropertyType<PropertyInfo>(prop, 449, 433), typeof(XmlRootAttribute), "ElementName", true, ref value))
            {
                names = value.ToString();
            }

            // A names value that is not a string makes the result null.
            return names as string;
        }

        /// <summary>
        /// Writes one property of value and returns false on every path. Ignored properties and
        /// properties at their default write nothing. Non-simple values become a nested element,
        /// and simple values become a text element named by GetXmlElementName.
        /// </summary>
        public static bool WritePropertyValue(XmlWriter writer, PropertyInfo prop, object value, nJ getValue)
        {
            if (ConsentForm.HasAttribute<Type, MemberInfo>(prop, typeof(XmlIgnoreAttribute), false, 496, 403)) return false;

            object rawValue = RequestHelper.GetPropertyValue<object, PropertyInfo>(prop, value, null, 547, 'ɱ');
            // The default comparison uses the value before the callback runs, so a callback cannot
            // make a default-valued property appear.
            if (FlagTests.AreEqual<object, object>(rawValue, GetDefaultValue(prop), 755, 644)) return false;

            Type type = ConsentForm.GetPropertyType<PropertyInfo>(prop, 319, 335);

            // The callback may replace rawValue. When it returns true, the runtime type of the
            // replacement decides both simple-versus-nested and formatting; for example, a
            // callback that swaps an object for a string makes it written as text.
            if (getValue != null)
            {
                if (getValue(prop, value, ref rawValue))
                    type = PersistenceHelper.GetObjectType<object>(rawValue, 304, 270);
            }

            bool extended = IsSimpleType(type);
            bool isElement = LinkTagPanel.IsReadable<PropertyInfo>(prop, 142, '\u0087') && ImageItem.b<PropertyInfo>(prop, 694, '˨');

            string name = GetXmlElementName(prop);

            // Nested values go through WriteElement, which names the element from the value's own
            // type rather than from the property and does not pass the callback on.
            if (!extended)
            {
                WriteElement(writer, rawValue);
                return false;
            }

            // A simple value is written only when both checks in isElement pass.
            if (!isElement) return false;

            string value2 = null;

            // Flags enums are first converted with ChangeTypeValue to the type derived from the
            // enum type, then coerced to text; other enums are coerced directly.
            if (ObjectReference.IsEnumType<Type>(type, 'Ə', 'Ǚ'))
            {
                if (ConsentForm.HasAttribute<Type, MemberInfo>(type, typeof(FlagsAttribute), false, 364, 271))
                {
                    value2 = ObjectConverter.Coerce<object>(WizardDialog.ChangeTypeValue<Type, object>(rawValue, ByteArrayHelper.PictureBoxHelper.x<Type>(type, 303, 281), 460, 'Ǧ'), 489, 468);
                }
                else
                {
                    value2 = ObjectConverter.Coerce<object>(rawValue, 222, 227);
                }
            }
            else
            {
                // For other simple types, the type name is mapped to a code that selects the
                // matching cast and formatter.
                string typeName = SettingItem.GetTypeName<Type>(type, 904, 951);
                int typeCode = -1;

                if (typeName != null)
                {
                    // The table is built once, on first need, and kept in the shared static
                    // InteropHelpers.ValueCache; its 17 keys match the initial capacity.
                    if (InteropHelpers.ValueCache == null)
                    {
                        Dictionary<string, int> typeCodes = new Dictionary<string, int>(17);
                        typeCodes.Add(ParameterEncoder.P('\u0006', 1284314888, typeof(VerifierBase), 4), 0);
                        typeCodes.Add(ResourceLookup.j(309486112, 4, null), 1);
                        typeCodes.Add(PreferencesPanel3.LookupString(1421704329, 1, 12L), 2);
                        typeCodes.Add(SettingsXml.DecodeString(3, '\u001D', 86942398, null), 3);
                        typeCodes.Add(BaseForm.LookupString(1330118094, null, 3), 4);
                        typeCodes.Add(ParameterEncoder.P('\u0082', 1284314937, typeof(Ap), 2), 5);
                        typeCodes.Add(ResourceLookup.j(309486132, 2, null), 6);
                        typeCodes.Add(PreferencesPanel3.LookupString(1421704378, 0, 2L), 7);
                        typeCodes.Add(SettingsXml.DecodeString(4, '/', 86942411, null), 8);
                        typeCodes.Add(BaseForm.LookupString(1330117669, null, 0), 9);
                        typeCodes.Add(ConfigStore.StringResolver.S(401903737, 9, typeof(IItemSource), 0), 10);
                        typeCodes.Add(PreferencesPanel3.LookupString(1421704361, 3, 14L), 11);
                        typeCodes.Add(FlatStyleApplier.DecryptCachedString(null, typeof(CookieJar), 1198586340, 6), 12);
                        typeCodes.Add(ParameterEncoder.P('T', 1284314927, typeof(MainForm4), 5), 13);
                        typeCodes.Add(SafeNativeHandle.DecodeString(994729625, null, 1), 14);
                        typeCodes.Add(SettingsXml.DecodeString(7, 'K', 86942426, null), 15);
                        typeCodes.Add(RegistryAccess.DecodeString(605066820, 5, null), 16);
                        InteropHelpers.ValueCache = typeCodes;
                    }

                    // TryGetValue sets the out value to 0 on a miss, which would select the first
                    // case and its cast, so the code is reset to -1 to reach the default branch.
                    if (!InteropHelpers.ValueCache.TryGetValue(typeName, out typeCode))
                        typeCode = -1;
                }

                // Each case unboxes rawValue to exactly one type; unboxing a boxed value to any
                // other type throws InvalidCastException.
                switch (typeCode)
                {
                    case 0:
                        value2 = RoundedPanel.ConvertToString((bool)rawValue, 'ǹ', 'Ə');
                        break;
                    case 1:
                        value2 = HardwareFingerprint.ConvertByteToText((byte)rawValue, 202, 245);
                        break;
                    case 2:
                        value2 = SettingsPanel2.ToXmlString((char)rawValue, 1022, 'ϑ');
                        break;
                    case 3:
                        value2 = TimeoutElement.FormatXmlDateTime((DateTime)rawValue, XmlDateTimeSerializationMode.RoundtripKind, 'ƴ', 406);
                        break;
                    case 4:
                        value2 = FlagTests.FormatDateTimeOffset((DateTimeOffset)rawValue, 608, 533);
                        break;
                    case 5:
                        value2 = BrowserControl.FormatDecimal((decimal)rawValue, '\u031F', 796);
                        break;
                    case 6:
                        value2 = SettingsXml.FormatDouble((double)rawValue, 489, 'Ǆ');
                        break;
                    case 7:
                        // XmlConvert produces culture-invariant XML Schema text; for example, 1.5f
                        // gives "1.5" whatever the current culture is.
                        value2 = XmlConvert.ToString((float)rawValue);
                        break;
                    case 8:
                        value2 = XmlConvert.ToString((Guid)rawValue);
                        break;
                    case 9:
                        value2 = XmlConvert.ToString((short)rawValue);
                        break;
                    case 10:
                        value2 = XmlConvert.ToString((int)rawValue);
                        break;
                    case 11:
                        value2 = XmlConvert.ToString((long)rawValue);
                        break;
                    case 12:
                        value2 = XmlConvert.ToString((sbyte)rawValue);
                        break;
                    case 13:
                        // TimeSpan is written as an XML duration; for example, 90 minutes gives
                        // "PT1H30M".
                        value2 = XmlConvert.ToString((TimeSpan)rawValue);
                        break;
                    case 14:
                        value2 = XmlConvert.ToString((ushort)rawValue);
                        break;
                    case 15:
                        value2 = XmlConvert.ToString((uint)rawValue);
                        break;
                    case 16:
                        value2 = XmlConvert.ToString((ulong)rawValue);
                        break;
                    default:
                        value2 = rawValue.ToString();
                        break;
                }
            }

            // A null text result writes no element at all.
            if (value2 != null)
            {
                writer.WriteElementString(name, value2);
            }

            return false;
        }

        public static void WriteObject(XmlWriter writer, object value)
        {
            WriteProperties(writer, value, null);
        }

        /// <summary>
        /// Writes every public instance property of value's runtime type as a child element, in the
        /// order returned, without adding a wrapping element.
        /// </summary>
        public static void WriteProperties(XmlWriter writer, object value, nJ getValue)
        {
            PropertyInfo[] props = (PropertyInfo[])MemberHelpers.GetPropertiesByFlags<Type>(PersistenceHelper.GetObjectType<object>(value, 897, 959), BindingFlags.Instance | BindingFlags.Public, 988, 'ζ');
            for (int i = 0; i < props.Length; i++)
            {
                PropertyInfo prop = props[i];
                WritePropertyValue(writer, (PropertyInfo)prop, value, getValue);
            }
        }

        public static void WriteElement(XmlWriter writer, object value)
        {
            WriteObjectElement(writer, value, (nJ)null);
        }

        /// <summary>
        /// Writes value as one element. A null value or an object without content writes nothing,
        /// not even an empty element.
        /// </summary>
        public static void WriteObjectElement(XmlWriter writer, object value, nJ getValue)
        {
            if (value == null) return;

            object nameObj = null;
            string name;
            string value2;

            // The element name comes from XmlRootAttribute.ElementName on the runtime type, base
            // types included, or else from ImageListSetter.j.
            if (TryGetTypeAttributeValue(PersistenceHelper.GetObjectType<object>(value, 967, 1017), typeof(XmlRootAttribute), "ElementName", true, ref nameObj))
                name = nameObj.ToString();
            else
                name = ImageListSetter.j<MemberInfo>(PersistenceHelper.GetObjectType<object>(value, 54, 8), 'ƨ', 412);

            // Another XmlRootAttribute property, whose name comes from a lookup, supplies the
            // namespace; if it is absent, value2 is null and the element gets no namespace.
            if (TryGetTypeAttributeValue(PersistenceHelper.GetObjectType<object>(value, 944, 910), typeof(XmlRootAttribute), ConfigStore.StringResolver.S(401903728, 6, typeof(Velrinia.WebSpider.ParsingPreference.PreferenceDefaults), 6), true, ref nameObj))
                value2 = nameObj.ToString();
            else
                value2 = null;

            if (HasContent(value))
            {
                writer.WriteStartElement(name, value2);
                {
                    // IXmlSerializable objects write their own content inside the start and end
                    // tags; the callback is not applied to them.
                    if (value is IXmlSerializable)
                    {
                        ((IXmlSerializable)value).WriteXml(writer);
                    }
                    else
                        WriteProperties(writer, value, getValue);
                }
                writer.WriteEndElement();
            }
        }

        public static void ReadProperties(XmlReader reader, object value)
        {
            ReadProperties(reader, value, (nJ)null);
        }

        /// <summary>
        /// Reads sibling elements into value's properties until the reader reaches a node that is
        /// not an element, such as the parent's end tag.
        /// </summary>
        public static void ReadProperties(XmlReader reader, object value, nJ setValue)
        {
            PropertyInfo[] touchedProps = (PropertyInfo[])MemberHelpers.GetPropertiesByFlags<Type>(PersistenceHelper.GetObjectType<object>(value, 779, 821), BindingFlags.Instance | BindingFlags.Public, 639, 'ȕ');
            // Element names become the keys; Dictionary.Add throws ArgumentException if two
            // non-ignored properties resolve to the same name.
            Dictionary<string, PropertyInfo> props = new Dictionary<string, PropertyInfo>(touchedProps.Length);
            for (int i = 0; i < touchedProps.Length; i++)
            {
                PropertyInfo prop = touchedProps[i];
                if (ConsentForm.HasAttribute<Type, MemberInfo>(prop, typeof(XmlIgnoreAttribute), false, 573, 606)) continue;

                props.Add(GetXmlElementName(prop), prop);
            }

            // MoveToContent skips whitespace, comments and processing instructions before each
            // element.
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                PropertyInfo info;
                // Elements that match no property are skipped together with their whole subtree.
                if (!props.TryGetValue(HardwareFingerprint.ReadXmlNodeText<XmlReader>(reader, 'ə', 514), out info))
                {
                    reader.Skip();
                    reader.MoveToContent();
                    continue;
                }

                // Nested objects are read into the instance the property already holds, and the
                // property itself is never assigned. A null property value therefore makes
                // ReadObjectElement throw ArgumentNullException. setValue is not invoked for
                // nested objects.
                if (!IsSimpleType(ConsentForm.GetPropertyType<PropertyInfo>(info, 357, 277)))
                {
                    ReadObject(reader, info.GetValue(value, null));
                    continue;
                }

                object objValue = null;
                // Enum properties are parsed from the element's text; other simple types are
                // consumed and converted by ReadElementContentAs, so <Count>5</Count> gives the
                // int 5.
                if (ObjectReference.IsEnumType<Type>(ConsentForm.GetPropertyType<PropertyInfo>(info, 588, 572), 'Ś', 'Č'))
                    objValue = SettingItem.ParseEnumValue<string, Type>(ConsentForm.GetPropertyType<PropertyInfo>(info, 52, 68), ListTrimmer.L<XmlReader>(reader, 39, 71), 'ϵ', 940);
                else
                    objValue = reader.ReadElementContentAs(ConsentForm.GetPropertyType<PropertyInfo>(info, 293, 341), null);

                // The callback may replace objValue, but SetValue runs whatever the callback
                // returns.
                if (setValue != null)
                    setValue(info, value, ref objValue);
                info.SetValue(value, objValue, null);
            }
        }

        public static void ReadObject(XmlReader reader, object value)
        {
            ReadObjectElement(reader, value, (nJ)null);
        }

        /// <summary>
        /// Reads one element into an existing, non-null object.
        /// </summary>
        public static void ReadObjectElement(XmlReader reader, object value, nJ setValue)
        {
            if (value == null)
                throw new System.ArgumentNullException(BrowserControl.FeatureSettings.DecodeStringEntry('î', 19, 334939269, 8));

            SettingsPanel5.ReadContentNodeType<XmlReader>(reader, 557, 552);

            // IXmlSerializable objects read themselves, with no name check and no callback.
            if (value is IXmlSerializable)
            {
                ((IXmlSerializable)value).ReadXml(reader);
                return;
            }

            object nameObj = null;

            string name;

            // The expected name is resolved the same way WriteObjectElement resolves it, so output
            // from that method reads back.
            if (TryGetTypeAttributeValue(PersistenceHelper.GetObjectType<object>(value, 116, 74), typeof(XmlRootAttribute), "ElementName", true, ref nameObj))
                name = ObjectConverter.Coerce<object>(nameObj, 722, 751);
            else
                name = ImageListSetter.j<MemberInfo>(PersistenceHelper.GetObjectType<object>(value, 678, 664), '²', 134);

            // The reader's current name text is compared with the expected name through
            // IsDifferentReference; a true result throws XmlException.
            if (LoginForm.IsDifferentReference<string, string>(HardwareFingerprint.ReadXmlNodeText<XmlReader>(reader, 'Ǥ', 447), name, 84, 18))
                throw new XmlException(ConfigStore.StringResolver.S(401903683, 2, typeof(UiHelpers), 1));

            // Order matters: consume the start tag, move to the first child, read the children,
            // then consume the end tag on which the ReadProperties loop stops.
            reader.ReadStartElement();

            reader.MoveToContent();

            ReadProperties(reader, value, setValue);

            reader.ReadEndElement();
        }

        public static void DeserializeFromString(string value, object outputValue)
        {
            Deserialize(value, outputValue, null);
        }

        /// <summary>
        /// Parses an XML string into the existing outputValue, which must not be null. Both the
        /// string reader and the XML reader are disposed afterwards.
        /// </summary>
        public static void Deserialize(string value, object outputValue, nJ setValue)
        {
            using (TextReader sr = new StringReader(value))
            using (XmlReader reader = (XmlReader)DialogHost2.ControlLayout.BuilderEditor.u<TextReader>((StringReader)sr, 885, 808))
            {
                SettingsPanel5.ReadContentNodeType<XmlReader>(reader, 716, 713);
                ReadObjectElement(reader, outputValue, setValue);
            }
        }

        /// <summary>
        /// Serializes value without an XML declaration. When WriteObjectElement writes nothing (a
        /// null value or no content), the builder stays empty and the result is an empty string.
        /// </summary>
        public static string SerializeToString(object value, nJ getValue)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;

            // The using block closes the writer before sb is read, so any buffered output has
            // reached the builder.
            using (XmlWriter writer = (XmlWriter)BrowserControl.Q<StringBuilder, XmlWriterSettings>(sb, settings, 989, '϶'))
                WriteObjectElement(writer, value, getValue);

            return sb.ToString();
        }

        public static string Serialize(object value)
        {
            return SerializeToString(value, null);
        }

        /// <summary>
        /// Runs once, before any member of this class is first used.
        /// </summary>
        static PropertySerializer()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        /// <summary>
        /// DynamicInvoke checks the arguments at run time: an argument count or types that do not
        /// match throw, and exceptions from the target arrive wrapped in TargetInvocationException.
        /// </summary>
        internal static object InvokeDelegate<T0>(T0 @delegate, object[] parameters, int key1, char key2) where T0 : System.Delegate
        {
            return @delegate.DynamicInvoke(parameters);
        }

        /// <summary>
        /// uriString is cast to string, so a non-string argument throws InvalidCastException; for
        /// text that is not a valid URI, the method returns false and result is null.
        /// </summary>
        internal static bool TryCreateUri<T0>(T0 uriString, System.UriKind uriKind, ref System.Uri result, char key1, char key2) where T0 : class
        {
            return System.Uri.TryCreate((string)(object)uriString, uriKind, out result);
        }

        /// <summary>
        /// Returns the member's attributes of attributeType; with inherit true, those on base
        /// members are included.
        /// </summary>
        internal static object[] GetAttributes<T0, T1>(T1 member, T0 attributeType, bool inherit, int key1, int key2) where T0 : System.Type where T1 : System.Reflection.MemberInfo
        {
            return member.GetCustomAttributes(attributeType, inherit);
        }

        /// <summary>
        /// Parses with the current culture: "40000" exceeds short's range and throws
        /// OverflowException, and null throws ArgumentNullException.
        /// </summary>
        internal static short ParseShort<T0>(T0 value, short key1, int key2) where T0 : class
        {
            return short.Parse((string)(object)value);
        }

        internal static void ApplyGridColors<T0>(T0 grid, Color color, short key1, char key2) where T0 : System.Windows.Forms.DataGrid
        {
            grid.BackgroundColor = color;
        }

        internal static void ShowControl<T0>(T0 control, char key1, short key2) where T0 : System.Windows.Forms.Control
        {
            control.Show();
        }
    }
}
