/*
 * Holds an immutable pairing of a Path with a FillColor. It is built through create and changed
 * only by setters that return new instances. Equality compares both parts through their own eq
 * methods. The hash is computed once from both parts and cached in the hash field.
 */
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.renderschema
{
public class DrawBgPath : ImmObject
{
	private const int TYPE_HASH = 1405365390;
	/// <summary>
	/// Cached hash code. 0 means it has not been computed yet, which is why GetHashCode never
	/// stores 0.
	/// </summary>
	private int hash;
	private readonly Path path;
	private readonly FillColor fill;
	private DrawBgPath(Path path, FillColor fill) : base()
	{
		this.hash = 0;
		this.path = path;
		this.fill = fill;
	}
	/// <summary>
	/// Both parts must be non-null, so the getters and GetHashCode can use them without null
	/// checks.
	/// </summary>
	public static DrawBgPath create(Path path, FillColor fill)
	{ 
		SchemaException.ensure(path != null);
		SchemaException.ensure(fill != null);
		return new DrawBgPath(path, fill);
	}
	public virtual Path getPath()
	{ 
		return path;
	}
	public virtual FillColor getFill()
	{ 
		return fill;
	}
	/// <summary>
	/// Returns a new instance with the given path and the current fill, and leaves this object
	/// unchanged.
	/// </summary>
	public virtual DrawBgPath setPath(Path path)
	{ 
		SchemaException.ensure(path != null);
		return new DrawBgPath(path, fill);
	}
	public virtual DrawBgPath setFill(FillColor fill)
	{ 
		SchemaException.ensure(fill != null);
		return new DrawBgPath(path, fill);
	}
	public override bool Equals(object obj)
	{ 
		return (obj is DrawBgPath) && eq((DrawBgPath)obj);
	}
	public virtual bool eq(DrawBgPath obj)
	{ 
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return (eqPath(this, obj) && eqFill(this, obj));
	}
	private static bool eqPath(DrawBgPath o1, DrawBgPath o2)
	{ 
		Path a = o1.getPath();
		Path b = o2.getPath();
		return a == null ? b == null : (b != null && a.eq(b));
	}
	private static bool eqFill(DrawBgPath o1, DrawBgPath o2)
	{ 
		FillColor a = o1.getFill();
		FillColor b = o2.getFill();
		return a == null ? b == null : (b != null && a.eq(b));
	}
	/// <summary>
	/// Produces text such as {path=P, fill=F}, where P and F are the parts' own ToString results.
	/// </summary>
	public override string ToString()
	{ 
		StringBuilder result = new StringBuilder();
		result.Append("{")
		.Append("path=")
		.Append(getPath())
		.Append(", ")
		.Append("fill=")
		.Append(getFill())
		.Append("}");
		return result.ToString();
	}
	public override int GetHashCode()
	{ 
		if (hash == 0)
		{
			int result = TYPE_HASH;
			result ^= path.GetHashCode() - 605765259;
			result ^= fill.GetHashCode() - 606055725;
			// If the XOR mix lands on 0, TYPE_HASH (1405365390) is stored instead, so the cache is
			// not recomputed on every call.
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
