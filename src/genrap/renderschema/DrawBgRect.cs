/*
 * Holds an immutable pairing of a Rect with a background colour string. Setters return new
 * instances and leave the original unchanged. Equality needs an equal rect through Rect.eq and an
 * equal colour through string.Equals. The hash mixes both once and caches it.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.renderschema
{

public class DrawBgRect : ImmObject
{
	private const int TYPE_HASH = 1405428301;
	private int hash;
	private readonly Rect rect;
	private readonly string bgColor;
	private DrawBgRect(Rect rect, string bgColor) : base()
	{
		this.hash = 0;
		this.rect = rect;
		this.bgColor = bgColor;
	}
	/// <summary>
	/// Neither the rect nor the colour may be null. The colour string is not otherwise checked, so
	/// an empty string is accepted.
	/// </summary>
	public static DrawBgRect create(Rect rect, string bgColor)
	{ 
		SchemaException.ensure(rect != null);
		SchemaException.ensure(bgColor != null);
		return new DrawBgRect(rect, bgColor);
	}
	public virtual Rect getRect()
	{ 
		return rect;
	}
	public virtual string getBgColor()
	{ 
		return bgColor;
	}
	public virtual DrawBgRect setRect(Rect rect)
	{ 
		SchemaException.ensure(rect != null);
		return new DrawBgRect(rect, bgColor);
	}
	public virtual DrawBgRect setBgColor(string bgColor)
	{ 
		SchemaException.ensure(bgColor != null);
		return new DrawBgRect(rect, bgColor);
	}
	public override bool Equals(object obj)
	{ 
		return (obj is DrawBgRect) && eq((DrawBgRect)obj);
	}
	public virtual bool eq(DrawBgRect obj)
	{ 
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return (eqRect(this, obj) && eqBgColor(this, obj));
	}
	private static bool eqRect(DrawBgRect o1, DrawBgRect o2)
	{ 
		Rect a = o1.getRect();
		Rect b = o2.getRect();
		return a == null ? b == null : (b != null && a.eq(b));
	}
	private static bool eqBgColor(DrawBgRect o1, DrawBgRect o2)
	{ 
		string a = o1.getBgColor();
		string b = o2.getBgColor();
		// string.Equals is an ordinal comparison, so colour names that differ only in case count
		// as different values.
		return a == null ? b == null : (b != null && a.Equals(b));
	}
	public override string ToString()
	{ 
		StringBuilder result = new StringBuilder();
		result.Append("{")
		.Append("rect=")
		.Append(getRect())
		.Append(", ")
		.Append("bgColor=")
		.Append(getBgColor())
		.Append("}");
		return result.ToString();
	}
	public override int GetHashCode()
	{ 
		if (hash == 0)
		{
			int result = TYPE_HASH;
			result ^= rect.GetHashCode() - 605702348;
			// The colour's hash comes from StringImpl.hashCode rather than string.GetHashCode, and
			// is offset by a constant before being XORed in.
			result ^= com.ms.vjsharp.lang.StringImpl.hashCode(bgColor) + 1686435534;
			// A zero result is replaced by TYPE_HASH because 0 marks the cache as empty.
			hash = result != 0 ? result : TYPE_HASH;
		}
		return hash;
	}
	public new virtual object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}
}

}
