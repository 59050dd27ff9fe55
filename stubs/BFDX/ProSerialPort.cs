// Stand-in for the vendor's BFDX library (BFDX.IO.Ports.Protocol_v1.ProSerialPort): only the members
// the transfer window calls. It carries the lines over TCP, the port name being "host:port", since
// Mono cannot open a pseudo-terminal as a serial port; the serial line settings have no meaning there.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace BFDX.IO.Ports.Protocol_v1
{
	public sealed class ProSerialPort : IDisposable
	{
		private readonly string portName;

		private TcpClient client;

		private StreamReader reader;

		private StreamWriter writer;

		public ProSerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
		{
			this.portName = portName;
			this.ReadTimeout = -1;
		}

		public int ReadTimeout { get; set; }

		public bool IsOpen
		{
			get { return this.client != null; }
		}

		public void Open()
		{
			int colon = this.portName.LastIndexOf(':');
			TcpClient tcp = new TcpClient();
			try
			{
				tcp.Connect(this.portName.Substring(0, colon), int.Parse(this.portName.Substring(colon + 1)));
			}
			catch (SocketException exception)
			{
				tcp.Close();
				throw new IOException(exception.Message, exception);
			}
			this.client = tcp;
			this.reader = new StreamReader(tcp.GetStream());
			this.writer = new StreamWriter(tcp.GetStream()) { NewLine = "\n", AutoFlush = true };
		}

		public void WriteLine(string text)
		{
			this.writer.WriteLine(text);
		}

		public string ReadLine()
		{
			this.client.ReceiveTimeout = this.ReadTimeout;
			try
			{
				string line = this.reader.ReadLine();
				if (line == null)
				{
					throw new IOException("The port was closed.");
				}
				return line;
			}
			catch (IOException exception) when (exception.InnerException is SocketException)
			{
				throw new TimeoutException(exception.Message, exception);
			}
		}

		public void Close()
		{
			if (this.client != null)
			{
				this.client.Close();
				this.client = null;
			}
		}

		public void Dispose()
		{
			this.Close();
		}
	}
}
