using System;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	/// <summary>
	/// Proxy server settings.
	/// </summary>
	[Serializable]
	public class ProxyServerOptions: ICloneable, Support.IUserSession
	{
		public bool proxyServerEnabled;
		public string address;
		public int port;
		public Velrinia.WebSpider.Authentication authentication;

		/// <summary>
		/// Constructor. Sets all fields to initial values.
		/// </summary>

		public ProxyServerOptions()
		{
			proxyServerEnabled=false;
			address=null;
			// Port starts at PortDefaults.Port (80) rather than 0.
			port=PortDefaults.Port;
			authentication=null;
		}

		public object Clone()
		{
			ProxyServerOptions x=new ProxyServerOptions();

			x.proxyServerEnabled=this.proxyServerEnabled;
			x.address=this.address;
			x.port=this.port;
			// Authentication is cloned, so editing the copy's credentials leaves this instance
			// untouched; a null value stays null.
			if(this.authentication!=null)
				x.authentication=(Velrinia.WebSpider.Authentication)this.authentication.Clone();
			else
				x.authentication=null;

			return x;
		}

		/// <summary>
		/// Port number for the proxy server
		/// </summary>
		public int SessionId()
		{
			// The Support.IUserSession members map onto the fields: port, address, authentication
			// and proxyServerEnabled.
			return port;
		}

		/// <summary>
		/// Address of the proxy server.
		/// </summary>
		public string UserName()
		{
			return address;
		}

		/// <summary>
		/// Authentication information.
		/// </summary>
		public Velrinia.WebSpider.Authentication Credentials()
		{
			return authentication;
		}

		/// <summary>
		/// True if proxy server is enabled.
		/// </summary>
		public bool IsAuthenticated()
		{
			return proxyServerEnabled;
		}

		private sealed class PortDefaults
		{
			public static readonly int Port=80;
			public static readonly int FtpPort=21;
		}
	}
}
