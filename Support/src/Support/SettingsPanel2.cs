/*
 * A Windows Forms user control with a slider (minimum 1, starting at 3) and a bold label that
 * shows the slider's current value. An icon and explanatory text sit beside them inside a flat
 * group box. Moving the slider raises ValueChanged, which refreshes the label. SetTrackValue
 * writes the slider and then refreshes the label itself. The class also nests two static helpers
 * and two plain holders of control references.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;

namespace Support
{
	/// <summary>
	/// Panel with a slider for the number of server ports to verify.
	/// </summary>
	public class SettingsPanel2 : System.Windows.Forms.UserControl
	{
		#region --- items ---
	
		private FlatGroupBox grpMainForm;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pctProxy;
		private System.Windows.Forms.Label numOptValue;
		private System.Windows.Forms.Label label2;
		private TransparentTrackBar numOpt;
		private System.ComponentModel.IContainer components = null;
	
		#endregion
	
		public SettingsPanel2()
		{
			InitializeComponent();
		}

		private void numOpt_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateValueLabel();
		}

		public void UpdateValueLabel()
		{
			// The label shows the slider's integer as plain text, so a value of 3 displays as "3".
			this.numOptValue.Text=this.GetTrackValue().ToString();
		}

		public int GetTrackValue()
		{
			return numOpt.Value;
		}

		public void SetTrackValue(int val)
		{
			this.numOpt.Value=val;
			// Refreshes the label directly instead of waiting for ValueChanged, so the label is
			// updated even when setting the value raises no change event.
			UpdateValueLabel();
		}

		protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit Dispose, not from a finalizer.
			// base.Dispose then disposes the child controls added in InitializeComponent.
			if(disposing){
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsPanel2));
			this.grpMainForm = new FlatGroupBox();
			this.pctProxy = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numOptValue = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numOpt = new TransparentTrackBar();
			this.grpMainForm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctProxy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOpt)).BeginInit();
			this.SuspendLayout();
			// 
			// grpMainForm
			// 
			this.grpMainForm.Controls.Add(this.pctProxy);
			this.grpMainForm.Controls.Add(this.label1);
			this.grpMainForm.Controls.Add(this.numOpt);
			this.grpMainForm.Controls.Add(this.label2);
			this.grpMainForm.Controls.Add(this.numOptValue);
			this.grpMainForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.grpMainForm.Location = new System.Drawing.Point(0, 0);
			this.grpMainForm.Name = "grpMainForm";
			this.grpMainForm.Size = new System.Drawing.Size(362, 80);
			this.grpMainForm.TabIndex = 12;
			this.grpMainForm.TabStop = false;
			this.grpMainForm.Text = "";
			// 
			// pctProxy
			// 
			this.pctProxy.Image = ((System.Drawing.Image)(resources.GetObject("pctProxy.Image")));
			this.pctProxy.Location = new System.Drawing.Point(8, 20);
			this.pctProxy.Name = "pctProxy";
			this.pctProxy.Size = new System.Drawing.Size(32, 32);
			this.pctProxy.TabIndex = 6;
			this.pctProxy.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(48, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(308, 29);
			this.label1.TabIndex = 5;
			this.label1.Text = "Verifying servers for different port availability is time consuming";
			// 
			// numOptValue
			// 
			this.numOptValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.numOptValue.Location = new System.Drawing.Point(332, 48);
			this.numOptValue.Name = "numOptValue";
			this.numOptValue.Size = new System.Drawing.Size(24, 16);
			this.numOptValue.TabIndex = 4;
			this.numOptValue.Text = "3";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(48, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Server Ports";
			// 
			// numOpt
			// 
			this.numOpt.LargeChange = 1;
			this.numOpt.Location = new System.Drawing.Point(106, 43);
			this.numOpt.Minimum = 1;
			this.numOpt.Name = "numOpt";
			this.numOpt.Size = new System.Drawing.Size(224, 45);
			this.numOpt.TabIndex = 0;
			this.numOpt.TickStyle = System.Windows.Forms.TickStyle.None;
			this.numOpt.Value = 3;
			this.numOpt.ValueChanged += new System.EventHandler(this.numOpt_ValueChanged);
			// 
			// SettingsPanel2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.grpMainForm);
			this.Name = "ProxyServerOptionsCtl";
			this.Size = new System.Drawing.Size(365, 83);
			this.grpMainForm.ResumeLayout(false);
			this.grpMainForm.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctProxy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOpt)).EndInit();
			this.ResumeLayout(false);
		}

		internal static string ToXmlString(char a, int b, char d)
		{
			// Only a is converted, through XmlConvert. The b and d arguments have no effect on the
			// result.
			return System.Xml.XmlConvert.ToString(a);
		}

		internal static System.Text.RegularExpressions.Group GetGroup<T0>(T0 a, int b, int d, char e) where T0 : System.Text.RegularExpressions.GroupCollection
		{
			// Returns the group at index b. The d and e arguments are ignored.
			return a[b];
		}

		/// <summary>
		/// This class only carries references to controls and an image. Its empty constructor
		/// leaves every field null and Index at 0 until a caller assigns them.
		/// </summary>
		internal sealed class ViewControls
		{
			internal int Index;
			internal System.Windows.Forms.Panel ContentPanel;
			internal FlatGroupBox Settings;
			internal System.Windows.Forms.Label TitleLabel;
			internal System.Windows.Forms.Label UrlLabel;
			internal System.Windows.Forms.Label SizeLabel;
			internal System.Windows.Forms.ProgressBar ProgressBar;
			internal System.Windows.Forms.Label StatusLabel;
			internal System.Windows.Forms.Label PathLabel;
			internal System.Windows.Forms.Label TypeLabel;
			internal System.Windows.Forms.DataGridTableStyle GridStyle;
			internal System.Windows.Forms.DataGridTextBoxColumn NameColumn;
			internal System.Windows.Forms.DataGridTextBoxColumn UrlColumn;
			internal System.Windows.Forms.DataGridTextBoxColumn SizeColumn;
			internal System.Windows.Forms.DataGridTextBoxColumn PathColumn;
			internal RoundedPanel FirstList;
			internal RoundedPanel SecondList;
			internal System.Windows.Forms.Panel HeaderPanel;
			internal System.Windows.Forms.Label LeftLabel;
			internal System.Windows.Forms.Label RightLabel;
			internal System.Windows.Forms.Label DateLabel;
			internal System.Windows.Forms.Label TimeLabel;
			internal System.Windows.Forms.Label CountLabel;
			internal System.Windows.Forms.Label InfoLabel;
			internal System.Windows.Forms.Panel FooterPanel;
			internal System.Windows.Forms.Panel ButtonPanel;
			internal System.Windows.Forms.Panel SidePanel;
			internal System.Windows.Forms.Button BrowseButton;
			internal System.Drawing.Image Icon;

			internal ViewControls()
			{
			}
		}

		/// <summary>
		/// Auto layout lets the runtime order the fields, so this struct cannot be marshalled to
		/// unmanaged code.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct OptionGroup
		{
			internal System.Windows.Forms.GroupBox OptionsGroup;
			internal System.Windows.Forms.RadioButton FirstRadio;
			internal System.Windows.Forms.RadioButton SecondRadio;
			internal System.Windows.Forms.Button ApplyButton;
			internal Velrinia.WebSpider.Preferences Preferences;
		}
	}
}
