/*
 * Holds immutable list-formatting state: a marker style (ListType), two integers named level and
 * current, an ol/ul Kind, and an li flag. create, setListType and setKind pass listType != null
 * and kind != null to SchemaException.ensure. Since the constructor is private, GetHashCode calls
 * their hash methods with no null test. Each setter returns a new List copying the other four
 * fields. Equality compares all five fields in declaration order, delegating to ListType.eq and
 * Kind.eq.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types {

public class List : ImmObject
{
	private const Int32 TYPE_HASH = 2368702  ;


	/// <summary>
	/// Cached hash, where 0 means not computed; GetHashCode sets it lazily.
	/// </summary>
	private Int32 hash = 0;

	private readonly ListType listType;
	/// <summary>
	/// No range check is made on level or current, so any Int32, including a negative one, is
	/// stored.
	/// </summary>
	private readonly Int32 level;
	private readonly Int32 current;
	private readonly Kind kind;
	private readonly Boolean li;

	private List(ListType listType, Int32 level, Int32 current, Kind kind, Boolean li)
	{
		this.listType = listType;
		this.level = level;
		this.current = current;
		this.kind = kind;
		this.li = li;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static List create(ListType listType, Int32 level, Int32 current, Kind kind, Boolean li)
	{
		SchemaException.ensure(listType != null);
		// The ensure calls for level, current and li get constant true, so only listType and kind
		// are actually tested.
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(kind != null);
		SchemaException.ensure(true);
		return new List(listType, level, current, kind, li);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual ListType getListType()
	{
		return listType;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Int32 getLevel()
	{
		return level;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Int32 getCurrent()
	{
		return current;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Kind getKind()
	{
		return kind;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean getLi()
	{
		return li;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual List setListType(ListType listType)
	{
		SchemaException.ensure(listType != null);
		// A copy with the new marker style; the receiver and its other fields are unchanged.
		return new List(listType, level, current, kind, li);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual List setLevel(Int32 level)
	{
		SchemaException.ensure(true);
		// setLevel, setCurrent and setLi accept any value, just as create does for those fields.
		return new List(listType, level, current, kind, li);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual List setCurrent(Int32 current)
	{
		SchemaException.ensure(true);
		return new List(listType, level, current, kind, li);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual List setKind(Kind kind)
	{
		SchemaException.ensure(kind != null);
		return new List(listType, level, current, kind, li);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual List setLi(Boolean li)
	{
		SchemaException.ensure(true);
		return new List(listType, level, current, kind, li);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Boolean Equals(Object obj)
	{
		return obj is List && eq((List)obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean eq(List obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Stops at the first mismatch. listType is compared through ListType.eq, which also
		// compares image payloads, and kind through Kind.eq.
		return
			eqListType(this, obj) &&
			eqLevel(this, obj) &&
			eqCurrent(this, obj) &&
			eqKind(this, obj) &&
			eqLi(this, obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqListType(List o1, List o2)
	{
		ListType a = o1.getListType();
		ListType b = o2.getListType();
		if (a == null)
		{
			return b == null;
		}
		else if (b == null)
		{
			return false;
		}
		else
		{
			// Delegating to ListType.eq means two distinct image ListType objects count as equal
			// when their images are Equals.
			return a.eq(b);
		}
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqLevel(List o1, List o2)
	{
		Int32 a = o1.getLevel();
		Int32 b = o2.getLevel();
		return a == b;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqCurrent(List o1, List o2)
	{
		Int32 a = o1.getCurrent();
		Int32 b = o2.getCurrent();
		return a == b;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqKind(List o1, List o2)
	{
		Kind a = o1.getKind();
		Kind b = o2.getKind();
		if (a == null)
		{
			return b == null;
		}
		else if (b == null)
		{
			return false;
		}
		else
		{
			return a.eq(b);
		}
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqLi(List o1, List o2)
	{
		Boolean a = o1.getLi();
		Boolean b = o2.getLi();
		return a == b;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("listType=");
		buf.append((Object)getListType());
		buf.append(", ");
		buf.append("level=");
		buf.append(getLevel());
		buf.append(", ");
		buf.append("current=");
		buf.append(getCurrent());
		buf.append(", ");
		buf.append("kind=");
		buf.append((Object)getKind());
		buf.append(", ");
		buf.append("li=");
		buf.append(getLi());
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
			// listType and kind are used without a null test because construction checked them.
			// Each field gets its own offset, so equal values in different fields, such as level 2
			// and current 2, do not cancel out in the XOR.
			sum = sum ^ (listType.GetHashCode() + -153720248);
			sum = sum ^ (level + -1602426828);
			sum = sum ^ (current + -1276731863);
			sum = sum ^ (kind.GetHashCode() + -605906716);
			// -1345880371 is ~1345880370, so two Lists that differ only in li get hashes that are
			// bitwise complements, apart from the zero substitution on the next line.
			sum = sum ^ (li ? -1345880371 : 1345880370);
			// 0 is reserved for an uncomputed cache, so a zero sum is stored as TYPE_HASH.
			hash = (sum != 0) ? sum : TYPE_HASH;
		}
		return hash;
	}

	/// <exception cref="CloneNotSupportedException"></exception>
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// The shallow copy shares the ListType and Kind objects and carries over the cached hash.
		return base.MemberwiseClone();
	}

}

} //namespace
