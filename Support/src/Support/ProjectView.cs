using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Velrinia.WebSpider;

namespace Support
{
	// The progress tab: the page being parsed, the queue counts, the download connections and the statistics.
	// Its ProjectRunner (controller) fills it on timers while the project runs.
	public class ProjectView : UserControl
	{
		internal ProjectRunner controller;
		private readonly IWebSpiderView host;
		private readonly DataTable summaryTable;
		private readonly DataTable detailTable;
		private GroupBox pageGroup;
		private Label urlLabel;
		private Label urlText;
		private Label levelLabel;
		private Label levelText;
		private Label sizeLabel;
		private Label sizeText;
		private ProgressBar progressBar;
		private GroupBox summaryGroup;
		private DataGridView summaryGrid;
		private Label elapsedText;
		private Label speedText;
		private Label averageSpeedText;
		private Label parsedText;
		private Label downloadedText;
		private Label totalText;
		private GroupBox detailGroup;
		private DataGridView detailGrid;
		private long pageSize = -1;
		private long pageRead;

		private static readonly string[] SummaryRows = new string[] { "Pending", "Completed", "Failed", "Total" };

		internal ProjectView(MainForm host)
		{
			this.host = host;
			this.summaryTable = new DataTable("Summary");
			this.summaryTable.Columns.Add("Pages", typeof(object));
			this.summaryTable.Columns.Add("Files", typeof(object));
			for (int row = 0; row < SummaryRows.Length; row++)
			{
				this.summaryTable.Rows.Add(0, 0);
			}
			this.detailTable = new DataTable("Connections");
			this.detailTable.Columns.Add("URL", typeof(object));
			this.detailTable.Columns.Add("Level", typeof(object));
			this.detailTable.Columns.Add("Size", typeof(object));
			this.detailTable.Columns.Add("Downloaded", typeof(object));
			this.detailTable.Columns.Add("Progress", typeof(object));
			this.InitializeComponent();
			this.summaryGrid.DataSource = this.summaryTable;
			this.detailGrid.DataSource = this.detailTable;
			this.ResetView();
			this.controller = new ProjectRunner(this, host);
		}

		private void InitializeComponent()
		{
			this.pageGroup = new GroupBox();
			this.urlLabel = NewLabel("URL:");
			this.urlText = NewLabel(string.Empty);
			this.levelLabel = NewLabel("Level:");
			this.levelText = NewLabel(string.Empty);
			this.sizeLabel = NewLabel("Read:");
			this.sizeText = NewLabel(string.Empty);
			this.progressBar = new ProgressBar();
			this.summaryGroup = new GroupBox();
			this.summaryGrid = NewGrid();
			this.elapsedText = NewLabel(string.Empty);
			this.speedText = NewLabel(string.Empty);
			this.averageSpeedText = NewLabel(string.Empty);
			this.parsedText = NewLabel(string.Empty);
			this.downloadedText = NewLabel(string.Empty);
			this.totalText = NewLabel(string.Empty);
			this.detailGroup = new GroupBox();
			this.detailGrid = NewGrid();
			this.SuspendLayout();

			this.pageGroup.Text = "Page being parsed";
			this.pageGroup.Dock = DockStyle.Top;
			this.pageGroup.Height = 104;
			this.urlLabel.Location = new Point(10, 22);
			this.urlText.Location = new Point(70, 22);
			this.urlText.AutoEllipsis = true;
			this.urlText.AutoSize = false;
			this.urlText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.urlText.Size = new Size(500, 16);
			this.levelLabel.Location = new Point(10, 42);
			this.levelText.Location = new Point(70, 42);
			this.sizeLabel.Location = new Point(10, 62);
			this.sizeText.Location = new Point(70, 62);
			this.progressBar.Location = new Point(10, 80);
			this.progressBar.Size = new Size(560, 14);
			this.progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pageGroup.Controls.AddRange(new Control[] { this.urlLabel, this.urlText, this.levelLabel, this.levelText, this.sizeLabel, this.sizeText, this.progressBar });

			this.summaryGroup.Text = "Statistics";
			this.summaryGroup.Dock = DockStyle.Top;
			this.summaryGroup.Height = 150;
			this.summaryGrid.Location = new Point(10, 20);
			this.summaryGrid.Size = new Size(200, 120);
			this.summaryGrid.RowHeadersVisible = true;
			this.summaryGrid.RowHeadersWidth = 90;
			this.summaryGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.OnSummaryBound);
			Label[] values = new Label[] { this.elapsedText, this.speedText, this.averageSpeedText, this.parsedText, this.downloadedText, this.totalText };
			string[] names = new string[] { "Elapsed time:", "Current speed:", "Average speed:", "Data parsed:", "Data downloaded:", "Total data:" };
			for (int index = 0; index < values.Length; index++)
			{
				Label name = NewLabel(names[index]);
				name.Location = new Point(220, 22 + index * 20);
				values[index].Location = new Point(320, 22 + index * 20);
				this.summaryGroup.Controls.Add(name);
				this.summaryGroup.Controls.Add(values[index]);
			}
			this.summaryGroup.Controls.Add(this.summaryGrid);

			this.detailGroup.Text = "Downloads";
			this.detailGroup.Dock = DockStyle.Fill;
			this.detailGrid.Dock = DockStyle.Fill;
			this.detailGroup.Controls.Add(this.detailGrid);

