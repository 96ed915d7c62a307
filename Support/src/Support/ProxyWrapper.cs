#pragma warning disable 1591

namespace Support {
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Windows.Forms;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public sealed class ProxyWrapper : DurationConverter {
        
        private ChildRef P;
        
        internal ProxyWrapper(ResourceId d, IItemObject e, ChildRef j) : 
                base(d, e) {
            this.P = j;
        }
        
        internal ProxyWrapper(ResourceId d, IPackageBackend e) : 
                base(d, e) {
        }
        
        public string Name {
            get {
                if (this.P == null) {
                    return ((string)(v.i()));
                }
                return this.P.L();
            }
        }
        
        public uint Revision {
            get {
                if (this.P == null) {
                    throw new TextProcessingException();
                }
                return this.P.w();
            }
        }
        
        public System.Guid Identifier {
            get {
                if (this.P == null) {
                    return System.Guid.Empty;
                }
                return new System.Guid(this.P.X());
            }
        }
        
        public override ParentRef Context {
            get {
                if (this.P != null) {
                    return this.P.F();
                }
                return base.Context;
            }
        }
        
        public void Release() {
            this.Dispose();
            if (this.P != null) {
                BrowserControl.FeatureSettings.GetComObjectSize<object>(this.P, 56, 33);
            }
        }
        
        public void Flush() {
            if (this.P != null) {
                this.P.k();
            }
        }
        
        static ProxyWrapper() {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
        
        internal static void ConfigureDialog<T0, T1>(T1 dialog, T0 value, char key, char selector) where
        T0 : class where T1 : FileDialog {
            switch ((selector ^ key) - 23) {
            case 0:
                dialog.Title = ((string)((object)(value)));
                break;
            case 1:
                dialog.InitialDirectory = ((string)((object)(value)));
                break;
            }
        }
        
        internal static System.Management.ManagementObjectCollection.ManagementObjectEnumerator GetManagementEnumerator<T0>(T0 collection, short key, char selector) where
        T0 : System.Management.ManagementObjectCollection {
            object result = null;
            if ((key ^ selector) - 125 == 0) {
                result = collection.GetEnumerator();
            }
            return result as System.Management.ManagementObjectCollection.ManagementObjectEnumerator;
        }
        
        internal static void AddEntry<T0, T1, T2>(T2 table, T1 key, T0 value, char selector, short code) where
        T2 : System.Collections.Hashtable {
            if ((code ^ selector) - 99 == 0) {
                table.Add(key, value);
            }
        }
        
        internal static void SetSorter<T0, T1>(T1 listView, T0 sorter, int key, int selector) where
        T0 : System.Collections.IComparer where T1 : System.Windows.Forms.ListView {
            if ((selector ^ key) - 63 == 0) {
                listView.ListViewItemSorter = sorter;
            }
        }
        
        internal static void LoadObject<T0>(T0 managementObject, int key, int selector) where
        T0 : System.Management.ManagementObject {
            if ((selector ^ key) - 116 == 0) {
                managementObject.Get();
            }
        }
        
        internal static string GetSpecialFolderPath(System.Environment.SpecialFolder folder, char selector, int key) {
            if ((selector ^ key) - 104 == 0) {
                return System.Environment.GetFolderPath(folder);
            }
            return null;
        }
        
        internal static void SetSortingAllowed<T0>(T0 tableStyle, bool allowSorting, int key, char selector) where
        T0 : System.Windows.Forms.DataGridTableStyle {
            if ((selector ^ key) - 124 == 0) {
                tableStyle.AllowSorting = allowSorting;
            }
        }
        
        internal static System.Data.DataRow a<T0>(T0 rows, int index, int key, int selector) where
        T0 : class {
            return ((System.Data.DataRowCollection)((object)(rows)))[index];
        }
        
        internal sealed class OptionsForm {
            
            internal System.Windows.Forms.TabControl MainTabs;
            
            internal System.Windows.Forms.TabPage SettingsTab;
            
            internal System.Windows.Forms.CheckBox EnableLoggingCheck;
            
            internal System.Windows.Forms.CheckBox EnableCachingCheck;
            
            internal FlatGroupBox PrimaryGrid;
            
            internal System.Windows.Forms.CheckBox EnableSortingCheck;
            
            internal System.Windows.Forms.Button BrowseButton;
            
            internal FlatGroupBox SecondaryGrid;
            
            internal System.Windows.Forms.Label PathLabel;
            
            internal FlatGroupBox TertiaryGrid;
            
            internal System.Windows.Forms.Label TimeoutLabel;
            
            internal System.Windows.Forms.Label HostLabel;
            
            internal System.Windows.Forms.TextBox StartPathTextBox;
            
            internal System.Windows.Forms.TextBox FilterTextBox;
            
            internal System.Windows.Forms.TextBox OutputPathTextBox;
            
            internal System.Windows.Forms.Label StatusLabel;
            
            internal System.ComponentModel.Container Components;
            
            internal System.Windows.Forms.Label CountLabel;
            
            internal SettingsPanel3 Config;
            
            internal System.Windows.Forms.Button SaveButton;
            
            internal System.Windows.Forms.ListView ResultsList;
            
            internal System.Windows.Forms.ColumnHeader NameColumn;
            
            internal System.Windows.Forms.ColumnHeader SizeColumn;
            
            internal System.Windows.Forms.ColumnHeader DateColumn;
            
            internal System.Windows.Forms.Button CancelButton;
            
            internal System.Windows.Forms.PictureBox LogoPicture;
            
            internal System.Windows.Forms.PictureBox WarningIcon;
            
            internal System.Windows.Forms.PictureBox ErrorIcon;
            
            internal System.Windows.Forms.PictureBox InfoIcon;
            
            internal System.Windows.Forms.CheckBox EnableProxyCheck;
            
            internal FlatGroupBox ProxyGrid;
            
            internal System.Windows.Forms.CheckBox UseCookiesCheck;
            
            internal System.Windows.Forms.CheckBox VerboseCheck;
            
            internal System.Windows.Forms.Button ResetButton;
            
            internal Velrinia.Application.WebSpiderFamily.UserInterface.Model.ApplicationContext AppContext;
            
            internal OptionsForm() {
            }
        }
    }
}
