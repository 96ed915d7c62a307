/*
 * Holds the settings that limit a web crawl: a depth limit, a main-server flag, and six pattern
 * lists for page title, URL and file name, each with an include side and an exclude side. Each
 * list is kept in three slots chosen by Defaults.LoadState: Idle selects the serialized field,
 * Loading the Default* array and Loaded the Fallback* array. Writes go through SetupPropert and
 * checks go through IsAllowedFor, and both map a Defaults.ItemKind to one list in the same way.
 * IsAllowed requires all three slots of a list to pass, and ResetConstraints returns every field
 * to its starting value.
 */
using System;
using System.Windows;
using System.IO;
using Support;

namespace Velrinia.WebSpider {
  /// <summary>
  /// Serializable, so the public and protected fields below are written out with the object, while
  /// the internal arrays marked NonSerialized are not.
  /// </summary>
  [Serializable]
  public class ParsingConstrains : IDocumentExporter {
    #region Variables
    /// <summary>
    /// Max level from root file to be processed 
    /// </summary>
    public short depth = -1;
    /// <summary>
    /// true - parse only files on main server, false - anywhere 
    /// </summary>
    public bool isMainServerOnly = false;
    /// <summary>
    /// collection of patterns to filter out (include) HTML pages by its Title .
    /// the rest of pages is being omitted by filter
    /// </summary>
    protected string[] descriptionInclusionConstrain = null;
    /// <summary>
    /// collection of patterns to filter out (exclude) HTML pages by its Title.
    /// other patterns are being passed by filter 
    /// </summary>
    protected string[] descriptionExclusionConstrain = null;
    /// <summary>
    /// enables title inclusion filter
    /// </summary>
    protected bool isDescriptionInclusionConstrainEnabled = false;
    /// <summary>
    /// enables title exclusion filter
    /// </summary>
    protected bool isDescriptionExclusionConstrainEnabled = false;

    /// <summary>
    /// same as description, for url
    /// </summary>
    protected string[] urlInclusionConstrain = null;
    /// <summary>
    /// URL exclusion list and the enable flags for both URL lists. No method in this class reads
    /// the six enable flags except the matching Is*Enabled getter, so setting one does not change
    /// what IsAllowed returns.
    /// </summary>
    protected string[] urlExclusionConstrain = null;
    protected bool isUrlInclusionConstrainEnabled = false;
    protected bool isUrlExclusionConstrainEnabled = false;

    /// <summary>
    /// same as description, for filename
    /// </summary>
    protected string[] fileNameInclusionConstrain = null;
    /// <summary>
    /// File name exclusion list and the enable flags for both file name lists. Like the other
    /// flags, they are only stored and returned here.
    /// </summary>
    protected string[] fileNameExclusionConstrain = null;
    protected bool isFileNameInclusionConstrainEnabled = false;
    protected bool isFileNameExclusionConstrainEnabled = false;
    /// <summary>
    /// object backup is possible.
    /// </summary>
    public object tag;
    #endregion

    #region Derived collections
    /// <summary>
    /// Loading-state (Default*) and Loaded-state (Fallback*) slots for each of the six lists.
    /// Because they are NonSerialized, a deserialized instance has them null until they are written
    /// again, since serialization does not run the constructor below.
    /// </summary>
    [NonSerialized]
    internal string[] DefaultDescriptionInclusion;
    [NonSerialized]
    internal string[] DefaultDescriptionExclusion;
    [NonSerialized]
    internal string[] DefaultUrlInclusion;
    [NonSerialized]
    internal string[] DefaultUrlExclusion;
    [NonSerialized]
    internal string[] DefaultFileNameInclusion;
    [NonSerialized]
    internal string[] DefaultFileNameExclusion;
    [NonSerialized]
    internal string[] FallbackDescriptionInclusion;
    [NonSerialized]
    internal string[] FallbackDescriptionExclusion;
    [NonSerialized]
    internal string[] FallbackUrlInclusion;
    [NonSerialized]
    internal string[] FallbackUrlExclusion;
    [NonSerialized]
    internal string[] FallbackFileNameInclusion;
    [NonSerialized]
    internal string[] FallbackFileNameExclusion;
    #endregion