			this.Controls.Add(this.detailGroup);
			this.Controls.Add(this.summaryGroup);
			this.Controls.Add(this.pageGroup);
			this.Dock = DockStyle.Fill;
			this.Padding = new Padding(6);
			this.ResumeLayout(false);
		}

		private static Label NewLabel(string text)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.UseMnemonic = false;
			label.Text = text;
			return label;
		}

		private static DataGridView NewGrid()
		{
			DataGridView grid = new DataGridView();
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.ReadOnly = true;
			grid.RowHeadersVisible = false;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grid.BackgroundColor = SystemColors.Window;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			return grid;
		}

		private void OnSummaryBound(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			for (int row = 0; row < this.summaryGrid.Rows.Count && row < SummaryRows.Length; row++)
			{
				this.summaryGrid.Rows[row].HeaderCell.Value = SummaryRows[row];
			}
		}

		internal static string FormatBytes(long bytes)
		{
			if (bytes < 0)
			{
				return "?";
			}
			if (bytes < 1024)
			{
				return bytes.ToString("N0") + " bytes";
			}
			if (bytes < 1024L * 1024)
			{
				return (bytes / 1024d).ToString("N1") + " KB";
			}
			return (bytes / (1024d * 1024)).ToString("N2") + " MB";
		}

		public DataTable GetSourceTable()
		{
			return this.summaryTable;
		}

		public DataTable GetProjectTable()
		{
			return this.detailTable;
		}

		internal SchedulerOwner CreateLoadTask()
		{
			return new SchedulerOwner();
		}

		public void SetUrlText(string url)
		{
			this.urlText.Text = url;
		}

		public void SetCountText(short level)
		{
			this.levelText.Text = level.ToString();
		}

		// The size of the page being parsed (-1 when the server did not give it).
		public void SetBytesText(long size)
		{
			this.pageSize = size;
			this.ShowPageSize();
		}

		// The bytes of the page read so far.
		public void SetSizeText(long read)
		{
			this.pageRead = read;
			this.ShowPageSize();
		}

		private void ShowPageSize()
		{
			this.sizeText.Text = this.pageSize < 0 ? FormatBytes(this.pageRead) : FormatBytes(this.pageRead) + " of " + FormatBytes(this.pageSize);
		}

		public void SetProgressValue(int percent)
		{
			this.progressBar.Value = Math.Max(this.progressBar.Minimum, Math.Min(this.progressBar.Maximum, percent));
		}

		// One row per download connection of the project.
		public void SetProjectContext(ProjectContext context)
		{
			int connections = context == null ? 0 : Math.Max(0, context.preferences.downloadPreference.connectionNumber);
			while (this.detailTable.Rows.Count < connections)
			{
				this.detailTable.Rows.Add("Connection " + (this.detailTable.Rows.Count + 1), string.Empty, string.Empty, string.Empty, string.Empty);
			}
			while (this.detailTable.Rows.Count > connections)
			{
				this.detailTable.Rows.RemoveAt(this.detailTable.Rows.Count - 1);
			}
		}

		public void SetElapsedText(TimeSpan elapsed)
		{
			this.elapsedText.Text = new TimeSpan(elapsed.Days, elapsed.Hours, elapsed.Minutes, elapsed.Seconds).ToString();
		}

		// Bytes read in the last second.
		public void SetSpeedText(int bytes)
		{
			this.speedText.Text = FormatBytes(bytes) + "/s";
		}

		// Bytes read per second since the project started.
		public void SetTotalSizeText(long bytes)
		{
			this.averageSpeedText.Text = FormatBytes(bytes) + "/s";
		}

		public void SetFileSizeText(long bytes)
		{
			this.parsedText.Text = FormatBytes(bytes);
		}

		public void SetDownloadedText(long bytes)
		{
			this.downloadedText.Text = FormatBytes(bytes);
		}

		public void SetDirectoryText(long bytes)
		{
			this.totalText.Text = FormatBytes(bytes);
		}

		// Binds the view to the project the main window shows and runs its timers while the project runs.
		public void Process(ProjectContext context, ParsingThreadManager parser, DownloadManager downloader)
		{
			if (context == null)
			{
				this.controller.StopTimers();
				this.controller.InitializeLocked(null, null, null);
				this.ResetView();
				return;
			}
			this.controller.InitializeLocked(context, parser, downloader);
			this.SetProjectContext(context);
			if (context.currentState == 0)
			{
				this.controller.ApplyTimerState();
			}
			else
			{
				this.controller.StopTimers();
			}
		}

		public void ResetView()
		{
			this.urlText.Text = string.Empty;
			this.levelText.Text = string.Empty;
			this.pageSize = -1;
			this.pageRead = 0;
			this.sizeText.Text = string.Empty;
			this.progressBar.Value = 0;
			foreach (DataRow row in this.summaryTable.Rows)
			{
				row[0] = 0;
				row[1] = 0;
			}
			for (int index = 0; index < this.detailTable.Rows.Count; index++)
			{
				this.detailTable.Rows[index].ItemArray = new object[] { "Connection " + (index + 1), string.Empty, string.Empty, string.Empty, string.Empty };
			}
			foreach (Label label in new Label[] { this.elapsedText, this.speedText, this.averageSpeedText, this.parsedText, this.downloadedText, this.totalText })
			{
				label.Text = string.Empty;
			}
		}

		public void Finish()
		{
			if (this.controller != null)
			{
				this.controller.StopTimers();
			}
		}
	}
}
