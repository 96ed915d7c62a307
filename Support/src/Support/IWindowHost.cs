namespace Support
{
    using System.Windows.Forms;
    using Velrinia.WebSpider;

    /// <summary>
    /// This is a managed contract, not COM-imported, so members can be reordered without breaking
    /// callers.
    /// </summary>
    public interface IWindowHost
    {
        string Path();
        string Heading();
        bool IsVisible();
        bool IsActive();
        Control Surface();
        void Show();
        void Hide();
        void Refresh();
    }
}
