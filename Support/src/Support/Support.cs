/*
 * Keeps a per-page set of blocked extension strings in PageInfo. The set is seeded from a 22-entry
 * default list and carried through binary serialization: just before serializing it is copied into
 * a Hashtable, and the deserialization callback turns it back into a HashSet. Alongside it sit a
 * filter check over three arrays, two byte-sized enums, and a lazily created resource manager that
 * loads bitmap icons. The resource class also groups control references for a list view and a
 * login form.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;

using System.Runtime.Serialization;

using Support;

namespace Velrinia.WebSpider {
  [Serializable]
  public class PageInfo : ICloneable, IDeserializationCallback {
    /// <summary>
    /// Only filled while serializing, mapping each extension to itself, and read back during
    /// deserialization; between those points the live set is __et.
    /// </summary>
    protected Hashtable extensionTable;
    [NonSerialized]
    private HashSet<String> __et;
    public object tag;
    /// <summary>
    /// The constructor does not run on deserialization, which is why the callback, not this
    /// constructor, restores __et in that case.
    /// </summary>
    public PageInfo() {
      this.__et = new HashSet<String>();
      this.Initialize();
    }
    #region IDeserializationCallback 成员
    void IDeserializationCallback.OnDeserialization(Object obj) {
      if (this.extensionTable != null) {
        // A deserialized Hashtable completes its own rebuild in its OnDeserialization, so its keys
        // must not be enumerated before this call.
        this.extensionTable.OnDeserialization(obj);
        //再恢复被屏蔽扩展名
        this.__et = new HashSet<String>();
        CollectionUtil.CopyKeys(this.extensionTable, this.__et);
        // The table is cleared and dropped after its keys are copied, leaving __et as the only
        // holder of the extensions.
        this.extensionTable.Clear();
        this.extensionTable = null;
      }
    }
    [OnSerializing]
    private void OnSerializing(StreamingContext context) {
      // A new table is built on every serialization from the current set, so additions made since
      // the last save are included.
      this.extensionTable = new Hashtable();
      foreach (String extension in this.__et) {
        this.extensionTable[extension] = extension;
      }
    }
    #endregion
    #region ICloneable 成员
    public object Clone() {
      // The new instance starts with the defaults from Initialize, but they are discarded by the
      // fresh set on the next line. The copy therefore holds only this instance's extensions, and
      // tag is not carried over.
      PageInfo pageInfo = new PageInfo();
      pageInfo.__et = new HashSet<String>();
      CollectionUtil.CopyStrings(this.__et, pageInfo.__et);
      return pageInfo;
    }
    #endregion
    /// <summary>
    /// Empties the set before adding, so a null argument leaves it empty rather than unchanged.
    /// </summary>
    protected void ReplaceAll(ICollection<String> extensions) {
      this.__et.Clear();
      if (extensions == null) {
        return;
      }
      foreach (String extension in extensions) {
        this.AddUrl(extension);
      }
    }
    /// <summary>
    /// 初始化被屏蔽扩展名。
    /// </summary>
    protected void Initialize() {
      // Each construction starts from the same 22 default entries; duplicates among them collapse
      // into one set element.
      this.ReplaceAll(PageInfo.DefaultExtensions());
    }
    /// <summary>
    /// 屏蔽指定的扩展名。
    /// </summary>
    public void AddRange(String[] extensions) {
      // Clears first, so the call replaces the whole set rather than appending. Entries are
      // trimmed, and ones that become empty are skipped: for example { " a ", "  " } leaves just
      // "a".
      this.__et.Clear();
      foreach (String extension in extensions) {
        String regularExtension = extension.Trim();
        if (String.IsNullOrEmpty(regularExtension)) {
          continue;
        }
        this.AddUrl(regularExtension);
      }
    }
    public void E(String[] extensions) {
      // Same result as AddRange, including clearing the existing set.
      this.AddRange(extensions);
    }
    public void AddUrl(String extension) {
      // Adds the string unchanged, without trimming, so "x" and " x" are stored as two entries.
      if (!this.__et.Contains(extension)) {
        this.__et.Add(extension);
      }
    }
    /// <summary>
    /// 判断指定的文件扩展名是否已屏蔽。
    /// </summary>
    public Boolean IsAllowed(String extension) {
      if (extension == null) {
        return true;
      }
      Boolean blocked = this.__et.Contains(extension);
      if (blocked) {
        return true;
      }
      if (extension.Length > 7) {
        return true;
      }
      if (extension.Length <= 0) {
        return false;
      }
      return extension[0] == '-';
    }
    /// <summary>
    /// 取得被屏蔽的扩展名数组。
    /// </summary>
    public String[] ToArray() {
      ICollection<String> et = this.__et;
      // Returns a snapshot array; changing it does not affect the set, and element order follows
      // HashSet enumeration, not insertion.
      String[] extensionArray = new String[et.Count];
      et.CopyTo(extensionArray, 0);
      return extensionArray;
    }
    /// <summary>
    /// 默认扩展名集合。
    /// </summary>
    public static String[] DefaultExtensions() {
      // The array length must match the 22 assignments below; each index from 0 to 21 is filled
      // once from KnownKeys.
      String[] extensionArray = new String[22];
      extensionArray[0] = KnownKeys.AuthorKey;
      extensionArray[1] = KnownKeys.PageTitleKey;
      extensionArray[2] = KnownKeys.SizeKey;
      extensionArray[3] = KnownKeys.ContentTypeKey;
      extensionArray[4] = KnownKeys.DomainKey;
      extensionArray[5] = KnownKeys.PathKey;
      extensionArray[6] = KnownKeys.UrlKey;
      extensionArray[7] = KnownKeys.DepthKey;
      extensionArray[8] = KnownKeys.StatusKey;
      extensionArray[9] = KnownKeys.LanguageKey;
      extensionArray[10] = KnownKeys.EncodingKey;
      extensionArray[11] = KnownKeys.DateKey;
      extensionArray[12] = KnownKeys.ModifiedKey;
      extensionArray[13] = KnownKeys.HeaderKey;
      extensionArray[14] = KnownKeys.RefererKey;
      extensionArray[15] = KnownKeys.ParentKey;
      extensionArray[16] = KnownKeys.ValueKey;
      extensionArray[17] = KnownKeys.TitleKey;
      extensionArray[18] = KnownKeys.LinksKey;
      extensionArray[19] = KnownKeys.MetaKey;
      extensionArray[20] = KnownKeys.UserKey;
      extensionArray[21] = KnownKeys.NameKey;
      return extensionArray;
    }

    #region 扩展名
    /// <summary>
    /// Key strings are computed once, when the class is first accessed, through static helper
    /// calls; DefaultExtensions reads them in a fixed order.
    /// </summary>
    internal static class KnownKeys {
      public static readonly short Version = 37;
      public static readonly String PageTitleKey = BrowserControl.FeatureSettings.DecodeStringEntry('á', 9, 334944387, 0);
      public static readonly String AuthorKey = BrowserControl.FeatureSettings.DecodeStringEntry('\x0', 7, 334944398, 6);
      public static readonly String UrlKey = BrowserControl.FeatureSettings.DecodeStringEntry('ü', 30, 334944630, 0);
      public static readonly String DomainKey = BrowserControl.FeatureSettings.DecodeStringEntry('k', 22, 334944636, 0);
      public static readonly String PathKey = BrowserControl.FeatureSettings.DecodeStringEntry('Þ', 11, 334944636, 6);
      public static readonly String DepthKey = BrowserControl.FeatureSettings.DecodeStringEntry('\u0086', 2, 334944619, 8);
      public static readonly String StatusKey = BrowserControl.FeatureSettings.DecodeStringEntry('\x2', 7, 334944621, 4);
      public static readonly String LanguageKey = BrowserControl.FeatureSettings.DecodeStringEntry('X', 1, 334944606, 8);
      public static readonly String EncodingKey = BrowserControl.FeatureSettings.DecodeStringEntry('A', 28, 334944606, 3);
      public static readonly String ContentTypeKey = BrowserControl.FeatureSettings.DecodeStringEntry('7', 31, 334944606, 5);
      public static readonly String SizeKey = BrowserControl.FeatureSettings.DecodeStringEntry('\x15', 27, 334944583, 4);
      public static readonly String DateKey = BrowserControl.FeatureSettings.DecodeStringEntry('D', 1, 334944584, 3);
      public static readonly String ModifiedKey = BrowserControl.FeatureSettings.DecodeStringEntry('Í', 7, 334944564, 5);
      public static readonly String HeaderKey = BrowserControl.FeatureSettings.DecodeStringEntry('\x1A', 15, 334944575, 0);
      public static readonly String RefererKey = BrowserControl.FeatureSettings.DecodeStringEntry('¾', 10, 334944548, 1);
      public static readonly String ParentKey = BrowserControl.FeatureSettings.DecodeStringEntry('{', 26, 334944548, 7);
      public static readonly String ValueKey = BrowserControl.FeatureSettings.DecodeStringEntry('1', 22, 334944558, 7);
      public static readonly String TitleKey = FlatStyleApplier.DecryptCachedString(null, typeof(LT), 1198586030, 2);
      public static readonly String LinksKey = SettingsXml.DecodeString(4, 'r', 86944100, null);
      public static readonly String MetaKey = SafeNativeHandle.DecodeString(994728284, null, 0);
      public static readonly String UserKey = BrowserControl.FeatureSettings.DecodeStringEntry('C', 10, 334944531, 4);
      public static readonly String NameKey = BrowserControl.FeatureSettings.DecodeStringEntry('[', 14, 334944539, 6);
    }
    #endregion
  }
}
namespace Support {
  public static class Defaults {
    internal static char[] Buffer;
    /// <summary>
    /// Returns true only if all three validator calls return true. It stops at the first false, so
    /// later arrays are then never passed to the validator.
    /// </summary>
    public static Boolean TryLoadFilters(ref String[] extensions, ref String[] blocked, ref String[] allowed) {
      if (!ArrayValidator.IsEmptyArray(ref extensions)) {
        return false;
      }
      if (!ArrayValidator.IsEmptyArray(ref blocked)) {
        return false;
      }
      return ArrayValidator.IsEmptyArray(ref allowed);
    }
    /// <summary>
    /// Byte-backed state of a load, in the order Idle, Loading, Loaded.
    /// </summary>
    public enum LoadState : byte {
      Idle = 0,
      Loading = 1,
      Loaded = 2
    }
    /// <summary>
    /// Byte-backed item category; Unknown is 0, so a default-initialized value reads as Unknown.
    /// </summary>
    public enum ItemKind : byte {
      Unknown = 0,
      File = 1,
      Folder = 2,
      Link = 3,
      Archive = 4,
      Root = 5
    }
  }
}
namespace Support {
  /// <summary>
  /// Provides access to global resources.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
  internal sealed class ImageResources {
    /// <summary>
    /// Created on first access by the ResourceManager getter and reused afterwards.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceManager;
    /// <summary>
    /// Stays null unless Culture is set; ResourceManager.GetObject with a null culture uses the
    /// current thread's UI culture.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;
    internal ImageResources() {
    }
    /// <summary>
    /// Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
      get {
        // Lazy creation without locking; concurrent first calls may each build a manager, and the
        // last assignment wins.
        if (object.ReferenceEquals(resourceManager, null)) {
          // The base name must match the embedded resource name in this assembly, or every lookup
          // below finds nothing.
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Support.ImageResources", typeof(ImageResources).Assembly);
          resourceManager = temp;
        }
        return resourceManager;
      }
    }
    /// <summary>
    /// Overrides the current thread's CurrentUICulture property for all
    /// resource lookups using this strongly typed resource class.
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
    internal static System.Drawing.Bitmap WarningIcon() {
      // GetObject returns null when the name is missing, which the cast passes through as null. A
      // resource of another type makes the cast throw InvalidCastException.
      object obj = ResourceManager.GetObject(BrowserControl.FeatureSettings.DecodeStringEntry('\u0018', 8, 334941919, 1), resourceCulture);
      return ((System.Drawing.Bitmap)(obj));
    }
    internal static System.Drawing.Bitmap ErrorIcon() {
      // Same lookup pattern as WarningIcon, with the resource name taken from a helper call.
      object obj = ResourceManager.GetObject(BaseForm.LookupString(1330114994, null, 7), resourceCulture);
      return ((System.Drawing.Bitmap)(obj));
    }
    internal static System.Drawing.Bitmap InfoIcon() {
      object obj = ResourceManager.GetObject(BaseForm.LookupString(1330115661, null, 5), resourceCulture);
      return ((System.Drawing.Bitmap)(obj));
    }
    internal static System.Drawing.Bitmap SearchIcon() {
      object obj = ResourceManager.GetObject(ResourceLookup.j(309488612, 3, null), resourceCulture);
      return ((System.Drawing.Bitmap)(obj));
    }
    internal static System.Drawing.Bitmap BrowseIcon() {
      object obj = ResourceManager.GetObject(BrowserControl.FeatureSettings.DecodeStringEntry('.', 1, 334941368, 1), resourceCulture);
      return ((System.Drawing.Bitmap)(obj));
    }
    internal static int ReadChunk<T0>(T0 stream, byte[] buffer, int offset, int count, int key1, char key2) where T0 : System.IO.Stream {
      // Returns the count actually read, which Stream.Read may make smaller than count, and 0 at
      // end of stream.
      return stream.Read(buffer, offset, count);
    }
    internal static bool TryReadFlag<T0>(T0 reader, char key1, int key2) where T0 : System.Xml.XmlReader {
      if ((key1 ^ key2) - 99 == 0) {
        // MoveToElement returns to the owning element when the reader is on an attribute;
        // otherwise the element's content is read as a boolean.
        return reader.MoveToElement();
      }
      return reader.ReadElementContentAsBoolean();
    }
    /// <summary>
    /// Holds the four column headers of a list view and the container that owns their components.
    /// </summary>
    internal sealed class ListColumns {
      internal System.Windows.Forms.ColumnHeader NameHeader;
      internal System.Windows.Forms.ColumnHeader SizeHeader;
      internal System.Windows.Forms.ColumnHeader TypeHeader;
      internal System.Windows.Forms.ColumnHeader DateHeader;
      internal global::System.ComponentModel.IContainer components;
      internal ListColumns() {
      }
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct LoginFormControls {
      internal System.Windows.Forms.Label TitleLabel;
      internal System.Windows.Forms.TextBox UserNameBox;
      internal System.Windows.Forms.Button LoginButton;
      internal System.Windows.Forms.Button CancelButton;
      internal global::System.ComponentModel.Container Components;
      internal System.Windows.Forms.PictureBox Logo;
      internal global::Velrinia.WebSpider.Authentication Auth;
    }
  }
}
