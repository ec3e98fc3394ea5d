/*
 * Immutable colour built from a required RGBColor base and an optional alpha channel held as a
 * nullable Integer. create and setBase reject a null base, while setAlphaChannel accepts null to
 * drop the alpha value. Each setter returns a new instance, equality compares base and alpha by
 * value, and the hash is computed once and cached.
 */
using System;
namespace genrap.ui.compLib.types{
using schema.runtime;
using schema.runtime.datatypes;
using java.lang;
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DrawColor : ImmObject
{
	private const int TYPE_HASH = 2124733535;
	private int hash;
	private readonly RGBColor @base;
	/// <summary>
	/// Null means no alpha channel was given; tryGetAlphaChannel hands that null back, so callers
	/// must check for it.
	/// </summary>
	private readonly Integer alphaChannel;
	private DrawColor(RGBColor @base, Integer alphaChannel)
	{
		hash = 0;
		this.@base = @base;
		this.alphaChannel = alphaChannel;
	}
	public static DrawColor create(RGBColor @base, Integer alphaChannelOrNull)
	{
		schema.runtime.err.SchemaException.ensure(@base != null);
		return new DrawColor(@base, alphaChannelOrNull);
	}
	public virtual RGBColor getBase()
	{
		return @base;
	}
	public virtual Integer tryGetAlphaChannel()
	{
		return alphaChannel;
	}
	public virtual DrawColor setBase(RGBColor @base)
	{
		schema.runtime.err.SchemaException.ensure(@base != null);
		return new DrawColor(@base, alphaChannel);
	}
	/// <summary>
	/// No check here: passing null yields a colour with the same base and no alpha.
	/// </summary>
	public virtual DrawColor setAlphaChannel(Integer alphaChannelOrNull)
	{
		return new DrawColor(@base, alphaChannelOrNull);
	}
	public override bool Equals(Object obj)
	{
		return (obj is DrawColor) && eq((DrawColor)obj);
	}
	public virtual bool eq(DrawColor obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqBase(this, obj) && eqAlphaChannel(this, obj);
	}
	private static bool eqBase(DrawColor o1, DrawColor o2)
	{
		RGBColor v1 = o1.getBase();
		RGBColor v2 = o2.getBase();
		return v1 == null ? v2 == null : v2 != null&&v1.eq(v2);
	}
	private static bool eqAlphaChannel(DrawColor o1, DrawColor o2)
	{
		Integer v1 = o1.tryGetAlphaChannel();
		Integer v2 = o2.tryGetAlphaChannel();
		// A missing alpha equals only another missing alpha; present values compare by
		// Integer.Equals, so two separate Integer objects both holding 128 are equal.
		return v1 == null ? v2 == null : v2 != null&&v1.Equals(v2);
	}
	public override String ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("base=");
		sb.append(getBase());
		sb.append(", ");
		sb.append("alphaChannel=");
		// With no alpha the appended value is null, which Java's StringBuffer writes as the text
		// null, giving {base=..., alphaChannel=null}.
		sb.append(tryGetAlphaChannel());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= (@base != null ? @base.GetHashCode() : 0)+-606182367;
			h ^= (alphaChannel != null ? alphaChannel.GetHashCode() : 0)+532007701;
			hash = h == 0 ? TYPE_HASH : h;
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
}
}
