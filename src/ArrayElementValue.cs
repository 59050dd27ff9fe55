/*
 * Refers to one slot of an array by holding the array and a long index rather than the element
 * itself. GetTarget and SetTarget read and write that slot through Array.GetValue and
 * Array.SetValue, so each read sees the array's current contents. Assign copies the array, index,
 * declared type and tag from another array-element reference, and Clone makes a new reference to
 * the same slot of the same array.
 */
using System;

internal sealed class ArrayElementValue : ReferenceValue
{
	private Array array;

	private long index;

	public Array Array()
	{
		return this.array;
	}

	public void Array(Array v)
	{
		this.array = v;
	}

	public long Index()
	{
		return this.index;
	}

	public void Index(long v)
	{
		this.index = v;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override object GetTarget()
	{
		return this.Array().GetValue(this.index);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override void SetTarget(object value)
	{
		this.Array().SetValue(value, this.index);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override ValueKind Kind()
	{
		return ValueKind.ArrayElement;
	}

	/// <summary>
	/// The tag is copied before the kind is checked, so a rejected kind still changes this value's
	/// tag.
	/// </summary>
	public override ValueBase Assign(ValueBase other)
	{
		this.Tag(other.Tag());
		ValueKind kind = other.Kind();
		if (kind == ValueKind.ArrayElement)
		{
			ArrayElementValue source = (ArrayElementValue)other;
			this.Array(source.Array());
			this.Index(source.Index());
			this.SetDeclaredType(source.GetDeclaredType());
		}
		else
		{
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}

	public override ValueBase Clone()
	{
		ArrayElementValue copy = new ArrayElementValue();
		copy.Array(this.array);
		copy.Index(this.index);
		copy.SetDeclaredType(this.GetDeclaredType());
		copy.Tag(this.Tag());
		return copy;
	}

	public override bool RefersTo(ReferenceValue other)
	{
		ArrayElementValue element = (ArrayElementValue)other;
		// The arrays are compared by reference, so two arrays with equal contents never count as
		// the same target.
		return this.Index() == element.Index() && this.Array() == element.Array();
	}
}
