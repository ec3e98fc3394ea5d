/*
 * Represents one drawing command as a tagged union: variant holds a tag from 0 to 7 and value
 * holds the matching payload. The create methods wrap an existing payload. The mk methods first
 * build the payload from raw fields with that payload's create, then wrap it. Callers test the tag
 * with an is method before reading the payload with the matching as method, which fails on a
 * mismatch. A rotatedCmds payload carries a whole DrawCmds list, so commands can nest. Equality
 * and hashing combine the tag with the payload's own Equals and GetHashCode.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
namespace genrap.renderschema
{

public class DrawCmd : ImmObject
{
	private const int TYPE_HASH = -717341386;
	private int hash;
	/// <summary>
	/// Tag for the payload kind: 0 bgRect, 1 bgFillRect, 2 bgPath, 3 path, 4 text, 5 line, 6 image,
	/// 7 rotatedCmds.
	/// </summary>
	private readonly int variant;
	private readonly object value;
	/// <summary>
	/// The constructor is private, so every instance comes from a factory with a fixed tag, and
	/// this one null check covers all of them.
	/// </summary>
	private DrawCmd(int variant, object value) : base()
	{
		this.hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	public static DrawCmd createBgRect(DrawBgRect value)
	{ 
		return new DrawCmd(0, value);
	}
	public static DrawCmd createBgFillRect(DrawBgFillRect value)
	{ 
		return new DrawCmd(1, value);
	}
	public static DrawCmd createBgPath(DrawBgPath value)
	{ 
		return new DrawCmd(2, value);
	}
	public static DrawCmd createPath(DrawPath value)
	{ 
		return new DrawCmd(3, value);
	}
	public static DrawCmd createText(DrawText value)
	{ 
		return new DrawCmd(4, value);
	}
	public static DrawCmd createLine(DrawLine value)
	{ 
		return new DrawCmd(5, value);
	}
	public static DrawCmd createImage(DrawImage value)
	{ 
		return new DrawCmd(6, value);
	}
	public static DrawCmd createRotatedCmds(DrawRotatedCmds value)
	{ 
		return new DrawCmd(7, value);
	}
	/// <summary>
	/// Null arguments are rejected inside DrawBgRect.create, before any command is built.
	/// </summary>
	public static DrawCmd mkBgRect(Rect rect, string bgColor)
	{ 
		return createBgRect(DrawBgRect.create(rect, bgColor));
	}
	public static DrawCmd mkBgFillRect(Rect rect, FillColor fill)
	{ 
		return createBgFillRect(DrawBgFillRect.create(rect, fill));
	}
	public static DrawCmd mkBgPath(Path path, FillColor fill)
	{ 
		return createBgPath(DrawBgPath.create(path, fill));
	}
	public static DrawCmd mkPath(Path path, LineStyle lineStyle, long thickness, string color)
	{ 
		return createPath(DrawPath.create(path, lineStyle, thickness, color));
	}
	public static DrawCmd mkText(long x, long y, bool bold, bool italic, string fontName, long fontSize, long density, string text, string color)
	{ 
		return createText(DrawText.create(x, y, bold, italic, fontName, fontSize, density, text, color));
	}
	public static DrawCmd mkLine(long x1, long y1, long x2, long y2, LineStyle lineStyle, long thickness, string color)
	{ 
		return createLine(DrawLine.create(x1, y1, x2, y2, lineStyle, thickness, color));
	}
	public static DrawCmd mkImage(long x, long y, int heigth, int width, long visualHeight, long visualWidth, SchemaBinary data)
	{ 
		return createImage(DrawImage.create(x, y, heigth, width, visualHeight, visualWidth, data));
	}
	/// <summary>
	/// Wraps a whole DrawCmds list together with a rotation angle and a rotation point.
	/// </summary>
	public static DrawCmd mkRotatedCmds(double angle, long rotatex, long rotatey, DrawCmds cmds)
	{ 
		return createRotatedCmds(DrawRotatedCmds.create(angle, rotatex, rotatey, cmds));
	}
	public virtual bool isBgRect()
	{ 
		return variant == 0;
	}
	public virtual DrawBgRect asBgRect()
	{ 
		// Fails through SchemaException.ensure when the tag is not 0, so a wrong as call raises a
		// schema error instead of attempting the cast.
		SchemaException.ensure(isBgRect());
		return (DrawBgRect)value;
	}
	public virtual bool isBgFillRect()
	{ 
		return variant == 1;
	}
	public virtual DrawBgFillRect asBgFillRect()
	{ 
		SchemaException.ensure(isBgFillRect());
		return (DrawBgFillRect)value;
	}
	public virtual bool isBgPath()
	{ 
		return variant == 2;
	}
	public virtual DrawBgPath asBgPath()
	{ 
		SchemaException.ensure(isBgPath());
		return (DrawBgPath)value;
	}
	public virtual bool isPath()
	{ 
		return variant == 3;
	}
	public virtual DrawPath asPath()
	{ 
		SchemaException.ensure(isPath());
		return (DrawPath)value;
	}
	public virtual bool isText()
	{ 
		return variant == 4;
	}
	public virtual DrawText asText()
	{ 
		SchemaException.ensure(isText());
		return (DrawText)value;
	}
	public virtual bool isLine()
	{ 
		return variant == 5;
	}
	public virtual DrawLine asLine()
	{ 
		SchemaException.ensure(isLine());
		return (DrawLine)value;
	}
	public virtual bool isImage()
	{ 
		return variant == 6;
	}
	public virtual DrawImage asImage()
	{ 
		SchemaException.ensure(isImage());
		return (DrawImage)value;
	}
	public virtual bool isRotatedCmds()
	{ 
		return variant == 7;
	}
	public virtual DrawRotatedCmds asRotatedCmds()
	{ 
		SchemaException.ensure(isRotatedCmds());
		return (DrawRotatedCmds)value;
	}
	
	/// <summary>
	/// Tests the tags in order from 0 to 7. No branch does any work, and a tag outside that range
	/// reaches Err.errM(this).
	/// </summary>
	public virtual void match()
	{
		if (isBgRect())
		{
		}
		else if (isBgFillRect())
		{
		}
		else if (isBgPath())
		{
		}
		else if (isPath())
		{
		}
		else if (isText())
		{
		}
		else if (isLine())
		{
		}
		else if (isImage())
		{
		}
		else if (isRotatedCmds())
		{
		}
		else
		{
			throw Err.errM(this);
		}
	}
	/// <summary>
	/// Same walk as match, except that each branch also reads the payload through its as method.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isBgRect())
		{
			DrawBgRect val = asBgRect();
		}
		else if (isBgFillRect())
		{
			DrawBgFillRect val = asBgFillRect();
		}
		else if (isBgPath())
		{
			DrawBgPath val = asBgPath();
		}
		else if (isPath())
		{
			DrawPath val = asPath();
		}
		else if (isText())
		{
			DrawText val = asText();
		}
		else if (isLine())
		{
			DrawLine val = asLine();
		}
		else if (isImage())
		{
			DrawImage val = asImage();
		}
		else if (isRotatedCmds())
		{
			DrawRotatedCmds val = asRotatedCmds();
		}
		else
		{
			throw Err.errM(this);
		}
	}
	/// <summary>
	/// Wraps the payload text in the tag name; for example, a text command prints as text({...})
	/// with the DrawText fields inside.
	/// </summary>
	public override string ToString()
	{ 
		
		if (isBgRect())
		{
			return new StringBuilder().Append("bgRect(").Append(asBgRect()).Append(")")
			.ToString();
		}
		if (isBgFillRect())
		{
			return new StringBuilder().Append("bgFillRect(").Append(asBgFillRect()).Append(")")
			.ToString();
		}
		if (isBgPath())
		{
			return new StringBuilder().Append("bgPath(").Append(asBgPath()).Append(")")
			.ToString();
		}
		if (isPath())
		{
			return new StringBuilder().Append("path(").Append(asPath()).Append(")")
			.ToString();
		}
		if (isText())
		{
			return new StringBuilder().Append("text(").Append(asText()).Append(")")
			.ToString();
		}
		if (isLine())
		{
			return new StringBuilder().Append("line(").Append(asLine()).Append(")")
			.ToString();
		}
		if (isImage())
		{
			return new StringBuilder().Append("image(").Append(asImage()).Append(")")
			.ToString();
		}
		if (isRotatedCmds())
		{
			return new StringBuilder().Append("rotatedCmds(").Append(asRotatedCmds()).Append(")")
			.ToString();
		}
		// Reached only if no tag from 0 to 7 matched.
		throw SchemaException.err();
	}
	public virtual bool eq(DrawCmd obj)
	{ 
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// The tags must match first; only then are the payloads compared with the payload's own
		// Equals.
		return (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)));
	}
	public override bool Equals(object obj)
	{ 
		return (obj is DrawCmd) && eq((DrawCmd)obj);
	}
	public override int GetHashCode()
	{ 
		if (hash == 0)
		{
			// Seeds the hash from the tag alone: tag 0 gives 1601, and tag 2 gives 2 * (2 - 79) +
			// 1601 = 1447. This keeps the same payload hash apart under different tags.
			int result = variant * (variant - 79) + 1601;
			if (this.value != null)
			{
				object obj = this.value;
				// A string payload is hashed with StringImpl.hashCode; any other payload uses its
				// own GetHashCode.
				result ^= obj is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) obj) : obj.GetHashCode();
			}
			else
			{
				result ^= TYPE_HASH;
			}
			// A zero result becomes TYPE_HASH, so the lazy cache, where 0 means empty, is filled
			// after the first call.
			this.hash = result != 0 ? result : TYPE_HASH;
		}
		return hash;
	}
	public new virtual object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}
}

}
