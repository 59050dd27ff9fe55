using System;

internal sealed class StringSource : Source
{
	private string text;

	public string GetText()
	{
		return this.text;
	}

	public void SetText(string value)
	{
		this.text = value;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override Handle Fetch()
	{
		return Handle.String;
	}
}
