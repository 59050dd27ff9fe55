/*
 * Drives a firmware upload over a serial port from a small Windows Forms window. On load, a
 * separate background worker keeps trying to open the port and exchange a HELLO command, whose
 * reply also gives the block size. Start reads the chosen file and runs the transfer worker, which
 * erases the device, writes the file in blocks, reads it back for comparison and restarts the
 * device. Both workers share serialPort, blockSize and the busy and cancelled flags with the UI
 * thread. All status text goes through ShowStatus, so calls from worker threads are marshalled to
 * the form.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BFDX.IO.Ports.Protocol_v1;

public sealed partial class SerialTransferForm : Form
{
	/// <summary>
	/// Created anew on each connection attempt in Connect and closed after a failed transfer, so
	/// the next Connect finds it closed and opens a new one.
	/// </summary>
	private ProSerialPort serialPort;
	
	/// <summary>
	/// Held only around the open check and the port creation in Connect, which both workers call.
	/// </summary>
	private readonly object portLock = new object();
	
	/// <summary>
	/// Byte offset of the next block, advanced on the worker thread by SendData and ReceiveData.
	/// </summary>
	private int position;
	
	/// <summary>
	/// Bytes per WRITE or READ command, parsed from the text of a successful HELLO reply in
	/// Connect.
	/// </summary>
	private int blockSize;
	
	private NotifyIcon notifyIcon;
	
	private TextLookup texts;
	
	/// <summary>
	/// True from StartTransfer until the transfer worker completes; the connect loop also stops
	/// retrying once it is set.
	/// </summary>
	private bool busy;
	
	/// <summary>
	/// Set on the UI thread by a cancel request; OnPortMessage returns its negation, so reported
	/// commands are no longer sent once it is set.
	/// </summary>
	private bool cancelled;
	
	/// <summary>
	/// Set when the user agrees to cancel while closing, so the completed handler closes the form
	/// after the worker ends.
	/// </summary>
	private bool closing;
	
	private string caption;

	private IContainer components;
	
	private ProgressBar progressBar;
	
	private Button startButton;
	
	private Button cancelButton;
	
	private BackgroundWorker backgroundWorker;
	
	private TableLayoutPanel tableLayoutPanel;
	
	private TextBox pathTextBox;
	
	private Label pathLabel;
	
	private Label statusLabel;
	
	private Button browseButton;
	
	private struct ResourceText
	{
		public static string Text;

		static ResourceText()
		{
			// Each filter entry pairs a description with a pattern, separated by bars.
			ResourceText.Text = "Firmware files (*.bin)|*.bin|All files (*.*)|*.*";
		}
	}

	/// <summary>
	/// A false return tells SendCommand not to send the command it was told about.
	/// </summary>
	private delegate bool MessageHandler(object sender, MessageEventArgs e);

	private sealed class MessageEventArgs : EventArgs
	{
		private string message;

		private MessageKind kind;

		public MessageEventArgs(string message, MessageKind kind)
		{
			this.Initialize(message, kind);
		}

		public string GetMessage()
		{
			return this.message;
		}

		public MessageKind GetKind()
		{
			return this.kind;
		}

		private void Initialize(string message, MessageKind kind)
		{
			this.message = message;
			this.kind = kind;
		}
	}
	
	public SerialTransferForm(bool showTrayIcon)
	{
		SerialTransferForm.LoadTexts(ref this.texts, ref this.caption);
		this.Initialize(showTrayIcon);
	}

	private int GetBlockSize()
	{
		return this.blockSize;
	}

	/// <summary>
	/// The connection search runs on its own worker, apart from the transfer worker, and is asked
	/// to cancel when the form is disposed so its retry loop can end.
	/// </summary>
	private void Form_Load(object sender, EventArgs e)
	{
		BackgroundWorker worker = new BackgroundWorker();
		worker.WorkerReportsProgress = true;
		worker.WorkerSupportsCancellation = true;
		worker.DoWork += this.ConnectWorker_DoWork;
		worker.ProgressChanged += this.ConnectWorker_ProgressChanged;
		worker.RunWorkerCompleted += this.ConnectWorker_RunWorkerCompleted;
		this.Disposed += delegate { worker.CancelAsync(); };
		worker.RunWorkerAsync();
	}

	/// <summary>
	/// While a transfer runs, the close is refused here every time, because busy stays true until
	/// the worker completes. If the user agrees, closing and cancelled are set, and
	/// TransferWorker_RunWorkerCompleted clears busy and calls Close again, which then goes
	/// through.
	/// </summary>
	private void Form_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (this.busy)
		{
			if (this.AskUser(this.texts["AskCancel"], this.caption))
			{
				this.closing = true;
				this.cancelled = true;
				this.backgroundWorker.CancelAsync();
			}
			e.Cancel = !this.closing || this.busy;
		}
	}

	/// <summary>
	/// Start and the path controls work only when idle, and the second button's label switches
	/// between cancelling the transfer and closing the form.
	/// </summary>
	private void UpdateControls()
	{
		this.pathTextBox.Enabled = !this.busy;
		this.browseButton.Enabled = !this.busy;
		this.startButton.Enabled = !this.busy;
		this.cancelButton.Text = this.busy ? this.texts["Cancel"] : this.texts["Close"];
	}

	/// <summary>
	/// Only checks that a path is given and that the file exists; read errors are handled in
	/// StartTransfer.
	/// </summary>
	private void StartButton_Click(object sender, EventArgs e)
	{
		if (this.pathTextBox.Text.Length == 0)
		{
			this.ShowStatus(this.texts["NoFile"]);
		}
		else if (!File.Exists(this.pathTextBox.Text))
		{
			this.ShowStatus(this.texts["FileMissing"]);
		}
		else
		{
			this.StartTransfer();
		}
	}

	/// <summary>
	/// Cancellation is only requested here; the worker notices it between blocks or when a reported
	/// command is refused, and the completed handler resets the controls.
	/// </summary>
	private void CancelButton_Click(object sender, EventArgs e)
	{
		if (this.busy)
		{
			this.cancelled = true;
			this.backgroundWorker.CancelAsync();
			this.ShowStatus(this.texts["Cancelling"]);
		}
		else
		{
			this.Close();
		}
	}

	/// <summary>
	/// The whole file is read before busy is set, so a read failure leaves the form idle with a
	/// status message. The byte array becomes the worker's argument, which SendData and VerifyData
	/// read back from e.Argument.
	/// </summary>
	private void StartTransfer()
	{
		byte[] data;
		try
		{
			data = File.ReadAllBytes(this.pathTextBox.Text);
		}
		catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException)
		{
			this.ShowStatus(string.Format(this.texts["Failed"], exception.Message));
			return;
		}
		this.busy = true;
		this.cancelled = false;
		this.progressBar.Value = 0;
		this.UpdateControls();
		this.backgroundWorker.RunWorkerAsync(data);
	}

	private void StopTransfer()
	{
		this.busy = false;
		this.UpdateControls();
	}

	/// <summary>
	/// Worker threads reach this method through progress callbacks and OnPortMessage; BeginInvoke
	/// reposts the same call on the UI thread without waiting for it.
	/// </summary>
	private void ShowStatus(string text)
	{
		if (this.InvokeRequired)
		{
			this.BeginInvoke(new Action<string>(this.ShowStatus), text);
		}
		else
		{
			this.statusLabel.Text = text;
		}
	}

	/// <summary>
	/// Returns at once if the port is already open. Otherwise it opens a new port with settings
	/// built from the PortName app setting and sends an unreported HELLO. A success reply whose
	/// text parses as an integer sets blockSize and counts as connected; anything else closes the
	/// port. With retry false, one failed attempt returns NoRadio. With retry true, it reports
	/// NoRadio and waits ten 100 ms steps before trying again, and it returns Cancelled once
	/// cancellation is pending or a transfer has started.
	/// </summary>
	private ConnectionResult Connect(bool retry, BackgroundWorker worker, DoWorkEventArgs e)
	{
		PortSettings settings = new PortSettings(ConfigurationManager.AppSettings["PortName"]);
		while (true)
		{
			lock (this.portLock)
			{
				if (this.serialPort != null && this.serialPort.IsOpen)
				{
					return ConnectionResult.Connected;
				}
				this.serialPort = new ProSerialPort(settings.GetPortName(), settings.GetBaudRate(), settings.GetParity(), settings.GetDataBits(), settings.GetStopBits());
				this.serialPort.ReadTimeout = settings.GetTimeout();
				try
				{
					this.serialPort.Open();
					CommandResult result = this.SendCommand("HELLO", worker, e, false);
					// For example, the reply "OK 256" gives a block size of 256, while a bare "OK"
					// leaves empty text, so TryParse fails and the port is closed.
					if (result.IsOk() && int.TryParse(result.GetText(), out this.blockSize))
					{
						return ConnectionResult.Connected;
					}
					this.serialPort.Close();
				}
				catch (IOException)
				{
				}
			}
			if (!retry)
			{
				return ConnectionResult.NoRadio;
			}
			worker.ReportProgress(0, this.texts["NoRadio"]);
			for (int i = 0; i < 10; i++)
			{
				if (worker.CancellationPending || this.busy)
				{
					e.Cancel = true;
					return ConnectionResult.Cancelled;
				}
				Thread.Sleep(100);
			}
		}
	}

	private bool AskUser(string text, string title)
	{
		return MessageBox.Show(this, text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
	}

	/// <summary>
	/// The steps run in a fixed order: connect without retrying, erase, write, compare the
	/// read-back data, then RESET and wait for HELLO. Each failure throws IOException with the
	/// device's text or a lookup message, so the worker reports it as an error. The result is false
	/// when cancellation was requested, and TransferWorker_DoWork turns that into a cancelled run.
	/// </summary>
	private bool RunTransfer(bool erase, bool verify, bool restart, BackgroundWorker worker, DoWorkEventArgs e)
	{
		if (this.Connect(false, worker, e) != ConnectionResult.Connected)
		{
			throw new IOException(this.texts["NoRadio"]);
		}
		if (erase)
		{
			CommandResult erased = this.SendCommand("ERASE", worker, e, true);
			if (!erased.IsOk())
			{
				throw new IOException(erased.GetText());
			}
		}
		this.SendData(worker, e);
		if (verify && !this.VerifyData(worker, e))
		{
			throw new IOException(this.texts["Mismatch"]);
		}
		if (restart)
		{
			CommandResult reset = this.SendCommand("RESET", worker, e, true);
			if (!reset.IsOk())
			{
				throw new IOException(reset.GetText());
			}
			if (!this.WaitForDevice(worker, e, true))
			{
				throw new IOException(this.texts["NoRestart"]);
			}
		}
		return !worker.CancellationPending;
	}

	/// <summary>
	/// Tries HELLO up to 20 times with 200 ms pauses, so it waits at least about four seconds plus
	/// any read timeouts before giving up; progress stays at 100 while it waits.
	/// </summary>
	private bool WaitForDevice(BackgroundWorker worker, DoWorkEventArgs e, bool report)
	{
		worker.ReportProgress(100, this.texts["Restarting"]);
		for (int i = 0; i < 20 && !worker.CancellationPending; i++)
		{
			Thread.Sleep(200);
			if (this.SendCommand("HELLO", worker, e, report).IsOk())
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Each block is sent as WRITE, the offset, and the bytes as uppercase hex without separators.
	/// With a block size of 256 and a 600-byte file, blocks of 256, 256 and 88 bytes go to offsets
	/// 0, 256 and 512, and progress reads 42, 85 and 100.
	/// </summary>
	private void SendData(BackgroundWorker worker, DoWorkEventArgs e)
	{
		byte[] data = (byte[])e.Argument;
		for (this.position = 0; this.position < data.Length && !worker.CancellationPending; )
		{
			int count = Math.Min(this.GetBlockSize(), data.Length - this.position);
			CommandResult result = this.SendCommand("WRITE " + this.position + " " + BitConverter.ToString(data, this.position, count).Replace("-", string.Empty), worker, e, false);
			if (!result.IsOk())
			{
				throw new IOException(result.GetText());
			}
			this.position += count;
			worker.ReportProgress(this.position * 100 / data.Length, string.Format(this.texts["Writing"], this.position, data.Length));
		}
	}

	/// <summary>
	/// Requests blocks of the same sizes with READ, the offset and the count, and expects two hex
	/// digits per byte in the reply text. The buffer is sized from the file and stored in e.Result;
	/// if cancellation stops the loop partway, the rest of the buffer stays zero.
	/// </summary>
	private void ReceiveData(BackgroundWorker worker, DoWorkEventArgs e)
	{
		byte[] data = new byte[((byte[])e.Argument).Length];
		for (this.position = 0; this.position < data.Length && !worker.CancellationPending; )
		{
			int count = Math.Min(this.GetBlockSize(), data.Length - this.position);
			CommandResult result = this.SendCommand("READ " + this.position + " " + count, worker, e, false);
			if (!result.IsOk())
			{
				throw new IOException(result.GetText());
			}
			for (int i = 0; i < count; i++)
			{
				data[this.position + i] = Convert.ToByte(result.GetText().Substring(2 * i, 2), 16);
			}
			this.position += count;
			worker.ReportProgress(this.position * 100 / data.Length, string.Format(this.texts["Verifying"], this.position, data.Length));
		}
		e.Result = data;
	}

	/// <summary>
	/// A partial read after cancellation can fail this comparison; RunTransfer then throws, and
	/// TransferWorker_DoWork treats the run as cancelled because cancellation is pending.
	/// </summary>
	private bool VerifyData(BackgroundWorker worker, DoWorkEventArgs e)
	{
		this.ReceiveData(worker, e);
		byte[] data = (byte[])e.Argument;
		byte[] received = (byte[])e.Result;
		for (int i = 0; i < data.Length; i++)
		{
			if (data[i] != received[i])
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// A null response means no reply. "OK", or "OK" followed by a space and text, succeeds with
	/// everything after the first three characters, so "OK" gives empty text. "ERR busy" fails with
	/// "busy", and any other line fails with the whole line as its text.
	/// </summary>
	private CommandResult ParseResponse(string response)
	{
		if (response == null)
		{
			return new CommandResult(false, this.texts["NoAnswer"]);
		}
		if (response == "OK" || response.StartsWith("OK "))
		{
			return new CommandResult(true, response.Substring(Math.Min(3, response.Length)));
		}
		if (response.StartsWith("ERR "))
		{
			return new CommandResult(false, response.Substring(4));
		}
		return new CommandResult(false, response);
	}

	/// <summary>
	/// Only an IOException thrown while cancellation is pending becomes a cancelled run; any other
	/// exception reaches RunWorkerCompleted as e.Error.
	/// </summary>
	private void TransferWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		BackgroundWorker worker = (BackgroundWorker)sender;
		try
		{
			e.Cancel = !this.RunTransfer(true, true, true, worker, e);
		}
		catch (IOException) when (worker.CancellationPending)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// When report is true, the command and its reply are shown on the status line through
	/// OnPortMessage, and a false return before sending skips the exchange with a Cancelled result.
	/// Timeouts and IO errors are swallowed and leave response null, so ParseResponse returns the
	/// NoAnswer text.
	/// </summary>
	private CommandResult SendCommand(string command, BackgroundWorker worker, DoWorkEventArgs e, bool report)
	{
		MessageHandler handler = this.OnPortMessage;
		if (report && !handler(worker, new MessageEventArgs(command, MessageKind.Sent)))
		{
			return new CommandResult(false, this.texts["Cancelled"]);
		}
		string response = null;
		try
		{
			this.serialPort.WriteLine(command);
			response = this.serialPort.ReadLine();
		}
		catch (TimeoutException)
		{
		}
		catch (IOException)
		{
		}
		CommandResult result = this.ParseResponse(response);
		if (report)
		{
			handler(worker, new MessageEventArgs(response ?? result.GetText(), MessageKind.Received));
		}
		return result;
	}

	/// <summary>
	/// Busy is cleared first, so a Close requested during the transfer is no longer refused. After
	/// an error the port is closed, so the next Connect opens a new one.
	/// </summary>
	private void TransferWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		this.StopTransfer();
		string text = this.texts["Done"];
		if (e.Error != null)
		{
			text = string.Format(this.texts["Failed"], e.Error.Message);
			this.serialPort.Close();
		}
		else if (e.Cancelled)
		{
			text = this.texts["Cancelled"];
		}
		this.ShowStatus(text);
		this.notifyIcon.ShowBalloonTip(5000, this.caption, text, e.Error == null ? ToolTipIcon.Info : ToolTipIcon.Error);
		if (this.closing)
		{
			this.Close();
		}
	}

	/// <summary>
	/// The percentage comes from SendData, ReceiveData or WaitForDevice, and the status text comes
	/// with it.
	/// </summary>
	private void TransferWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		this.progressBar.Value = e.ProgressPercentage;
		this.ShowStatus((string)e.UserState);
	}

	/// <summary>
	/// Runs on the worker thread; sent lines get a "&gt; " prefix and received lines a "&lt; "
	/// prefix.
	/// </summary>
	private bool OnPortMessage(object sender, MessageEventArgs e)
	{
		this.ShowStatus((e.GetKind() == MessageKind.Sent ? "> " : "< ") + e.GetMessage());
		return !this.cancelled;
	}

	private void BrowseButton_Click(object sender, EventArgs e)
	{
		using (OpenFileDialog dialog = new OpenFileDialog())
		{
			dialog.Filter = ResourceText.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				this.pathTextBox.Text = dialog.FileName;
			}
		}
	}

	private void ConnectWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		e.Result = this.Connect(true, (BackgroundWorker)sender, e);
	}

	/// <summary>
	/// A cancelled search, for example after a transfer has started, shows no message, so the
	/// transfer's status stays on screen.
	/// </summary>
	private void ConnectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (e.Error != null)
		{
			this.ShowStatus(e.Error.Message);
		}
		else if (!e.Cancelled)
		{
			this.ShowStatus(this.texts["Connected"]);
		}
		this.UpdateControls();
	}

	private void ConnectWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		this.ShowStatus((string)e.UserState);
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
			if (this.notifyIcon != null)
			{
				this.notifyIcon.Dispose();
			}
			if (this.serialPort != null)
			{
				this.serialPort.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out a three-column table: the path row, then the progress bar and the status line
	/// spanning all columns, then Start and the cancel/close button. It also wires the transfer
	/// worker's handlers; the control texts are set later in Initialize.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		this.tableLayoutPanel = new TableLayoutPanel();
		this.pathLabel = new Label();
		this.pathTextBox = new TextBox();
		this.browseButton = new Button();
		this.progressBar = new ProgressBar();
		this.statusLabel = new Label();
		this.startButton = new Button();
		this.cancelButton = new Button();
		this.backgroundWorker = new BackgroundWorker();
		this.notifyIcon = new NotifyIcon(this.components);
		this.tableLayoutPanel.SuspendLayout();
		this.SuspendLayout();
		this.tableLayoutPanel.ColumnCount = 3;
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		this.tableLayoutPanel.Controls.Add(this.pathLabel, 0, 0);
		this.tableLayoutPanel.Controls.Add(this.pathTextBox, 1, 0);
		this.tableLayoutPanel.Controls.Add(this.browseButton, 2, 0);
		this.tableLayoutPanel.Controls.Add(this.progressBar, 0, 1);
		this.tableLayoutPanel.SetColumnSpan(this.progressBar, 3);
		this.tableLayoutPanel.Controls.Add(this.statusLabel, 0, 2);
		this.tableLayoutPanel.SetColumnSpan(this.statusLabel, 3);
		this.tableLayoutPanel.Controls.Add(this.startButton, 1, 3);
		this.tableLayoutPanel.Controls.Add(this.cancelButton, 2, 3);
		this.tableLayoutPanel.Dock = DockStyle.Fill;
		this.tableLayoutPanel.Name = "tableLayoutPanel";
		this.pathLabel.Anchor = AnchorStyles.Left;
		this.pathLabel.AutoSize = true;
		this.pathLabel.Name = "pathLabel";
		this.pathTextBox.Dock = DockStyle.Fill;
		this.pathTextBox.Name = "pathTextBox";
		this.browseButton.Name = "browseButton";
		this.browseButton.Click += this.BrowseButton_Click;
		this.progressBar.Dock = DockStyle.Fill;
		this.progressBar.Name = "progressBar";
		this.statusLabel.AutoSize = true;
		this.statusLabel.Name = "statusLabel";
		this.startButton.Anchor = AnchorStyles.Right;
		this.startButton.Name = "startButton";
		this.startButton.Click += this.StartButton_Click;
		this.cancelButton.Anchor = AnchorStyles.Right;
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Click += this.CancelButton_Click;
		this.backgroundWorker.WorkerReportsProgress = true;
		this.backgroundWorker.WorkerSupportsCancellation = true;
		this.backgroundWorker.DoWork += this.TransferWorker_DoWork;
		this.backgroundWorker.ProgressChanged += this.TransferWorker_ProgressChanged;
		this.backgroundWorker.RunWorkerCompleted += this.TransferWorker_RunWorkerCompleted;
		this.notifyIcon.Icon = SystemIcons.Application;
		this.ClientSize = new Size(520, 140);
		this.Controls.Add(this.tableLayoutPanel);
		this.Name = "SerialTransferForm";
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Load += this.Form_Load;
		this.FormClosing += this.Form_FormClosing;
		this.tableLayoutPanel.ResumeLayout(false);
		this.tableLayoutPanel.PerformLayout();
		this.ResumeLayout(false);
	}
	
	/// <summary>
	/// Fills the lookup with each key the form reads. The Writing, Verifying and Failed entries
	/// hold placeholders filled by string.Format.
	/// </summary>
	private static void LoadTexts(ref TextLookup texts, ref string caption)
	{
		texts = new TextLookup();
		texts["Path"] = "Firmware file:";
		texts["Browse"] = "Browse...";
		texts["Start"] = "Start";
		texts["Cancel"] = "Cancel";
		texts["Close"] = "Close";
		texts["Searching"] = "Looking for the radio...";
		texts["NoRadio"] = "No radio answers.";
		texts["Connected"] = "The radio is connected. Choose a firmware file and click Start.";
		texts["NoFile"] = "Choose a firmware file first.";
		texts["FileMissing"] = "The firmware file does not exist.";
		texts["Writing"] = "Writing: {0} of {1} bytes";
		texts["Verifying"] = "Verifying: {0} of {1} bytes";
		texts["Restarting"] = "Restarting the radio...";
		texts["NoAnswer"] = "the radio did not answer.";
		texts["Mismatch"] = "the data read back differs from the file.";
		texts["NoRestart"] = "the radio did not come back after the restart.";
		texts["Done"] = "The firmware was written and verified.";
		texts["Failed"] = "Transfer failed: {0}";
		texts["Cancelling"] = "Cancelling...";
		texts["Cancelled"] = "Transfer cancelled.";
		texts["AskCancel"] = "A transfer is running. Cancel it and close?";
		caption = "ZENDETIA AHS5P Firmware Program 1.21";
	}
	
	/// <summary>
	/// InitializeComponent must run first, because the texts are written onto the controls it
	/// creates. showTrayIcon only sets whether the tray icon is visible; completion balloons are
	/// requested from it either way.
	/// </summary>
	private void Initialize(bool showTrayIcon)
	{
		this.InitializeComponent();
		this.Text = this.caption;
		this.notifyIcon.Text = this.caption;
		this.notifyIcon.Visible = showTrayIcon;
		this.pathLabel.Text = this.texts["Path"];
		this.browseButton.Text = this.texts["Browse"];
		this.startButton.Text = this.texts["Start"];
		this.statusLabel.Text = this.texts["Searching"];
		this.UpdateControls();
	}
}
