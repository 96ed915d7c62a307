namespace Support
{
    using System.Security;
    using Velrinia.WebSpider;

    /// <summary>
    /// This is a managed contract, not COM-imported, so member order has no binary meaning.
    /// </summary>
    public interface IUserSession
    {
        int SessionId();
        Authentication Credentials();
        string UserName();
        bool IsAuthenticated();
    }
}
