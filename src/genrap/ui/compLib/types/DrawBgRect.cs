/*
 * Immutable value pairing a Rect with the DrawColor used as its background. Both parts are
 * required: create and each setter reject null, and a setter returns a new instance rather than
 * changing this one. Equality defers to the parts' own eq methods, and the hash, cached after
 * first use, folds in each part's GetHashCode.
 */
using System;
namespace genrap.ui.compLib.types{
using schema.runtime;
using schema.runtime.datatypes;
using java.lang;
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DrawBgRect : ImmObject
{
	private const int TYPE_HASH = 1405428301;
	private int hash;
	private readonly Rect rect;
	private readonly DrawColor bgColor;
	/// <summary>
	/// Reached only through create and the setters, so both fields are non-null in every instance.
	/// </summary>
	private DrawBgRect(Rect rect, DrawColor bgColor)
	{
		hash = 0;
		this.rect = rect;
		this.bgColor = bgColor;
	}
	public static DrawBgRect create(Rect rect, DrawColor bgColor)
	{
		schema.runtime.err.SchemaException.ensure(rect != null);
		schema.runtime.err.SchemaException.ensure(bgColor != null);
		return new DrawBgRect(rect, bgColor);
	}
	public virtual Rect getRect()
	{
		return rect;
	}
	public virtual DrawColor getBgColor()
	{
		return bgColor;
	}
	public virtual DrawBgRect setRect(Rect rect)
	{
		schema.runtime.err.SchemaException.ensure(rect != null);
		return new DrawBgRect(rect, bgColor);
	}
	public virtual DrawBgRect setBgColor(DrawColor bgColor)
	{
		schema.runtime.err.SchemaException.ensure(bgColor != null);
		return new DrawBgRect(rect, bgColor);
	}
	public override bool Equals(Object obj)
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
		// Rect is compared before colour, and the && stops at the first mismatch.
		return eqRect(this, obj) && eqBgColor(this, obj);
	}
	private static bool eqRect(DrawBgRect o1, DrawBgRect o2)
	{
		Rect v1 = o1.getRect();
		Rect v2 = o2.getRect();
		// Uses Rect.eq rather than Equals, so equality follows whatever Rect.eq treats as equal.
		return v1 == null ? v2 == null : v2 != null&&v1.eq(v2);
	}
	private static bool eqBgColor(DrawBgRect o1, DrawBgRect o2)
	{
		DrawColor v1 = o1.getBgColor();
		DrawColor v2 = o2.getBgColor();
		return v1 == null ? v2 == null : v2 != null&&v1.eq(v2);
	}
	public override String ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("rect=");
		sb.append(getRect());
		sb.append(", ");
		sb.append("bgColor=");
		sb.append(getBgColor());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// Each part's hash plus its own offset is XORed into the running value; the fallback
			// to 0 is not reached for instances built by create or the setters.
			h ^= (rect != null ? rect.GetHashCode() : 0)+-605702348;
			h ^= (bgColor != null ? bgColor.GetHashCode() : 0)+1686435534;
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
