/*
 * Wraps a single Int32 in an immutable object with value equality, a text form of {value=n}, and a
 * lazily cached hash. setValue does not read the current value; it returns a fresh instance
 * holding the argument.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types {

public class Int : ImmObject
{
	private const Int32 TYPE_HASH = 73679  ;


	/// <summary>
	/// Cached hash, where 0 means not yet computed; it is the only field written after
	/// construction.
	/// </summary>
	private Int32 hash = 0;

	private readonly Int32 value;

	private Int(Int32 value)
	{
		this.value = value;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static Int create(Int32 value)
	{
		// No range check: the ensure call gets constant true, so any Int32 is stored.
		SchemaException.ensure(true);
		return new Int(value);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Int32 getValue()
	{
		return value;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Int setValue(Int32 value)
	{
		SchemaException.ensure(true);
		return new Int(value);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Boolean Equals(Object obj)
	{
		return obj is Int && eq((Int)obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean eq(Int obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Two Int objects are equal exactly when their stored integers are equal, whether or not
		// they are the same object.
		return
			eqValue(this, obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqValue(Int o1, Int o2)
	{
		Int32 a = o1.getValue();
		Int32 b = o2.getValue();
		return a == b;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("value=");
		buf.append(getValue());
		buf.append("}");
		return buf.ToString();
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Int32 GetHashCode()
	{
		//cache hash
		if (hash == 0)
		{
			Int32 sum = TYPE_HASH;
			// Worked case: for value 1593393582 the addition gives 73679, which XORs with
			// TYPE_HASH to 0. The next line then stores 73679, so the cache still ends up
			// non-zero.
			sum = sum ^ (value + -1593319903);
			hash = (sum != 0) ? sum : TYPE_HASH;
		}
		return hash;
	}

	/// <exception cref="CloneNotSupportedException"></exception>
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// The shallow copy keeps the same value and cached hash, so it equals the original and
		// hashes the same.
		return base.MemberwiseClone();
	}

}

} //namespace
