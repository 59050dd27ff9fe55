internal sealed class CommandResult
{
	private bool ok;

	private string text;

	public CommandResult(bool ok, string text)
	{
		this.ok = ok;
		this.text = text;
	}

	public bool IsOk()
	{
		return this.ok;
	}

	public string GetText()
	{
		return this.text;
	}
}
