// Stand-in for the radio (ZENDETIA AHS5P) that the firmware program writes into: a console program
// that listens on 127.0.0.1 at the port given on its command line and answers the line protocol in
// README.md from 64 KiB of memory, block size 256. It prints a line per command and,
// on RESET, the length and SHA-1 of the image written since the last ERASE.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;

public sealed class Radio
{
	public const int MemorySize = 65536;

	public const int BlockSize = 256;

	private readonly byte[] memory = new byte[MemorySize];

	private readonly TcpListener listener;

	private int length;

	private DateTime silentUntil;

	public Radio(int port)
	{
		for (int i = 0; i < MemorySize; i++)
		{
			this.memory[i] = 0xFF;
		}
		this.listener = new TcpListener(IPAddress.Loopback, port);
		this.listener.Start();
		new Thread(this.Listen) { IsBackground = true }.Start();
	}

	public static void Main(string[] args)
	{
		new Radio(int.Parse(args[0]));
		Console.WriteLine("Radio stand-in listening on 127.0.0.1:" + args[0]);
		Thread.Sleep(Timeout.Infinite);
	}

	public byte[] GetMemory()
	{
		lock (this.memory)
		{
			return (byte[])this.memory.Clone();
		}
	}

	public void Stop()
	{
		this.listener.Stop();
	}

	private void Listen()
	{
		try
		{
			while (true)
			{
				TcpClient client = this.listener.AcceptTcpClient();
				new Thread(this.Serve) { IsBackground = true }.Start(client);
			}
		}
		catch (SocketException)
		{
		}
	}

	private void Serve(object state)
	{
		using (TcpClient client = (TcpClient)state)
		{
			StreamReader reader = new StreamReader(client.GetStream());
			StreamWriter writer = new StreamWriter(client.GetStream()) { NewLine = "\n", AutoFlush = true };
			try
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					string answer = this.Answer(line.Trim().Split(' '));
					if (answer != null)
					{
						writer.WriteLine(answer);
					}
				}
			}
			catch (IOException)
			{
			}
		}
	}

	private string Answer(string[] words)
	{
		lock (this.memory)
		{
			string shown = words[0] + (words.Length > 1 ? " " + words[1] : string.Empty);
			if (DateTime.Now < this.silentUntil)
			{
				Console.WriteLine(shown + ": restarting, no answer");
				return null;
			}
			string answer = this.Execute(words);
			Console.WriteLine(shown + ": " + (answer.Length > 40 ? answer.Substring(0, 40) + "..." : answer));
			return answer;
		}
	}

	private string Execute(string[] words)
	{
		int offset = 0;
		int count = 0;
		switch (words[0])
		{
			case "HELLO":
				return "OK " + BlockSize;
			case "ERASE":
				for (int i = 0; i < MemorySize; i++)
				{
					this.memory[i] = 0xFF;
				}
				this.length = 0;
				return "OK";
			case "WRITE":
				if (words.Length != 3 || !int.TryParse(words[1], out offset) || words[2].Length % 2 != 0)
				{
					return "ERR bad arguments";
				}
				count = words[2].Length / 2;
				if (offset < 0 || offset + count > MemorySize)
				{
					return "ERR outside memory";
				}
				byte[] data = new byte[count];
				for (int i = 0; i < count; i++)
				{
					if (!byte.TryParse(words[2].Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out data[i]))
					{
						return "ERR bad hex";
					}
				}
				data.CopyTo(this.memory, offset);
				this.length = Math.Max(this.length, offset + count);
				return "OK";
			case "READ":
				if (words.Length != 3 || !int.TryParse(words[1], out offset) || !int.TryParse(words[2], out count))
				{
					return "ERR bad arguments";
				}
				if (offset < 0 || count < 0 || offset + count > MemorySize)
				{
					return "ERR outside memory";
				}
				return "OK " + BitConverter.ToString(this.memory, offset, count).Replace("-", string.Empty);
			case "RESET":
				using (SHA1 sha = SHA1.Create())
				{
					Console.WriteLine("Image: " + this.length + " bytes, SHA-1 " + BitConverter.ToString(sha.ComputeHash(this.memory, 0, this.length)).Replace("-", string.Empty).ToLowerInvariant());
				}
				this.silentUntil = DateTime.Now.AddSeconds(1);
				return "OK";
			default:
				return "ERR unknown command";
		}
	}
}
