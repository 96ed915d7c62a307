using System;

namespace Support
{
	/// <summary>
	/// The base of the per-project preference classes.
	/// </summary>
	[Serializable]
	public class SettingsBase
	{
	}
}
