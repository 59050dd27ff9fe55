internal sealed class ParamInfo
{
	private int typeToken;

	private bool isByRef;

	public int TypeToken()
	{
		return this.typeToken;
	}

	public bool IsByRef()
	{
		return this.isByRef;
	}
}
