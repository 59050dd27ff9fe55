using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

internal sealed class ValueStack<T> : IEnumerable<T>, ICollection, IEnumerable
{
	public struct Enumerator : IEnumerator<T>, IDisposable, IEnumerator
	{
		private ValueStack<T> stack;

		private int index;

		private int version;

		private T current;

		object IEnumerator.Current
		{
			get
			{
				if (this.index == -2)
				{
					throw new InvalidOperationException(Strings.GetString(-261098977));
				}
				if (this.index == -1)
				{
					throw new InvalidOperationException(Strings.GetString(-261098958));
				}
				return this.current;
			}
		}

		public T Current
		{
			get
			{
				if (this.index == -2)
				{
					throw new InvalidOperationException(Strings.GetString(-261098977));
				}
				if (this.index == -1)
				{
					throw new InvalidOperationException(Strings.GetString(-261098958));
				}
				return this.current;
			}
		}

		internal Enumerator(ValueStack<T> stack)
		{
			this.stack = stack;
			this.version = this.stack.version;
			this.index = -2;
			this.current = default(T);
		}

		public void Dispose()
		{
			this.index = -1;
		}

		void System.Collections.IEnumerator.Reset()
		{
			if (this.version != this.stack.version)
			{
				throw new InvalidOperationException(Strings.GetString(-261099001));
			}
			this.index = -2;
			this.current = default(T);
		}

		public bool MoveNext()
		{
			if (this.version != this.stack.version)
			{
				throw new InvalidOperationException(Strings.GetString(-261099001));
			}
			bool found;
			if (this.index == -2)
			{
				this.index = this.stack.size - 1;
				found = this.index >= 0;
				if (found)
				{
					this.current = this.stack.items[this.index];
				}
				return found;
			}
			if (this.index == -1)
			{
				return false;
			}
			found = --this.index >= 0;
			if (found)
			{
				this.current = this.stack.items[this.index];
			}
			else
			{
				this.current = default(T);
			}
			return found;
		}
	}

	private T[] items;

	private int size;

	private int version;

	[NonSerialized]
	private object syncRoot;

	private static T[] emptyItems = new T[0];

	public int Count
	{
		get
		{
			return this.size;
		}
	}

	bool ICollection.IsSynchronized
	{
		get
		{
			return false;
		}
	}

	object ICollection.SyncRoot
	{
		get
		{
			if (this.syncRoot == null)
			{
				Interlocked.CompareExchange(ref this.syncRoot, new object(), null);
			}
			return this.syncRoot;
		}
	}

	public ValueStack()
	{
		this.items = ValueStack<T>.emptyItems;
		this.size = 0;
		this.version = 0;
	}

	public ValueStack(int capacity)
	{
		if (capacity < 0)
		{
			throw new ArgumentOutOfRangeException(Strings.GetString(-261098942), Strings.GetString(-261098929));
		}
		this.items = new T[capacity];
		this.size = 0;
		this.version = 0;
	}

	public ValueStack(IEnumerable<T> collection)
	{
		if (collection == null)
		{
			throw new ArgumentNullException(Strings.GetString(-261098916));
		}
		ICollection<T> source = collection as ICollection<T>;
		if (source != null)
		{
			int count = source.Count;
			this.items = new T[count];
			source.CopyTo(this.items, 0);
			this.size = count;
			return;
		}
		this.size = 0;
		this.items = new T[4];
		using (IEnumerator<T> enumerator = collection.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				T current = enumerator.Current;
				this.Push(current);
			}
		}
	}

	public void Clear()
	{
		Array.Clear(this.items, 0, this.size);
		this.size = 0;
		this.version++;
	}

	public bool Contains(T item)
	{
		int i = this.size;
		EqualityComparer<T> @default = EqualityComparer<T>.Default;
		while (i > 0)
		{
			i--;
			if (item == null)
			{
				if (this.items[i] == null)
				{
					return true;
				}
			}
			else if (this.items[i] != null && @default.Equals(this.items[i], item))
			{
				return true;
			}
		}
		return false;
	}

	public void CopyTo(T[] array, int arrayIndex)
	{
		if (array == null)
		{
			throw new ArgumentNullException(Strings.GetString(-261098903));
		}
		if (arrayIndex < 0 || arrayIndex > array.Length)
		{
			throw new ArgumentOutOfRangeException(Strings.GetString(-261098890), Strings.GetString(-261098877));
		}
		if (array.Length - arrayIndex < this.size)
		{
			throw new ArgumentException(Strings.GetString(-261098831));
		}
		Array.Copy(this.items, 0, array, arrayIndex, this.size);
		Array.Reverse(array, arrayIndex, this.size);
	}

	void ICollection.CopyTo(Array array, int arrayIndex)
	{
		if (array == null)
		{
			throw new ArgumentNullException(Strings.GetString(-261098805));
		}
		if (array.Rank != 1)
		{
			throw new ArgumentException(Strings.GetString(-261098800));
		}
		if (array.GetLowerBound(0) != 0)
		{
			throw new ArgumentException(Strings.GetString(-261098763));
		}
		if (arrayIndex < 0 || arrayIndex > array.Length)
		{
			throw new ArgumentOutOfRangeException(Strings.GetString(-261098735), Strings.GetString(-261098722));
		}
		if (array.Length - arrayIndex < this.size)
		{
			throw new ArgumentException(Strings.GetString(-261098702));
		}
		try
		{
			Array.Copy(this.items, 0, array, arrayIndex, this.size);
			Array.Reverse(array, arrayIndex, this.size);
		}
		catch (ArrayTypeMismatchException)
		{
			throw new ArgumentException(Strings.GetString(-261098675));
		}
	}

	public ValueStack<T>.Enumerator GetEnumerator()
	{
		return new ValueStack<T>.Enumerator(this);
	}

	IEnumerator<T> IEnumerable<T>.GetEnumerator()
	{
		return new ValueStack<T>.Enumerator(this);
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return new ValueStack<T>.Enumerator(this);
	}

	public void TrimExcess()
	{
		int threshold = (int)((double)this.items.Length * 0.9);
		if (this.size < threshold)
		{
			T[] array = new T[this.size];
			Array.Copy(this.items, 0, array, 0, this.size);
			this.items = array;
			this.version++;
		}
	}

	public T Peek()
	{
		if (this.size == 0)
		{
			throw new InvalidOperationException(Strings.GetString(-261098643));
		}
		return this.items[this.size - 1];
	}

	public T Pop()
	{
		if (this.size == 0)
		{
			throw new InvalidOperationException(Strings.GetString(-261098643));
		}
		this.version++;
		T result = this.items[--this.size];
		this.items[this.size] = default(T);
		return result;
	}

	public void Push(T item)
	{
		if (this.size == this.items.Length)
		{
			T[] array = new T[(this.items.Length == 0) ? 4 : (2 * this.items.Length)];
			Array.Copy(this.items, 0, array, 0, this.size);
			this.items = array;
		}
		this.items[this.size++] = item;
		this.version++;
	}

	public T[] ToArray()
	{
		T[] array = new T[this.size];
		for (int i = 0; i < this.size; i++)
		{
			array[i] = this.items[this.size - i - 1];
		}
		return array;
	}
}
