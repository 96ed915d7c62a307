/*
 * Provides a settings panel made of a date header, a caption, a numeric text box and a second
 * label, and copies values between the panel and an ObjectConverter. ReadFromView writes the
 * header's date and time and the parsed box value into the converter, and WriteToView does the
 * reverse. Timestamp calls pass straight through to the header. The class also carries static
 * one-line wrappers for XML reading, WMI, reflection, DNS and thread queries.
 */
namespace Support
{
    using System;
    using System.Management;
    using System.Windows.Forms;

    public class SettingsPanel5 : System.Windows.Forms.UserControl, Support.IDateStamp
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label captionLabel;

        internal Support.DateRangePanel Header;

        internal System.Windows.Forms.TextBox ValueTextBox;

        private Support.WebResponse2.LabelHolder labelHolder;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the child controls between SuspendLayout and ResumeLayout so their positions are
        /// applied in one pass. Each control is added only after all of its properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.captionLabel = new System.Windows.Forms.Label();
            this.ValueTextBox = new System.Windows.Forms.TextBox();
            this.labelHolder.M = new System.Windows.Forms.Label();
            this.Header = new Support.DateRangePanel();
            this.SuspendLayout();
            this.captionLabel.AutoSize = true;
            this.captionLabel.Location = new System.Drawing.Point(15, 48);
            this.captionLabel.Name = Support.PreferencesPanel3.LookupString(1421702340, 2, 13L);
            this.captionLabel.Size = new System.Drawing.Size(68, 13);
            this.captionLabel.TabIndex = 1;
            this.captionLabel.Text = Support.ConfigStore.StringResolver.S(401905827, 4, typeof(Support.PersistenceHelper.ResourceError), 4);
            this.ValueTextBox.Location = new System.Drawing.Point(115, 45);
            this.ValueTextBox.Name = Support.ConfigStore.StringResolver.S(401907414, 2, typeof(Support.SizeRangeForm), 4);
            this.ValueTextBox.Size = new System.Drawing.Size(38, 20);
            this.ValueTextBox.TabIndex = 2;
            this.ValueTextBox.Text = Support.SettingsXml.DecodeString(5, '¾', 86944167, null);
            this.labelHolder.M.AutoSize = true;
            this.labelHolder.M.Location = new System.Drawing.Point(159, 48);
            this.labelHolder.M.Name = Support.FlatStyleApplier.DecryptCachedString(null, typeof(Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext.StartupDefaults), 1198585203, 4);
            this.labelHolder.M.Size = new System.Drawing.Size(29, 13);
            this.labelHolder.M.TabIndex = 3;
            this.labelHolder.M.Text = Support.SettingsXml.DecodeString(7, ':', 86944306, null);
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Name = Support.BaseForm.LookupString(1330114608, null, 6);
            this.Header.Size = new System.Drawing.Size(523, 35);
            this.Header.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelHolder.M);
            this.Controls.Add(this.ValueTextBox);
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.Header);
            this.Name = Support.ResourceLookup.j(309488254, 0, null);
            this.Size = new System.Drawing.Size(523, 85);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// InitializeComponent must run first, because it creates ValueTextBox, and the key filter
        /// is then attached to that box.
        /// </summary>
        public SettingsPanel5()
        {
            this.InitializeComponent();
            KeyFilter.AttachKeyFilter(this.ValueTextBox);
        }
        
        /// <summary>
        /// Reports expiry as true in every case and reads nothing from the header.
        /// </summary>
        public bool IsExpired()
        {
            return true;
        }
        
        public System.DateTime Timestamp()
        {
            return this.Header.Timestamp();
        }
        
        public void Timestamp(System.DateTime value)
        {
            this.Header.Timestamp(value);
        }
        
        /// <summary>
        /// If the text is empty, non-numeric or outside the short range (for example "40000"),
        /// TryParse fails and c keeps its previous value.
        /// </summary>
        public void ReadFromView(ObjectConverter copierSettings)
        {
            DateRangePanel.ReadDateFromPickers(copierSettings, this.Header.datePicker, this.Header.timePicker);
            short parsedValue;
            if (short.TryParse(this.ValueTextBox.Text, out parsedValue))
            {
                copierSettings.c = parsedValue;
            }
        }
        
        public void WriteToView(ObjectConverter copierSettings)
        {
            DateRangePanel.ApplyDateToPickers(copierSettings, this.Header.datePicker, this.Header.timePicker);
            this.ValueTextBox.Text = copierSettings.c.ToString();
        }
        
        static SettingsPanel5()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
        
        /// <summary>
        /// Moves past whitespace, comments and processing instructions to the next content node and
        /// returns that node's type.
        /// </summary>
        internal static System.Xml.XmlNodeType ReadContentNodeType<T0>(T0 reader, short c, short d)
            where T0 : System.Xml.XmlReader
        {
            return reader.MoveToContent();
        }
        
        /// <summary>
        /// Throws an XmlException when the reader is not positioned on an end tag.
        /// </summary>
        internal static void SkipEndElement<T0>(T0 reader, int c, short d)
            where T0 : System.Xml.XmlReader
        {
            reader.ReadEndElement();
        }
        
        internal static ManagementObjectCollection QueryInstances<T0>(T0 managementClass, short c, int p)
            where T0 : System.Management.ManagementClass
        {
            return managementClass.GetInstances();
        }
        
        internal static void ConfigureButton<T0>(T0 button, bool useVisualStyleBackColor, char d, short p)
            where T0 : System.Windows.Forms.ButtonBase
        {
            button.UseVisualStyleBackColor = useVisualStyleBackColor;
        }
        
        /// <summary>
        /// The name is cast to string, so passing any other reference type throws
        /// InvalidCastException at run time.
        /// </summary>
        internal static System.Reflection.PropertyInfo FindProperty<T0, T1>(T1 type, T0 name, int c, char d)
            where T0 : class
            where T1 : System.Type
        {
            return type.GetProperty((string)(object)name);
        }
        
        internal static object DeserializeObject<T0,
                    T1>(T1 serializer, T0 reader, int c, short p)
            where T0 : System.Xml.XmlReader
            where T1 : System.Xml.Serialization.XmlSerializer
        {
            return serializer.Deserialize(reader);
        }
        
        internal static System.Net.IPHostEntry ResolveHost<T0>(T0 hostName, short b, short c)
            where T0 : class
        {
            return System.Net.Dns.Resolve((string)(object)hostName);
        }
        
        internal static bool J<T0>(T0 thread, int c, char d)
            where T0 : class
        {
            return ((System.Threading.Thread)(object)thread).IsAlive;
        }
        
        /// <summary>
        /// Holds one mutable int, so that code can share and update a value by reference.
        /// </summary>
        internal sealed class State
        {
            
            internal int Value;
            
            internal State()
            {
            }
        }
    }
}
