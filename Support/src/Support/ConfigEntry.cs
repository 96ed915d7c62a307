using System;
using System.Drawing;
using System.Windows.Forms;

namespace Support
{
	public class ConfigEntry : SerializableItem
	{
		public ConfigEntry()
		{
		}

		internal ConfigEntry(IDocumentProperties info)
		{
			Source = info;
		}

		internal static object GetValueAt<T0>(T0 array, int index, char key1, char key2) where T0 : class
		{
			return ((Array)(object)array).GetValue(index);
		}

		internal static Icon GetIcon<T0>(T0 form, int key1, int key2) where T0 : Form
		{
			return form.Icon;
		}

		internal sealed class AboutControls
		{
			internal Panel ContentPanel;
			internal ImageList Icons;
			internal Button CancelButton;
			internal LinkLabel HelpLink;
			internal Label DescriptionLabel;
			internal FlatGroupBox Resources;
			internal Button OkButton;
			internal PictureBox Logo;
			internal TextBox UrlBox;
			internal Label CaptionLabel;
		}

		internal sealed class DialogControls
		{
			internal System.ComponentModel.IContainer Components;
			internal Label TitleLabel;
			internal TextBox InputBox;
			internal IDocumentEntry Store;
		}
	}
}
