using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives windows as a user would: the tests run on one thread that pumps the windows' messages.
internal static class Ui
{
	private static readonly BlockingCollection<Action> Tests = StartThread();

	// Mono's Windows Forms hands the workers' events to the first thread that showed a window, so all tests share one.
	private static BlockingCollection<Action> StartThread()
	{
		BlockingCollection<Action> tests = new BlockingCollection<Action>();
		Thread thread = new Thread(delegate()
		{
			foreach (Action test in tests.GetConsumingEnumerable())
			{
				test();
			}
		});
		thread.IsBackground = true;
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		return tests;
	}

	public static void Run(Action test)
	{
		Exception failure = null;
		using (ManualResetEvent done = new ManualResetEvent(false))
		{
			Tests.Add(delegate()
			{
				try
				{
					test();
				}
				catch (Exception exception)
				{
					failure = exception;
				}
				done.Set();
			});
			done.WaitOne();
		}
		if (failure != null)
		{
			throw new Exception(failure.Message, failure);
		}
	}

	public static void PumpUntil(Func<bool> condition)
	{
		DateTime end = DateTime.Now.AddSeconds(30);
		while (!condition())
		{
			Assert.True(DateTime.Now < end, "timed out");
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	public static T Find<T>(Control window, string name) where T : Control
	{
		return (T)window.Controls.Find(name, true)[0];
	}

	public static Radio StartRadio()
	{
		return new Radio(int.Parse(ConfigurationManager.AppSettings["PortName"].Split(':')[1]));
	}
}