    /// <summary>
    /// Calls ResetConstraints so that the derived arrays also start null. The field initializers
    /// above set only the serialized fields.
    /// </summary>
    public ParsingConstrains() {
      ResetConstraints();
    }

    /// <summary>
    /// Sets every field, serialized and derived, back to its initial value: depth -1, main-server
    /// off, all lists null and all flags false. The tag field is the one exception and keeps its
    /// value. Both the constructor and x use this.
    /// </summary>
    public void ResetConstraints() {
      depth = -1;
      isMainServerOnly = false;
      descriptionInclusionConstrain = null;
      descriptionExclusionConstrain = null;
      isDescriptionInclusionConstrainEnabled = false;
      isDescriptionExclusionConstrainEnabled = false;
      urlInclusionConstrain = null;
      urlExclusionConstrain = null;
      isUrlInclusionConstrainEnabled = false;
      isUrlExclusionConstrainEnabled = false;
      fileNameInclusionConstrain = null;
      fileNameExclusionConstrain = null;
      isFileNameInclusionConstrainEnabled = false;
      isFileNameExclusionConstrainEnabled = false;
      DefaultDescriptionInclusion = null;
      DefaultDescriptionExclusion = null;
      DefaultUrlInclusion = null;
      DefaultUrlExclusion = null;
      DefaultFileNameInclusion = null;
      DefaultFileNameExclusion = null;
      FallbackDescriptionInclusion = null;
      FallbackDescriptionExclusion = null;
      FallbackUrlInclusion = null;
      FallbackUrlExclusion = null;
      FallbackFileNameInclusion = null;
      FallbackFileNameExclusion = null;
    }

    #region Pubic Properties
    public bool IsDescriptionInclusionEnabled() { return isDescriptionInclusionConstrainEnabled; }
    public bool IsDescriptionExclusionEnabled() { return isDescriptionExclusionConstrainEnabled; }
    public bool IsUrlInclusionEnabled() { return isUrlInclusionConstrainEnabled; }
    public bool IsUrlExclusionEnabled() { return isUrlExclusionConstrainEnabled; }
    public bool IsFileNameInclusionEnabled() { return isFileNameInclusionConstrainEnabled; }
    public bool IsFileNameExclusionEnabled() { return isFileNameExclusionConstrainEnabled; }
    public void SetDescriptionInclusionEnabled(bool value) { isDescriptionInclusionConstrainEnabled = value; }
    public void SetDescriptionExclusionEnabled(bool value) { isDescriptionExclusionConstrainEnabled = value; }
    public void SetUrlInclusionEnabled(bool value) { isUrlInclusionConstrainEnabled = value; }
    public void SetUrlExclusionEnabled(bool value) { isUrlExclusionConstrainEnabled = value; }
    public void SetFileNameInclusionEnabled(bool value) { isFileNameInclusionConstrainEnabled = value; }
    public void SetFileNameExclusionEnabled(bool value) { isFileNameExclusionConstrainEnabled = value; }
    #endregion

