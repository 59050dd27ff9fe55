using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class TransferTests
{
	private static void WithWindow(bool radio, Action<SerialTransferForm, Radio> test)
	{
		Ui.Run(delegate()
		{
			SerialTransferForm window = new SerialTransferForm(false);
			Radio stub = radio ? Ui.StartRadio() : null;
			try
			{
				window.Show();
				if (radio)
				{
					Ui.PumpUntil(() => Status(window).StartsWith("The radio is connected"));
				}
				test(window, stub);
			}
			finally
			{
				window.Dispose();
				if (stub != null)
				{
					stub.Stop();
				}
			}
		});
	}

	private static string Status(Form window)
	{
		return Ui.Find<Label>(window, "statusLabel").Text;
	}

	private static void Transfer(Form window, byte[] image)
	{
		string path = Path.GetTempFileName();
		File.WriteAllBytes(path, image);
		Ui.Find<TextBox>(window, "pathTextBox").Text = path;
		Ui.Find<Button>(window, "startButton").PerformClick();
		Assert.False(Ui.Find<Button>(window, "startButton").Enabled);
	}

	private static void WaitForEnd(Form window)
	{
		Ui.PumpUntil(() => Ui.Find<Button>(window, "startButton").Enabled);
	}

	[Fact]
	public void WritesAndVerifiesFile()
	{
		WithWindow(true, delegate(SerialTransferForm window, Radio radio)
		{
			byte[] image = new byte[5 * 1024];
			new Random(1).NextBytes(image);
			Transfer(window, image);
			WaitForEnd(window);
			Assert.Equal("The firmware was written and verified.", Status(window));
			ProgressBar bar = Ui.Find<ProgressBar>(window, "progressBar");
			Assert.Equal(bar.Maximum, bar.Value);
			byte[] memory = radio.GetMemory();
			Assert.Equal(image, new ArraySegment<byte>(memory, 0, image.Length));
			Assert.Equal(0xFF, memory[image.Length]);
		});
	}

	[Fact]
	public void NoRadioAnswers()
	{
		WithWindow(false, delegate(SerialTransferForm window, Radio radio)
		{
			Ui.PumpUntil(() => Status(window) == "No radio answers.");
			Transfer(window, new byte[16]);
			WaitForEnd(window);
			Assert.Equal("Transfer failed: No radio answers.", Status(window));
		});
	}

	[Fact]
	public void EmptyMissingOrLockedFileSendsNothing()
	{
		WithWindow(true, delegate(SerialTransferForm window, Radio radio)
		{
			Button start = Ui.Find<Button>(window, "startButton");
			start.PerformClick();
			Assert.Equal("Choose a firmware file first.", Status(window));
			Ui.Find<TextBox>(window, "pathTextBox").Text = Path.Combine(Path.GetTempPath(), "no such firmware.bin");
			start.PerformClick();
			Assert.Equal("The firmware file does not exist.", Status(window));
			string path = Path.GetTempFileName();
			using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
			{
				Ui.Find<TextBox>(window, "pathTextBox").Text = path;
				start.PerformClick();
			}
			Assert.StartsWith("Transfer failed: ", Status(window));
			Assert.True(start.Enabled);
			Assert.Equal(0, Ui.Find<ProgressBar>(window, "progressBar").Value);
		});
	}

	[Fact]
	public void FileLargerThanMemoryShowsRadioReason()
	{
		WithWindow(true, delegate(SerialTransferForm window, Radio radio)
		{
			Transfer(window, new byte[Radio.MemorySize + 1]);
			WaitForEnd(window);
			Assert.Equal("Transfer failed: outside memory", Status(window));
		});
	}

	[Fact]
	public void CancelStopsTransfer()
	{
		WithWindow(true, delegate(SerialTransferForm window, Radio radio)
		{
			Transfer(window, new byte[32 * 1024]);
			Ui.Find<Button>(window, "cancelButton").PerformClick();
			WaitForEnd(window);
			Assert.Equal("Transfer cancelled.", Status(window));
			Assert.Equal(0xFF, radio.GetMemory()[32 * 1024 - 1]);
		});
	}
}
