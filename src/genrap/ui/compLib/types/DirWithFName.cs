/*
 * Holds an immutable pair of strings, a directory and a file name, compared and hashed by content.
 * create and both setters reject null, and each setter returns a new instance with one field
 * replaced, so an instance never changes after construction. GetHashCode computes its value on
 * first call and caches it in the hash field.
 */
using System;
namespace genrap.ui.compLib.types{
using schema.runtime;
using schema.runtime.datatypes;
using java.lang;
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DirWithFName : ImmObject
{
	private const int TYPE_HASH = -1843858178;
	/// <summary>
	/// Cached hash code; 0 means not yet computed, and GetHashCode never stores 0.
	/// </summary>
	private int hash;
	private readonly String dir;
	private readonly String fname;
	/// <summary>
	/// Private, so every instance passes through create or a setter, which is what guarantees both
	/// fields are non-null.
	/// </summary>
	private DirWithFName(String dir, String fname)
	{
		hash = 0;
		this.dir = dir;
		this.fname = fname;
	}
	public static DirWithFName create(String dir, String fname)
	{
		schema.runtime.err.SchemaException.ensure(dir != null);
		schema.runtime.err.SchemaException.ensure(fname != null);
		return new DirWithFName(dir, fname);
	}
	public virtual String getDir()
	{
		return dir;
	}
	public virtual String getFname()
	{
		return fname;
	}
	public virtual DirWithFName setDir(String dir)
	{
		schema.runtime.err.SchemaException.ensure(dir != null);
		return new DirWithFName(dir, fname);
	}
	public virtual DirWithFName setFname(String fname)
	{
		schema.runtime.err.SchemaException.ensure(fname != null);
		return new DirWithFName(dir, fname);
	}
	public override bool Equals(Object obj)
	{
		// A null or a value of another type fails the type test and yields false without reaching
		// eq.
		return (obj is DirWithFName) && eq((DirWithFName)obj);
	}
	public virtual bool eq(DirWithFName obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqDir(this, obj) && eqFname(this, obj);
	}
	private static bool eqDir(DirWithFName o1, DirWithFName o2)
	{
		String v1 = o1.getDir();
		String v2 = o2.getDir();
		// Ordinal string comparison; the null branches cover the general case, though fields built
		// through create are never null.
		return v1 == null ? v2 == null : v2 != null&&v1.Equals(v2);
	}
	private static bool eqFname(DirWithFName o1, DirWithFName o2)
	{
		String v1 = o1.getFname();
		String v2 = o2.getFname();
		return v1 == null ? v2 == null : v2 != null&&v1.Equals(v2);
	}
	public override String ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("dir=");
		sb.append(getDir());
		sb.append(", ");
		sb.append("fname=");
		sb.append(getFname());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(dir)+1227373885;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(fname)+-1607719775;
			// A computed 0 is swapped for TYPE_HASH so the stored value is nonzero and later calls
			// skip the recomputation above.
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
