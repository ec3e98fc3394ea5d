/*
 * Holds an immutable image record made of a heigth, a width and a SchemaBinary payload. Instances
 * come only from create or from the set methods, and each of those builds a new object instead of
 * changing the current one. Equality compares all three fields in turn. The hash is computed once,
 * on demand, and kept in the hash field.
 */
namespace genrap
{ 
namespace renderschema
{ 
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
using java.io;
using schema.runtime.err;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RenderImage : ImmObject
{
	private const int TYPE_HASH = 19770693;
	/// <summary>
	/// Zero means the hash has not been computed yet; GetHashCode fills it in lazily.
	/// </summary>
	private int hash;

	private readonly int heigth;

	private readonly int width;

	private readonly SchemaBinary data;

	private RenderImage(int heigth, int width, SchemaBinary data)
	{
		this.hash = 0;
		this.heigth = heigth;
		this.width = width;
		this.data = data;
	}

	/// <summary>
	/// Only data is tested by a condition that depends on its value (data != null); heigth and
	/// width go through constant true checks, so any int is accepted.
	/// </summary>
	public static RenderImage create(int heigth, int width, SchemaBinary data)
	{
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(data != null);
		return new RenderImage(heigth, width, data);
	}

	public virtual int getHeigth()
	{
		return this.heigth;
	}

	public virtual int getWidth()
	{
		return this.width;
	}

	public virtual SchemaBinary getData()
	{
		return this.data;
	}

	public virtual RenderImage setHeigth(int heigth)
	{
		SchemaException.ensure(true);
		return new RenderImage(heigth, this.width, this.data);
	}

	public virtual RenderImage setWidth(int width)
	{
		SchemaException.ensure(true);
		return new RenderImage(this.heigth, width, this.data);
	}

	public virtual RenderImage setData(SchemaBinary data)
	{
		SchemaException.ensure(data != null);
		return new RenderImage(this.heigth, this.width, data);
	}

	public override bool Equals(object obj)
	{
		return obj is RenderImage && this.eq((RenderImage)obj);
	}

	public virtual bool eq(RenderImage obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqHeigth(this, obj) && eqWidth(this, obj) && eqData(this, obj);
	}

	private static bool eqHeigth(RenderImage o1, RenderImage o2)
	{
		int heigth = o1.getHeigth();
		int heigth2 = o2.getHeigth();
		return heigth == heigth2;
	}

	private static bool eqWidth(RenderImage o1, RenderImage o2)
	{
		int width = o1.getWidth();
		int width2 = o2.getWidth();
		return width == width2;
	}

	private static bool eqData(RenderImage o1, RenderImage o2)
	{
		SchemaBinary data = o1.getData();
		SchemaBinary data2 = o2.getData();
		// Falls back to a reference comparison when either side is null, and otherwise uses
		// SchemaBinary.Equals.
		return (data == null || data2 == null) ? (data == data2) : data.Equals(data2);
	}

	public override string ToString()
	{
		StringBuffer stringBuffer = new StringBuffer();
		stringBuffer.append("{");
		stringBuffer.append("heigth=");
		stringBuffer.append(this.getHeigth());
		stringBuffer.append(", ");
		stringBuffer.append("width=");
		stringBuffer.append(this.getWidth());
		stringBuffer.append(", ");
		stringBuffer.append("data=");
		stringBuffer.append(this.getData());
		stringBuffer.append("}");
		return stringBuffer.ToString();
	}

	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int num = 19770693;
			num ^= this.heigth + 1749474271;
			num ^= this.width + -1592165770;
			num ^= this.data.GetHashCode() + -606122758;
			// A computed value of 0 is replaced by the type constant, so the zero marker in hash
			// still means not computed and later calls reuse the cache.
			this.hash = ((num != 0) ? num : 19770693);
		}
		return this.hash;
	}


	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
}
