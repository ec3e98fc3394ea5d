/*
 * Immutable description of a straight line from (x1, y1) to (x2, y2) with a LineStyle, an integer
 * thickness and a DrawColor. Only style and colour are checked: create and their setters reject
 * null, whereas the ensure(true) calls for the integers pass for any value, so negative
 * coordinates or a zero thickness are accepted. Every setter builds a fresh DrawLine copying the
 * other six fields. eq compares all seven fields, and GetHashCode computes a combined value once
 * and caches it.
 */
using System;
namespace genrap.ui.compLib.types{
using schema.runtime;
using schema.runtime.datatypes;
using java.lang;
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DrawLine : ImmObject
{
	private const int TYPE_HASH = -762481800;
	/// <summary>
	/// Starts at 0 in every new instance, including ones made by setters, so each copy computes its
	/// own hash on first use.
	/// </summary>
	private int hash;
	private readonly int x1;
	private readonly int y1;
	private readonly int x2;
	private readonly int y2;
	private readonly LineStyle lineStyle;
	private readonly int thickness;
	private readonly DrawColor color;
	/// <summary>
	/// Private; create and the setters are the only callers, which is why lineStyle and color are
	/// never null here.
	/// </summary>
	private DrawLine(int x1, int y1, int x2, int y2, LineStyle lineStyle, int thickness, DrawColor color)
	{
		hash = 0;
		this.x1 = x1;
		this.y1 = y1;
		this.x2 = x2;
		this.y2 = y2;
		this.lineStyle = lineStyle;
		this.thickness = thickness;
		this.color = color;
	}
	public static DrawLine create(int x1, int y1, int x2, int y2, LineStyle lineStyle, int thickness, DrawColor color)
	{
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(lineStyle != null);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(color != null);
		return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
	}
	public virtual int getX1()
	{
		return x1;
	}
	public virtual int getY1()
	{
		return y1;
	}
	public virtual int getX2()
	{
		return x2;
	}
	public virtual int getY2()
	{
		return y2;
	}
	public virtual LineStyle getLineStyle()
	{
		return lineStyle;
	}
	public virtual int getThickness()
	{
		return thickness;
	}
	public virtual DrawColor getColor()
	{
		return color;
	}
	/// <summary>
	/// Leaves this instance unchanged and returns a copy with only x1 replaced; the other setters
	/// follow the same pattern.
	/// </summary>
	public virtual DrawLine setX1(int x1)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
	}
	public virtual DrawLine setY1(int y1)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
	}
	public virtual DrawLine setX2(int x2)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
	}
	public virtual DrawLine setY2(int y2)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
	}
	public virtual DrawLine setLineStyle(LineStyle lineStyle)
	{
		schema.runtime.err.SchemaException.ensure(lineStyle != null);
		return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
	}
	public virtual DrawLine setThickness(int thickness)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
	}
	public virtual DrawLine setColor(DrawColor color)
	{
		schema.runtime.err.SchemaException.ensure(color != null);
		return new DrawLine(x1, y1, x2, y2, lineStyle, thickness, color);
	}
	public override bool Equals(Object obj)
	{
		return (obj is DrawLine) && eq((DrawLine)obj);
	}
	public virtual bool eq(DrawLine obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// The && chain stops at the first differing field, in the order coordinates, style,
		// thickness, colour; endpoints are ordered, so (0,0)-(10,5) and (10,5)-(0,0) are not
		// equal.
		return eqX1(this, obj) && eqY1(this, obj) && eqX2(this, obj) && eqY2(this, obj) && eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
	}
	private static bool eqX1(DrawLine o1, DrawLine o2)
	{
		int v1 = o1.getX1();
		int v2 = o2.getX1();
		return v1 == v2;
	}
	private static bool eqY1(DrawLine o1, DrawLine o2)
	{
		int v1 = o1.getY1();
		int v2 = o2.getY1();
		return v1 == v2;
	}
	private static bool eqX2(DrawLine o1, DrawLine o2)
	{
		int v1 = o1.getX2();
		int v2 = o2.getX2();
		return v1 == v2;
	}
	private static bool eqY2(DrawLine o1, DrawLine o2)
	{
		int v1 = o1.getY2();
		int v2 = o2.getY2();
		return v1 == v2;
	}
	private static bool eqLineStyle(DrawLine o1, DrawLine o2)
	{
		LineStyle v1 = o1.getLineStyle();
		LineStyle v2 = o2.getLineStyle();
		// Style and colour compare through their own eq methods rather than by reference.
		return v1 == null ? v2 == null : v2 != null&&v1.eq(v2);
	}
	private static bool eqThickness(DrawLine o1, DrawLine o2)
	{
		int v1 = o1.getThickness();
		int v2 = o2.getThickness();
		return v1 == v2;
	}
	private static bool eqColor(DrawLine o1, DrawLine o2)
	{
		DrawColor v1 = o1.getColor();
		DrawColor v2 = o2.getColor();
		return v1 == null ? v2 == null : v2 != null&&v1.eq(v2);
	}
	public override String ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("x1=");
		// A line from (0,0) to (10,5) with thickness 2 prints as {x1=0, y1=0, x2=10, y2=5,
		// lineStyle=..., thickness=2, color=...}, with style and colour in their own ToString
		// forms.
		sb.append(getX1());
		sb.append(", ");
		sb.append("y1=");
		sb.append(getY1());
		sb.append(", ");
		sb.append("x2=");
		sb.append(getX2());
		sb.append(", ");
		sb.append("y2=");
		sb.append(getY2());
		sb.append(", ");
		sb.append("lineStyle=");
		sb.append(getLineStyle());
		sb.append(", ");
		sb.append("thickness=");
		sb.append(getThickness());
		sb.append(", ");
		sb.append("color=");
		sb.append(getColor());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			// Each coordinate is added to its own offset before the XOR, so equal values in
			// different fields contribute different bits and swapping x1 with y1 usually changes
			// the hash.
			h ^= x1+-1345880055;
			h ^= y1+-1345880024;
			h ^= x2+-1345880054;
			h ^= y2+-1345880023;
			// No null guard here; it relies on lineStyle and color being non-null from
			// construction.
			h ^= lineStyle.GetHashCode()+-1043412275;
			h ^= thickness+-243831772;
			h ^= color.GetHashCode()+-1610449901;
			// Replacing a computed 0 with TYPE_HASH keeps the cache marker distinct from a real
			// result.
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
