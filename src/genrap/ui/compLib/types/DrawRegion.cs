/*
 * Two-variant tagged value: either whole, with no payload, or rect, carrying a
 * seeshell.types.Rect. variant holds the tag and value the payload; isWhole and isRect test the
 * tag and asRect unwraps it. The whole variant is one shared instance made by the static
 * constructor, so createWhole returns the same object on every call. match, matchUnpack and
 * ToString throw when the tag is neither known value.
 */
using System;
namespace genrap.ui.compLib.types{
using schema.runtime;
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DrawRegion : ImmObject
{
	private const int TYPE_HASH = 1862277496;
	private int hash;
	private const int WHOLE = 0;
	private const int RECT = 1;
	private static readonly DrawRegion CONST_WHOLE;
	private readonly int variant;
	private readonly Object value;
	private DrawRegion(int variant)
	{
		hash = 0;
		this.variant = variant;
		this.value = null;
	}
	/// <summary>
	/// Rejects a null payload, so createRect(null) fails here instead of producing a rect region
	/// with nothing in it.
	/// </summary>
	private DrawRegion(int variant, Object value)
	{
		hash = 0;
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	public static DrawRegion createWhole()
	{
		return CONST_WHOLE;
	}
	public static DrawRegion createRect(seeshell.types.Rect value)
	{
		return new DrawRegion(RECT, value);
	}
	public virtual bool isWhole()
	{
		return variant == WHOLE;
	}
	public virtual bool isRect()
	{
		return variant == RECT;
	}
	public virtual seeshell.types.Rect asRect()
	{
		// Calling this on the whole variant fails the check instead of returning null.
		schema.runtime.err.SchemaException.ensure(isRect());
		return (seeshell.types.Rect)value;
	}
	public virtual void match()
	{
		if (isWhole())
		{
			return ;
		}
		if (isRect())
		{
			return ;
		}
		throw Err.errM(this);
	}
	public virtual void matchUnpack()
	{
		if (isWhole())
		{
		}
		else
			if (isRect())
			{
				// Called only for its check; the unpacked rect is not used.
				asRect();
			}
			else
			{
				throw Err.errM(this);
			}
	}
	public override String ToString()
	{
		if (isWhole())
		{
			return "whole";
		}
		if (isRect())
		{
			return (new StringBuffer()).append("rect(").append(asRect()).append(")").ToString();
		}
		throw schema.runtime.err.SchemaException.err();
	}
	public virtual bool eq(DrawRegion obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Tags must match first; payloads then compare with Equals rather than Rect.eq, and for
		// whole both payloads are null.
		return variant == obj.variant && (value == null ? obj.value == null : obj.value != null&&value.Equals(obj.value));
	}
	public override bool Equals(Object obj)
	{
		return (obj is DrawRegion) && eq((DrawRegion)obj);
	}
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Tag-only base: whole gives 0*(0-79)+1601 = 1601 and rect gives 1*(1-79)+1601 = 1523.
			int h = variant* (variant-79)+1601;
			// Whole has no payload, so TYPE_HASH is XORed in; a rect mixes in its payload's hash
			// through the runtime helper, with a separate branch for string payloads.
			h ^= (value != null) ? ((value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)) : TYPE_HASH;
			hash = (h == 0) ? TYPE_HASH : h;
		}
		return hash;
	}
	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	static DrawRegion()
	{
		CONST_WHOLE = new DrawRegion(WHOLE);
	}
}
}
