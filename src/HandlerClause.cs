internal sealed class HandlerClause
{
	private HandlerKind kind;

	private int catchToken;

	private uint tryOffset;

	private uint tryLength;

	private uint handlerOffset;

	private uint handlerLength;

	private uint filterOffset;

	public HandlerKind GetKind()
	{
		return this.kind;
	}

	public void SetKind(HandlerKind value)
	{
		this.kind = value;
	}

	public int GetCatchToken()
	{
		return this.catchToken;
	}

	public void SetCatchToken(int value)
	{
		this.catchToken = value;
	}

	public uint GetTryOffset()
	{
		return this.tryOffset;
	}

	public void SetTryOffset(uint value)
	{
		this.tryOffset = value;
	}

	public uint GetTryLength()
	{
		return this.tryLength;
	}

	public void SetTryLength(uint value)
	{
		this.tryLength = value;
	}

	public uint GetHandlerOffset()
	{
		return this.handlerOffset;
	}

	public void SetHandlerOffset(uint value)
	{
		this.handlerOffset = value;
	}

	public uint GetHandlerLength()
	{
		return this.handlerLength;
	}

	public void SetHandlerLength(uint value)
	{
		this.handlerLength = value;
	}

	public uint GetFilterOffset()
	{
		return this.filterOffset;
	}

	public void SetFilterOffset(uint value)
	{
		this.filterOffset = value;
	}
}
