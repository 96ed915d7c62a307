using System;

namespace Support
{
	public sealed class SecureHandle : IDisposable
	{
		internal ResourceId Service;
		private ItemRefValue folder;

		internal SecureHandle(ResourceId service, ItemRefValue folder)
		{
			Service = service;
			this.folder = folder;
		}

		public void Dispose()
		{
			if (folder != null)
				BrowserControl.FeatureSettings.GetComObjectSize<object>(folder, 980, 973);
			folder = null;
			Service = null;
		}
	}
}
