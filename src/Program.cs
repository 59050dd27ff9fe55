using System;
using System.Windows.Forms;

internal static class Program
{
	public static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		using (ActivationForm form = new ActivationForm())
		{
			if (form.ShowDialog() != DialogResult.OK)
			{
				return;
			}
		}
		Application.Run(new SerialTransferForm(true));
	}
}
