/*
 * Holds a header and a body string that live either in the inherited Attributes dictionary or,
 * when a Source is attached, in that IDualProperties object, where the header maps to its
 * Description pair and the body to its Version pair. The static constructor registers a
 * serialization resolver before any instance is used. CopyFrom moves both texts between instances
 * of the same type through the property setters. Static helpers wrap single library calls, and a
 * nested struct groups toolbar buttons and a component container.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace Support
{
    [XmlType(IncludeInSchema=false)]
    public sealed class SoapMessage : SerializableItem
    {
        #region Constructors

        /// <summary>
        /// Runs once per application domain, before the first instance is created or any static
        /// member is used.
        /// </summary>
        static SoapMessage()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }

        public SoapMessage()
        {

        }

        public SoapMessage(string body, string header)
        {
            Body = body;
            Header = header;
        }

        /// <summary>
        /// Once Source is set, Header and Body read and write through it and Attributes is not
        /// touched.
        /// </summary>
        internal SoapMessage(IDualProperties info)
        {
            Source = info;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets/Sets the header text
        /// </summary>
        public string Header
        {
            get
            {
                // Without a Source, a missing "Header" key yields null rather than throwing.
                if (Source == null)
                    return Attributes.ContainsKey("Header") ? (string)Attributes["Header"] : null;
                else
                    return ((IDualProperties)(Source)).Description();
            }
            set
            {
                if (Source == null)
                    Attributes["Header"] = value;
                else
                    ((IDualProperties)(Source)).SetDescription(value);
            }
        }

        /// <summary>
        /// Gets/Sets the body text
        /// </summary>
        [XmlElement("Body")]
        public string Body
        {
            get
            {
                // Body uses the source's Version pair, not Description as Header does.
                if (Source == null)
                    return Attributes.ContainsKey("Body") ? (string)Attributes["Body"] : null;
                else
                    return ((IDualProperties)(Source)).Version();
            }
            set
            {
                if (Source == null)
                {
                    Attributes["Body"] = value;
                }
                else
                    ((IDualProperties)(Source)).SetVersion(value);
            }
        }

        #endregion

        #region Synchronize-overriden functions

        protected override void CopyFrom(SerializableItem other)
        {
            // A source of any other runtime type is ignored silently, leaving this instance
            // unchanged.
            if (other.GetType() != GetType())
            {
                return;
            }
            else
            {
                // Header and Body are copied through their setters, so they land in this
                // instance's Source when it has one, otherwise in its Attributes.
                base.CopyFrom(other);
                Header = ((SoapMessage)other).Header;
                Body = ((SoapMessage)other).Body;
            }
        }

        #endregion

        #region Methods to re-define

        public override string ToString()
        {
            return AlternateWebRequestCreator.FormatText<object, string, object, object>(StringResources.LookupText10(), Header, Body, Id, 634, 'Ɇ');
        }
        #endregion

        #region Helpers

        /// <summary>
        /// first must be a string or this throws; a non-string second becomes null and compares
        /// unequal.
        /// </summary>
        internal static bool StringsEqual<T0, T1>(T0 first, T1 second, StringComparison comparison, short key1, short key2) where T0 : class where T1 : class
        {
            string text = first as string;
            return text.Equals(second as string, comparison);
        }

        internal static string ReadNodeName<T0>(T0 reader, char key1, int key2) where T0 : XmlReader
        {
            return reader.Name;
        }

        internal static void LoadXmlKey<T0, T1>(T1 algorithm, T0 xml, short key1, int key2) where T0 : class where T1 : AsymmetricAlgorithm
        {
            // A non-string xml argument reaches FromXmlString as null.
            algorithm.FromXmlString(xml as string);
        }

        internal static void CopyTextBoxText<T0>(T0 textBox, int key1, short key2) where T0 : System.Windows.Forms.TextBoxBase
        {
            textBox.Copy();
        }

        /// <summary>
        /// start is passed by ref but not modified; Add throws OverflowException if the sum exceeds
        /// the TimeSpan range.
        /// </summary>
        internal static TimeSpan AddDuration(ref TimeSpan start, TimeSpan duration, char key1, short key2)
        {
            return start.Add(duration);
        }

        #endregion

        #region Nested type: ToolbarButtons
        /// <summary>
        /// Auto layout lets the runtime choose field order.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct ToolbarButtons
        {
            internal System.Windows.Forms.ToolBarButton OpenButton;
            internal System.Windows.Forms.ToolBarButton SaveButton;
            internal System.Windows.Forms.ToolBarButton CutButton;
            internal System.Windows.Forms.ToolBarButton PasteButton;
            internal System.ComponentModel.Container Components;
        }
        #endregion
    }
}
