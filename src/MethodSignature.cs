internal sealed class MethodSignature
{
	private CountHolder[] locals;

	private ParamInfo[] parameters;

	private bool hasThis;

	private string name;

	private int token;

	private int codeSize;

	public CountHolder[] GetLocals()
	{
		return this.locals;
	}

	public void SetLocals(CountHolder[] value)
	{
		this.locals = value;
	}

	public ParamInfo[] GetParameters()
	{
		return this.parameters;
	}

	public void SetParameters(ParamInfo[] value)
	{
		this.parameters = value;
	}

	public bool GetHasThis()
	{
		return this.hasThis;
	}

	public void SetHasThis(bool value)
	{
		this.hasThis = value;
	}

	public string GetName()
	{
		return this.name;
	}

	public void SetName(string value)
	{
		this.name = value;
	}

	public int GetToken()
	{
		return this.token;
	}

	public void SetToken(int value)
	{
		this.token = value;
	}

	public int GetCodeSize()
	{
		return this.codeSize;
	}

	public void SetCodeSize(int value)
	{
		this.codeSize = value;
	}
}
