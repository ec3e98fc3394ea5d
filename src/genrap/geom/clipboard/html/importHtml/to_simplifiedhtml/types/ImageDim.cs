/*
 * Stores an immutable pair of integers, width and height, with value equality and a lazily cached
 * hash. create and the two setters build new instances, each setter taking the other dimension
 * from the current object. eq compares width first and then height.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types {

public class ImageDim : ImmObject
{
	private const Int32 TYPE_HASH = -794983091  ;


	/// <summary>
	/// Cached hash, where 0 means not computed yet; GetHashCode writes it on first use.
	/// </summary>
	private Int32 hash = 0;

	private readonly Int32 width;
	private readonly Int32 height;

	private ImageDim(Int32 width, Int32 height)
	{
		this.width = width;
		this.height = height;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public static ImageDim create(Int32 width, Int32 height)
	{
		// Both ensure calls get constant true, so any Int32 is accepted, zero and negative values
		// included.
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		return new ImageDim(width, height);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Int32 getWidth()
	{
		return width;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Int32 getHeight()
	{
		return height;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual ImageDim setWidth(Int32 width)
	{
		SchemaException.ensure(true);
		// The parameter width shadows the field, so the new instance takes the argument for width
		// and this object's height.
		return new ImageDim(width, height);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual ImageDim setHeight(Int32 height)
	{
		SchemaException.ensure(true);
		// Here the parameter height shadows the field, and width is copied from this object.
		return new ImageDim(width, height);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override Boolean Equals(Object obj)
	{
		return obj is ImageDim && eq((ImageDim)obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public virtual Boolean eq(ImageDim obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// Both dimensions must match; height is checked only when width already matches.
		return
			eqWidth(this, obj) &&
			eqHeight(this, obj);
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqWidth(ImageDim o1, ImageDim o2)
	{
		Int32 a = o1.getWidth();
		Int32 b = o2.getWidth();
		return a == b;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	private static Boolean eqHeight(ImageDim o1, ImageDim o2)
	{
		Int32 a = o1.getHeight();
		Int32 b = o2.getHeight();
		return a == b;
	}

	/// <exception cref="SchemaException"></exception>
	/// <exception cref="Throwable"></exception>
	public override String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("width=");
		buf.append(getWidth());
		buf.append(", ");
		buf.append("height=");
		buf.append(getHeight());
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
			// Each dimension gets its own offset before the XOR. With a plain XOR of the raw
			// values, 100x50 and 50x100 would always collide; with different offsets they
			// generally do not.
			sum = sum ^ (width + -1592165770);
			sum = sum ^ (height + 1749473911);
			// A zero sum is swapped for TYPE_HASH, so the cache never keeps 0 and is not
			// recomputed on later calls.
			hash = (sum != 0) ? sum : TYPE_HASH;
		}
		return hash;
	}

	/// <exception cref="CloneNotSupportedException"></exception>
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// Returns a shallow copy that includes the cached hash; it equals this object through eq.
		return base.MemberwiseClone();
	}

}

} //namespace
