/*
 * Wraps a string as a value. Assign accepts only another string value or an object value whose
 * content is cast to string, and throws ArgumentOutOfRangeException for other kinds. Clone copies
 * the text reference and the tag.
 */
using System;

internal sealed class StringValue : ValueBase
{
	private string text;

	public string Text()
	{
		return this.text;
	}

	public void Text(string v)
	{
		this.text = v;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override object BoxedValue()
	{
		return this.Text();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void Assign(object value)
	{
		this.Text((string)value);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.String;
	}

	public override ValueBase Assign(ValueBase other)
	{
		this.Tag(other.Tag());
		switch (other.Kind())
		{
		default:
			throw new ArgumentOutOfRangeException();
		case ValueKind.String:
			this.Text(((StringValue)other).Text());
			break;
		case ValueKind.Object:
			// The cast throws InvalidCastException when the object is not a string, while a null
			// object passes through as null text.
			this.Text((string)((ObjectValue)other).GetValue());
			break;
		}
		return this;
	}

	public override ValueBase Clone()
	{
		StringValue copy = new StringValue();
		copy.Text(this.text);
		copy.Tag(this.Tag());
		return copy;
	}
}