    #region [ Barely Public properties and methods ]
    /// <summary>
    /// safe get Description Include collection
    /// </summary>
    public string[] ReadFields(Defaults.LoadState collectionType) {
      // Picks the slot by load state: Idle returns the title inclusion field, Loading returns
      // DefaultDescriptionInclusion, and Loaded returns FallbackDescriptionInclusion. The array
      // reference itself is returned, not a copy, so a caller that changes its elements changes
      // the stored list.
      switch (collectionType) {
        case Defaults.LoadState.Idle: { return descriptionInclusionConstrain; }
        case Defaults.LoadState.Loading: { return DefaultDescriptionInclusion; }
        case Defaults.LoadState.Loaded: { return FallbackDescriptionInclusion; }
      }
      // Reached only for a LoadState value that none of the cases match. A slot that was never
      // written, or was cleared by ResetConstraints, also yields null through the cases above.
      return null;
    }
    /// <summary>
    /// Same slot choice as ReadFields, for the title exclusion list.
    /// </summary>
    public string[] ReadValues(Defaults.LoadState collectionType) {
      switch (collectionType) {
        case Defaults.LoadState.Idle: { return descriptionExclusionConstrain; }
        case Defaults.LoadState.Loading: { return DefaultDescriptionExclusion; }
        case Defaults.LoadState.Loaded: { return FallbackDescriptionExclusion; }
      }
      return null;
    }
    /// <summary>
    /// Same slot choice, for the URL inclusion list.
    /// </summary>
    public string[] ReadNames(Defaults.LoadState collectionType) {
      switch (collectionType) {
        case Defaults.LoadState.Idle: { return urlInclusionConstrain; }
        case Defaults.LoadState.Loading: { return DefaultUrlInclusion; }
        case Defaults.LoadState.Loaded: { return FallbackUrlInclusion; }
      }
      return null;
    }
    /// <summary>
    /// Same slot choice, for the URL exclusion list.
    /// </summary>
    public string[] ReadLinks(Defaults.LoadState collectionType) {
      switch (collectionType) {
        case Defaults.LoadState.Idle: { return urlExclusionConstrain; }
        case Defaults.LoadState.Loading: { return DefaultUrlExclusion; }
        case Defaults.LoadState.Loaded: { return FallbackUrlExclusion; }
      }
      return null;
    }
    /// <summary>
    /// Same slot choice, for the file name inclusion list.
    /// </summary>
    public string[] ReadAliases(Defaults.LoadState collectionType) {
      switch (collectionType) {
        case Defaults.LoadState.Idle: { return fileNameInclusionConstrain; }
        case Defaults.LoadState.Loading: { return DefaultFileNameInclusion; }
        case Defaults.LoadState.Loaded: { return FallbackFileNameInclusion; }
      }
      return null;
    }
    /// <summary>
    /// Same slot choice, for the file name exclusion list.
    /// </summary>
    public string[] ReadHistory(Defaults.LoadState collectionType) {
      switch (collectionType) {
        case Defaults.LoadState.Idle: { return fileNameExclusionConstrain; }
        case Defaults.LoadState.Loading: { return DefaultFileNameExclusion; }
        case Defaults.LoadState.Loaded: { return FallbackFileNameExclusion; }
      }
      return null;
    }

    /// <summary>
    /// Checks the three slots of the list that belongs to kind, in the order Idle, Loading, Loaded,
    /// and stops at the first slot that fails. For example, IsAllowed(Folder) checks
    /// urlInclusionConstrain, then DefaultUrlInclusion, then FallbackUrlInclusion, and returns true
    /// only if all three pass.
    /// </summary>
    public bool IsAllowed(Defaults.ItemKind kind) {
      if (!IsAllowedFor(kind, Defaults.LoadState.Idle)) { return false; }
      if (!IsAllowedFor(kind, Defaults.LoadState.Loading)) { return false; }
      return IsAllowedFor(kind, Defaults.LoadState.Loaded);
    }

