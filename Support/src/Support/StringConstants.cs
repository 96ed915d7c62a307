/*
 * Holds a folder name decoded once, on first use.
 */
namespace Support
{
	internal sealed class StringConstants
	{
		public static readonly string DefaultFolderName;

		static StringConstants()
		{
			DefaultFolderName = SettingsXml.DecodeString(3, 'ö', 86943106, null);
		}
	}
}
