using System.IO.Ports;

internal sealed class PortSettings
{
	private string portName;

	public PortSettings(string portName)
	{
		this.Initialize(portName);
	}

	public string GetPortName()
	{
		return this.portName;
	}

	public void SetPortName(string value)
	{
		this.portName = value;
	}

	public int GetBaudRate()
	{
		return 4800;
	}

	public int GetDataBits()
	{
		return 8;
	}

	public Parity GetParity()
	{
		return Parity.None;
	}

	public StopBits GetStopBits()
	{
		return StopBits.One;
	}

	public int GetTimeout()
	{
		return 300;
	}

	private void Initialize(string portName)
	{
		this.portName = portName;
	}
}