    /// <summary>
    /// Maps kind to a list as follows: Unknown to title inclusion, File to title exclusion, Folder
    /// to URL inclusion, Link to URL exclusion, Archive to file name inclusion and Root to file
    /// name exclusion. It then returns the result of ArrayValidator.IsEmptyArray for the slot that
    /// collectionType selects. SetupPropert uses the same mapping, so any change here must be made
    /// there too.
    /// </summary>
    public bool IsAllowedFor(Defaults.ItemKind kind, Defaults.LoadState collectionType) {
      switch (kind) {
        case Defaults.ItemKind.Unknown: {
            switch (collectionType) {
              // The field is passed by ref, so IsEmptyArray receives the field itself rather than
              // a copy of its reference.
              case Defaults.LoadState.Idle: { return ArrayValidator.IsEmptyArray(ref descriptionInclusionConstrain); }
              case Defaults.LoadState.Loading: { return ArrayValidator.IsEmptyArray(ref DefaultDescriptionInclusion); }
              case Defaults.LoadState.Loaded: { return ArrayValidator.IsEmptyArray(ref FallbackDescriptionInclusion); }
            }
            // Control reaches this break only when collectionType matches no case. Execution then
            // falls out of the outer switch to the final return.
            break;
        }
        case Defaults.ItemKind.File: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { return ArrayValidator.IsEmptyArray(ref descriptionExclusionConstrain); }
              case Defaults.LoadState.Loading: { return ArrayValidator.IsEmptyArray(ref DefaultDescriptionExclusion); }
              case Defaults.LoadState.Loaded: { return ArrayValidator.IsEmptyArray(ref FallbackDescriptionExclusion); }
            }
            break;
        }
        case Defaults.ItemKind.Folder: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { return ArrayValidator.IsEmptyArray(ref urlInclusionConstrain); }
              case Defaults.LoadState.Loading: { return ArrayValidator.IsEmptyArray(ref DefaultUrlInclusion); }
              case Defaults.LoadState.Loaded: { return ArrayValidator.IsEmptyArray(ref FallbackUrlInclusion); }
            }
            break;
        }
        case Defaults.ItemKind.Link: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { return ArrayValidator.IsEmptyArray(ref urlExclusionConstrain); }
              case Defaults.LoadState.Loading: { return ArrayValidator.IsEmptyArray(ref DefaultUrlExclusion); }
              case Defaults.LoadState.Loaded: { return ArrayValidator.IsEmptyArray(ref FallbackUrlExclusion); }
            }
            break;
        }
        case Defaults.ItemKind.Archive: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { return ArrayValidator.IsEmptyArray(ref fileNameInclusionConstrain); }
              case Defaults.LoadState.Loading: { return ArrayValidator.IsEmptyArray(ref DefaultFileNameInclusion); }
              case Defaults.LoadState.Loaded: { return ArrayValidator.IsEmptyArray(ref FallbackFileNameInclusion); }
            }
            break;
        }
        case Defaults.ItemKind.Root: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { return ArrayValidator.IsEmptyArray(ref fileNameExclusionConstrain); }
              case Defaults.LoadState.Loading: { return ArrayValidator.IsEmptyArray(ref DefaultFileNameExclusion); }
              case Defaults.LoadState.Loaded: { return ArrayValidator.IsEmptyArray(ref FallbackFileNameExclusion); }
            }
            break;
        }
      }
      // A kind or load state that no case matched ends here, so such values count as allowed.
      return true;
    }

    /// <summary>
    /// Each Write* method pairs with the Read* method of the same name by going through the same
    /// ItemKind mapping. WriteFields uses Unknown to reach the title inclusion list.
    /// </summary>
    public void WriteFields(Defaults.LoadState collectionType, string[] value) {
      SetupPropert(Defaults.ItemKind.Unknown, collectionType, ref value);
    }
    /// <summary>
    /// File selects the title exclusion list.
    /// </summary>
    public void WriteValues(Defaults.LoadState collectionType, string[] value) {
      SetupPropert(Defaults.ItemKind.File, collectionType, ref value);
    }
    /// <summary>
    /// Folder selects the URL inclusion list.
    /// </summary>
    public void WriteNames(Defaults.LoadState collectionType, string[] value) {
      SetupPropert(Defaults.ItemKind.Folder, collectionType, ref value);
    }
    /// <summary>
    /// Link selects the URL exclusion list.
    /// </summary>
    public void WriteLinks(Defaults.LoadState collectionType, string[] value) {
      SetupPropert(Defaults.ItemKind.Link, collectionType, ref value);
    }
    /// <summary>
    /// Archive selects the file name inclusion list.
    /// </summary>
    public void WriteAliases(Defaults.LoadState collectionType, string[] value) {
      SetupPropert(Defaults.ItemKind.Archive, collectionType, ref value);
    }
    /// <summary>
    /// Root selects the file name exclusion list.
    /// </summary>
    public void WriteHistory(Defaults.LoadState collectionType, string[] value) {
      SetupPropert(Defaults.ItemKind.Root, collectionType, ref value);
    }

    /// <summary>
    /// Forwards directly to IsAllowed with the same kind.
    /// </summary>
    public bool tt(Defaults.ItemKind kind) {
      return IsAllowed(kind);
    }
    /// <summary>
    /// Writes the URL inclusion list through WriteNames.
    /// </summary>
    public void a(Defaults.LoadState collectionType, string[] value) {
      WriteNames(collectionType, value);
    }
    /// <summary>
    /// Sets the URL inclusion enable flag, and nothing else.
    /// </summary>
    public void u(bool value) {
      SetUrlInclusionEnabled(value);
    }
    /// <summary>
    /// Same as calling ResetConstraints.
    /// </summary>
    public void x() {
      ResetConstraints();
    }
    /// <summary>
    /// Returns the URL exclusion list for the given state through ReadLinks.
    /// </summary>
    public string[] GetFilters(Defaults.LoadState collectionType) {
      return ReadLinks(collectionType);
    }
    /// <summary>
    /// Writes the URL exclusion list through WriteLinks, so it pairs with GetFilters.
    /// </summary>
    public void SetFilters(Defaults.LoadState collectionType, string[] value) {
      WriteLinks(collectionType, value);
    }

    #region for internal using
    /// <summary>
    /// Stores the array reference in the field that kind and collectionType select. The array is
    /// not copied, so later changes the caller makes to its elements show up here, and passing null
    /// clears the slot. The ref parameter is read but never reassigned. If either enum value
    /// matches no case, no field is changed and no error is raised.
    /// </summary>
    private void SetupPropert(Defaults.ItemKind kind, Defaults.LoadState collectionType, ref string[] constrain) {
      switch (kind) {
        case Defaults.ItemKind.Unknown: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { descriptionInclusionConstrain = constrain; return; }
              case Defaults.LoadState.Loading: { DefaultDescriptionInclusion = constrain; return; }
              case Defaults.LoadState.Loaded: { FallbackDescriptionInclusion = constrain; return; }
            }
            break;
        }
        case Defaults.ItemKind.File: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { descriptionExclusionConstrain = constrain; return; }
              case Defaults.LoadState.Loading: { DefaultDescriptionExclusion = constrain; return; }
              case Defaults.LoadState.Loaded: { FallbackDescriptionExclusion = constrain; return; }
            }
            break;
        }
        case Defaults.ItemKind.Folder: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { urlInclusionConstrain = constrain; return; }
              case Defaults.LoadState.Loading: { DefaultUrlInclusion = constrain; return; }
              case Defaults.LoadState.Loaded: { FallbackUrlInclusion = constrain; return; }
            }
            break;
        }
        case Defaults.ItemKind.Link: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { urlExclusionConstrain = constrain; return; }
              case Defaults.LoadState.Loading: { DefaultUrlExclusion = constrain; return; }
              case Defaults.LoadState.Loaded: { FallbackUrlExclusion = constrain; return; }
            }
            break;
        }
        case Defaults.ItemKind.Archive: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { fileNameInclusionConstrain = constrain; return; }
              case Defaults.LoadState.Loading: { DefaultFileNameInclusion = constrain; return; }
              case Defaults.LoadState.Loaded: { FallbackFileNameInclusion = constrain; return; }
            }
            break;
        }
        case Defaults.ItemKind.Root: {
            switch (collectionType) {
              case Defaults.LoadState.Idle: { fileNameExclusionConstrain = constrain; return; }
              case Defaults.LoadState.Loading: { DefaultFileNameExclusion = constrain; return; }
              case Defaults.LoadState.Loaded: { FallbackFileNameExclusion = constrain; return; }
            }
            break;
        }
      }
    }
    #endregion

    #endregion
  }
}
