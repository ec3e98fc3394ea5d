/*
 * Holds the fields of an image command: a position x and y, an int heigth and width, a long
 * visualHeight and visualWidth, and binary data in a SchemaBinary. Only data is checked, by create
 * and setData; every numeric field accepts any value, including zero and negatives. Each setter
 * builds a new instance that copies the other six fields. Equality compares all seven fields, with
 * data compared through SchemaBinary.Equals.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.renderschema
{

public class DrawImage : ImmObject
{
	private const int TYPE_HASH = 2130204247;
	private int hash;
	private readonly long x;
	private readonly long y;
	/// <summary>
	/// heigth and width are int, while visualHeight and visualWidth are long. The two pairs are
	/// stored and compared separately, so a caller may give a visual size that differs from heigth
	/// and width.
	/// </summary>
	private readonly int heigth;
	private readonly int width;
	private readonly long visualHeight;
	private readonly long visualWidth;
	private readonly SchemaBinary data;
	private DrawImage(long x, long y, int heigth, int width, long visualHeight, long visualWidth, SchemaBinary data) : base()
	{
		this.hash = 0;
		this.x = x;
		this.y = y;
		this.heigth = heigth;
		this.width = width;
		this.visualHeight = visualHeight;
		this.visualWidth = visualWidth;
		this.data = data;
	}
	/// <summary>
	/// data must be non-null. The numeric arguments are stored exactly as given.
	/// </summary>
	public static DrawImage create(long x, long y, int heigth, int width, long visualHeight, long visualWidth, SchemaBinary data)
	{ 
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(data != null);
		return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
	}
	public virtual long getX()
	{ 
		return x;
	}
	public virtual long getY()
	{ 
		return y;
	}
	public virtual int getHeigth()
	{ 
		return heigth;
	}
	public virtual int getWidth()
	{ 
		return width;
	}
	public virtual long getVisualHeight()
	{ 
		return visualHeight;
	}
	public virtual long getVisualWidth()
	{ 
		return visualWidth;
	}
	public virtual SchemaBinary getData()
	{ 
		return data;
	}
	/// <summary>
	/// Returns a copy with only x replaced. The other setters follow the same pattern for their own
	/// field.
	/// </summary>
	public virtual DrawImage setX(long x)
	{ 
		SchemaException.ensure(true);
		return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
	}
	public virtual DrawImage setY(long y)
	{ 
		SchemaException.ensure(true);
		return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
	}
	public virtual DrawImage setHeigth(int heigth)
	{ 
		SchemaException.ensure(true);
		return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
	}
	public virtual DrawImage setWidth(int width)
	{ 
		SchemaException.ensure(true);
		return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
	}
	public virtual DrawImage setVisualHeight(long visualHeight)
	{ 
		SchemaException.ensure(true);
		return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
	}
	public virtual DrawImage setVisualWidth(long visualWidth)
	{ 
		SchemaException.ensure(true);
		return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
	}
	public virtual DrawImage setData(SchemaBinary data)
	{ 
		SchemaException.ensure(data != null);
		return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
	}
	public override bool Equals(object obj)
	{ 
		return (obj is DrawImage) && eq((DrawImage)obj);
	}
	/// <summary>
	/// Checks the fields in declaration order and stops at the first mismatch, so two images that
	/// differ in x are rejected without comparing their data.
	/// </summary>
	public virtual bool eq(DrawImage obj)
	{ 
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return (eqX(this, obj) && eqY(this, obj) && eqHeigth(this, obj) && eqWidth(this, obj) && eqVisualHeight(this, obj) && eqVisualWidth(this, obj) && eqData(this, obj));
	}
	private static bool eqX(DrawImage o1, DrawImage o2)
	{ 
		long a = o1.getX();
		long b = o2.getX();
		return (a == b);
	}
	private static bool eqY(DrawImage o1, DrawImage o2)
	{ 
		long a = o1.getY();
		long b = o2.getY();
		return (a == b);
	}
	private static bool eqHeigth(DrawImage o1, DrawImage o2)
	{ 
		int a = o1.getHeigth();
		int b = o2.getHeigth();
		return (a == b);
	}
	private static bool eqWidth(DrawImage o1, DrawImage o2)
	{ 
		int a = o1.getWidth();
		int b = o2.getWidth();
		return (a == b);
	}
	private static bool eqVisualHeight(DrawImage o1, DrawImage o2)
	{ 
		long a = o1.getVisualHeight();
		long b = o2.getVisualHeight();
		return (a == b);
	}
	private static bool eqVisualWidth(DrawImage o1, DrawImage o2)
	{ 
		long a = o1.getVisualWidth();
		long b = o2.getVisualWidth();
		return (a == b);
	}
	private static bool eqData(DrawImage o1, DrawImage o2)
	{ 
		SchemaBinary a = o1.getData();
		SchemaBinary b = o2.getData();
		// data is never null after create or setData, so in practice this comes down to
		// a.Equals(b) on the SchemaBinary values.
		return a == null ? b == null : (b != null && a.Equals(b));
	}
	/// <summary>
	/// Lists all seven fields as {x=..., y=..., heigth=..., width=..., visualHeight=...,
	/// visualWidth=..., data=...}, with data printed by its own ToString.
	/// </summary>
	public override string ToString()
	{ 
		StringBuilder result = new StringBuilder();
		result.Append("{")
		.Append("x=")
		.Append(getX())
		.Append(", ")
		.Append("y=")
		.Append(getY())
		.Append(", ")
		.Append("heigth=")
		.Append(getHeigth())
		.Append(", ")
		.Append("width=")
		.Append(getWidth())
		.Append(", ")
		.Append("visualHeight=")
		.Append(getVisualHeight())
		.Append(", ")
		.Append("visualWidth=")
		.Append(getVisualWidth())
		.Append(", ")
		.Append("data=")
		.Append(getData())
		.Append("}");
		return result.ToString();
	}
	/// <summary>
	/// Exposes a shallow copy publicly, so the clone refers to the same SchemaBinary instance as
	/// the original.
	/// </summary>
	public new virtual object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}
}

}
