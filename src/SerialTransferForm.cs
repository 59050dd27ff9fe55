using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BFDX.IO.Ports.Protocol_v1;

public sealed partial class SerialTransferForm : Form
{
	private ProSerialPort serialPort;
	
	private int position;
	
	private int blockSize;
	
	private NotifyIcon notifyIcon;
	
	private TextLookup texts;
	
	private bool busy;
	
	private bool cancelled;
	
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
			ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "iF@k.NK'![", null);
		}
	}

	private delegate bool MessageHandler(object sender, MessageEventArgs e);

	private sealed class MessageEventArgs : EventArgs
	{
		private string message;

		private MessageKind kind;

		public MessageEventArgs(string message, MessageKind kind)
		{
			this.Initialize(message, kind);
		}

		private void Initialize(string message, MessageKind kind)
		{
			ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "+CgClNK'![", new object[] { this, message, kind });
		}
	}
	
	public SerialTransferForm(bool flag)
	{
		SerialTransferForm.LoadTexts(ref this.texts, ref this.caption);
		this.Initialize(flag);
	}

	private int GetBlockSize()
	{
		int result = this.blockSize;
		return result;
	}

	private void Form_Load(object sender, EventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "J/=3+NK'![", new object[] { this, sender, e });
	}

	private void Form_FormClosing(object sender, FormClosingEventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "/1cdANK'![", new object[] { this, sender, e });
	}

	private void UpdateControls()
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "YqM)tNK'![", new object[] { this });
	}

	private void StartButton_Click(object sender, EventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "Q4]+;NK'![", new object[] { this, sender, e });
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "Yn2nUNK'![", new object[] { this, sender, e });
	}

	private void StartTransfer()
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "+Xi>2NK'![", new object[] { this });
	}

	private void StopTransfer()
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "pFD5aNK'![", new object[] { this });
	}

	private void ShowStatus(string text)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "YqV/uNK'![", new object[] { this, text });
	}

	private ConnectionResult Connect(bool retry, BackgroundWorker worker, DoWorkEventArgs e)
	{
		ConnectionResult result = (ConnectionResult)ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "6o'a_NK'![", new object[] { this, retry, worker, e });
		return result;
	}

	private bool AskUser(string text, string title)
	{
		bool result = (bool)ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "1e<UeNK'![", new object[] { this, text, title });
		return result;
	}

	private bool RunTransfer(bool first, bool second, bool third, BackgroundWorker worker, DoWorkEventArgs e)
	{
		bool result = (bool)ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "a\\%PRNK'![", new object[] { this, first, second, third, worker, e });
		return result;
	}

	private bool WaitForDevice(BackgroundWorker worker, DoWorkEventArgs e, bool flag)
	{
		bool result = (bool)ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "J4GT[NK'![", new object[] { this, worker, e, flag });
		return result;
	}

	private void SendData(BackgroundWorker worker, DoWorkEventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), ",=.<MNK'![", new object[] { this, worker, e });
	}

	private void ReceiveData(BackgroundWorker worker, DoWorkEventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "s$Md,NK'![", new object[] { this, worker, e });
	}

	private bool VerifyData(BackgroundWorker worker, DoWorkEventArgs e)
	{
		bool result = (bool)ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "SQq/8NK'![", new object[] { this, worker, e });
		return result;
	}

	private CommandResult ParseResponse(string response)
	{
		CommandResult result = (CommandResult)ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "j'I_+NK'![", new object[] { this, response });
		return result;
	}

	private void TransferWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "mok^3NK'![", new object[] { this, sender, e });
	}

	private CommandResult SendCommand(string command, BackgroundWorker worker, DoWorkEventArgs e, bool flag)
	{
		CommandResult result = (CommandResult)ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "1i//4NK'![", new object[] { this, command, worker, e, flag });
		return result;
	}

	private void TransferWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "XDX#YNK'![", new object[] { this, sender, e });
	}

	private void TransferWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "X)!]UNK'![", new object[] { this, sender, e });
	}

	private bool OnPortMessage(object sender, MessageEventArgs e)
	{
		bool result = (bool)ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "nn3rCNK'![", new object[] { this, sender, e });
		return result;
	}

	private void BrowseButton_Click(object sender, EventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "5SK-<NK'![", new object[] { this, sender, e });
	}

	private void ConnectWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "[S`$FNK'![", new object[] { this, sender, e });
	}

	private void ConnectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "GA3%tNK'![", new object[] { this, sender, e });
	}

	private void ConnectWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "88F3GNK'![", new object[] { this, sender, e });
	}
	
	protected override void Dispose(bool disposing)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "&J^:dNK'![", new object[] { this, disposing });
	}

	private void InitializeComponent()
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "K0>3TNK'![", new object[] { this });
	}
	
	private static void LoadTexts(ref TextLookup key, ref string x)
	{
		object[] array = new object[2];
		array[0] = key;
		array[1] = x;
		ScriptHost engine = ResourceLoader.AcquireEngine();
		Stream stream = ResourceLoader.LoadResourceStream();
		try
		{
			engine.Execute(stream, "58oNBNK'![", array);
		}
		finally
		{
			key = (TextLookup)array[0];
			x = (string)array[1];
		}
	}
	
	private void Initialize(bool flag)
	{
		ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "UD8cLNK'![", new object[] { this, flag });
	}
}
