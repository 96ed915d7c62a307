namespace Support
{
    using System.Collections.Generic;

    /// <summary>
    /// This is a plain managed interface, not COM-imported, so its member order carries no binary
    /// meaning.
    /// </summary>
    public interface IEntryCollection
    {
        void Clear();
        bool HasItems();
        IList<PageDescriptor> GetItems();
    }
}
