using System;
using System.Windows.Forms;
using Xunit;

public class ActivationTests
{
	private static void WithWindow(Action<ActivationForm> test)
	{
		Ui.Run(delegate()
		{
			using (ActivationForm window = new ActivationForm())
			{
				window.Show();
				Application.DoEvents();
				test(window);
			}
		});
	}

	private static string Activate(ActivationForm window, string code)
	{
		Ui.Find<RichTextBox>(window, "activationCodeRichTextBox").Text = code;
		Ui.Find<Button>(window, "activateButton").PerformClick();
		Application.DoEvents();
		return Ui.Find<Label>(window, "activationCodeValueLabel").Text;
	}

	[Fact]
	public void EmptyCodeAsksForOne()
	{
		WithWindow(delegate(ActivationForm window)
		{
			Assert.StartsWith("Paste the activation code", Activate(window, "  "));
			Assert.Equal(DialogResult.None, window.DialogResult);
		});
	}

	[Fact]
	public void MadeUpCodeIsRefused()
	{
		WithWindow(delegate(ActivationForm window)
		{
			Assert.StartsWith("This activation code is not valid", Activate(window, Convert.ToBase64String(new byte[256])));
			Assert.StartsWith("This activation code is not valid", Activate(window, "not base64 at all!"));
			Assert.Equal(DialogResult.None, window.DialogResult);
			Assert.True(window.Visible);
		});
	}

	[Fact]
	public void ApplicationIdIsTheSameOnSecondOpening()
	{
		string first = null;
		WithWindow(delegate(ActivationForm window) { first = Ui.Find<Label>(window, "applicationIDValueLabel").Text; });
		WithWindow(delegate(ActivationForm window)
		{
			Assert.NotEmpty(first);
			Assert.Equal(first, Ui.Find<Label>(window, "applicationIDValueLabel").Text);
			Assert.Equal("activation@zendetia.example", Ui.Find<Label>(window, "mailingAddressValueLabel").Text);
		});
	}

	[Fact]
	public void StartWithoutActivationNeverOpensTransferWindow()
	{
		Ui.Run(delegate()
		{
			string state = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is ActivationForm && form.Visible)
					{
						timer.Stop();
						state = Activate((ActivationForm)form, "bm90IGEgc2lnbmF0dXJl");
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			Program.Main();
			timer.Dispose();
			Assert.StartsWith("This activation code is not valid", state);
			foreach (Form form in Application.OpenForms)
			{
				Assert.IsNotType<SerialTransferForm>(form);
			}
		});
	}
}
