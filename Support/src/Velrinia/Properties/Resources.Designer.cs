namespace Velrinia.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal sealed class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Velrinia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GetLogoBitmap() {
            object obj = ResourceManager.GetObject("8411_15891_9bdee3d4c73ef8d9c17ddaaff77ba577", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GetBannerBitmap() {
            object obj = ResourceManager.GetObject("8411_15890_ac09abef8f23f2f5cebd71816a0e3d2b", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GetIconBitmap() {
            object obj = ResourceManager.GetObject("8411_15889_8d21d88a030cbc2c70555ae379b7f942", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GetArrowBitmap() {
            object obj = ResourceManager.GetObject("8411_15888_1470bad6d53b4c1204b6b3a877010b7f", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GetSplashBitmap() {
            object obj = ResourceManager.GetObject("Splash", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string GetTitle() {
            return ResourceManager.GetString("UsingDotNetNamespaces", resourceCulture);
        }
        
        /// <summary>
        ///   Returns the container that holds the specified component.
        /// </summary>
        internal static System.ComponentModel.IContainer CreateContainer<T0>(T0 component, char c, short d) where T0 : System.ComponentModel.Component {
            return component.Container;
        }
        
        /// <summary>
        ///   Sets the size of the specified form.
        /// </summary>
        internal static void ApplyFormSize<T0>(T0 form, System.Drawing.Size size, short d, char e) where T0 : System.Windows.Forms.Form {
            form.Size = size;
        }
        
        /// <summary>
        ///   Sets whether the specified grid is displayed in flat mode.
        /// </summary>
        internal static void ApplyFlatMode<T0>(T0 grid, bool flat, char d, short e) where T0 : System.Windows.Forms.DataGrid {
            grid.FlatMode = flat;
        }
    }
}
