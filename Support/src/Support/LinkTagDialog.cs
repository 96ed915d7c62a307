using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Velrinia.WebSpider;

namespace Support
{
	// Adds a link tag (then d() is the new tag, for the caller to add) or edits one of the collection
	// (then s is the edited tag, which the collection now holds).
	public class LinkTagDialog : Form
	{
		internal LinkTag s;
		private readonly LinkTag original;
		private readonly LinkTagCollection collection;
		private Label nameLabel;
		private TextBox nameBox;
		private Label uriLabel;
		private TextBox uriBox;
		private Label baseLabel;
		private TextBox baseBox;
		private CheckBox descriptionCheck;
		private Label sampleLabel;
		private Button okButton;
		private Button cancelButton;

		public LinkTagDialog(LinkTag tag, LinkTagCollection collection)
		{
			this.original = tag;
			this.collection = collection;
			this.InitializeComponent();
			this.Text = tag == null ? "Add Link Tag" : "Edit Link Tag";
			if (tag != null)
			{
				this.nameBox.Text = tag.name;
				this.uriBox.Text = tag.uriAttName;
				this.baseBox.Text = tag.baseAttName;
				this.descriptionCheck.Checked = tag.hasDescription;
			}
			this.ShowSample();
		}

		internal LinkTag d()
		{
			return this.s;
		}

		// The HTML that a tag stands for, e.g. <a href="URL">description</a>.
		internal static string h(LinkTag tag)
		{
			StringBuilder text = new StringBuilder();
			text.Append('<').Append(tag.name);
			if (!string.IsNullOrEmpty(tag.uriAttName))
			{
				text.Append(' ').Append(tag.uriAttName).Append("=\"URL\"");
			}
			if (!string.IsNullOrEmpty(tag.baseAttName))
			{
				text.Append(' ').Append(tag.baseAttName).Append("=\"BASE URL\"");
			}
			text.Append('>');
			if (tag.hasDescription)
			{
				text.Append("description</").Append(tag.name).Append('>');
			}
			return text.ToString();
		}

		private void InitializeComponent()
		{
			this.nameLabel = new Label();
			this.nameBox = new TextBox();
			this.uriLabel = new Label();
			this.uriBox = new TextBox();
			this.baseLabel = new Label();
			this.baseBox = new TextBox();
			this.descriptionCheck = new CheckBox();
			this.sampleLabel = new Label();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new Point(12, 15);
			this.nameLabel.Text = "&Tag:";
			this.nameBox.Location = new Point(120, 12);
			this.nameBox.Size = new Size(200, 20);
			this.nameBox.TabIndex = 1;
			this.nameBox.TextChanged += new EventHandler(this.OnFieldChanged);
			this.uriLabel.AutoSize = true;
			this.uriLabel.Location = new Point(12, 41);
			this.uriLabel.Text = "&URL attribute:";
			this.uriBox.Location = new Point(120, 38);
			this.uriBox.Size = new Size(200, 20);
			this.uriBox.TabIndex = 3;
			this.uriBox.TextChanged += new EventHandler(this.OnFieldChanged);
			this.baseLabel.AutoSize = true;
			this.baseLabel.Location = new Point(12, 67);
			this.baseLabel.Text = "&Base attribute:";
			this.baseBox.Location = new Point(120, 64);
			this.baseBox.Size = new Size(200, 20);
			this.baseBox.TabIndex = 5;
			this.baseBox.TextChanged += new EventHandler(this.OnFieldChanged);
			this.descriptionCheck.AutoSize = true;
			this.descriptionCheck.Location = new Point(120, 92);
			this.descriptionCheck.TabIndex = 6;
			this.descriptionCheck.Text = "The text between the tags &describes the link";
			this.descriptionCheck.CheckedChanged += new EventHandler(this.OnFieldChanged);
			this.sampleLabel.Location = new Point(12, 120);
			this.sampleLabel.Size = new Size(308, 30);
			this.sampleLabel.UseMnemonic = false;
			this.okButton.Location = new Point(164, 158);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 7;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(this.OnOkClick);
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(245, 158);
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = "Cancel";
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(332, 193);
			this.Controls.AddRange(new Control[] { this.nameLabel, this.nameBox, this.uriLabel, this.uriBox, this.baseLabel, this.baseBox, this.descriptionCheck, this.sampleLabel, this.okButton, this.cancelButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private static string Value(TextBox box)
		{
			string text = box.Text.Trim();
			return text.Length == 0 ? null : text;
		}

		private void OnFieldChanged(object sender, EventArgs e)
		{
			this.ShowSample();
		}

		private void ShowSample()
		{
			this.sampleLabel.Text = Value(this.nameBox) == null ? string.Empty : h(new LinkTag(Value(this.nameBox), Value(this.uriBox), Value(this.baseBox), this.descriptionCheck.Checked));
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			string name = Value(this.nameBox);
			if (name == null)
			{
				BaseForm.PQ(this, SystemIcons.Warning, this.Text, "Enter the name of the tag.", null);
				this.nameBox.Focus();
				return;
			}
			if (this.original == null)
			{
				this.s = new LinkTag(name, Value(this.uriBox), Value(this.baseBox), this.descriptionCheck.Checked);
			}
			else
			{
				this.s = this.collection.GetOrAddLink(this.original, name, Value(this.uriBox), Value(this.baseBox), this.descriptionCheck.Checked);
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		internal static int x<T0>(T0 text, int key1, char key2) where T0 : class
		{
			return ((string)(object)text).Length;
		}

		internal static int GetLength<T0>(T0 text, int key1, char key2) where T0 : class
		{
			return ((string)(object)text).Length;
		}

		internal static MemberInfo GetMember<T0>(T0 expression, int key1, int key2) where T0 : MemberExpression
		{
			return expression.Member;
		}

		internal static byte[] b<T0, T1, T2, T3>(T3 client, T2 address, T0 method, T1 data, int key1, int key2) where T0 : class where T1 : NameValueCollection where T2 : class where T3 : WebClient
		{
			return client.UploadValues((string)(object)address, (string)(object)method, data);
		}

		internal static string v<T0, T1>(T0 reader, T1 name, int key1, char key2) where T0 : XmlReader where T1 : class
		{
			return reader.GetAttribute((string)(object)name);
		}

		internal static Type FindType(Assembly assembly, string name, bool throwOnError, bool ignoreCase, int key1, char key2)
		{
			return assembly.GetType(name, throwOnError, ignoreCase);
		}

		internal static object CreateInstance(Type type, object[] args, int key1, char key2)
		{
			return Activator.CreateInstance(type, args);
		}
	}
}
