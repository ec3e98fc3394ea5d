/*
 * Bundles three non-null parts, a DataModeKind, a DataModeBody and a SimpleDataDict, into one
 * immutable record. create checks all three parts. Each set method checks only the part it
 * replaces and returns a new DataMode with the other two copied over. Equality compares the parts
 * in order with each part's own eq, stopping at the first difference. The hash code mixes the
 * parts' hash codes once and caches the result.
 */
namespace genrap.geom.intf.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using genrap.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using genrap.reportschema.selAndPtrs;
using schema.runtime.err;
using ocean.common;
using ocean.common;
using schema.runtime;
using java.lang;
using genrap.reportschema;
using schema.runtime.err;
using schema.runtime;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataMode : ImmObject
{
	private const int TYPE_HASH = 1853496461;
	
	private int hash;
	
	private readonly DataModeKind kind;
	
	private readonly DataModeBody mode;
	
	private readonly SimpleDataDict sdd;
	
	/// <summary>
	/// Does no checks. create and the set methods keep the non-null rule, and GetHashCode calls
	/// GetHashCode on all three fields without testing them for null.
	/// </summary>
	private DataMode(DataModeKind kind, DataModeBody mode, SimpleDataDict sdd)
	{
		hash = 0;
		this.kind = kind;
		this.mode = mode;
		this.sdd = sdd;
	}
	
	public static DataMode create(DataModeKind kind, DataModeBody mode, SimpleDataDict sdd)
	{
		SchemaException.ensure(kind != null);
		SchemaException.ensure(mode != null);
		SchemaException.ensure(sdd != null);
		return new DataMode(kind, mode, sdd);
	}
	
	public virtual DataModeKind getKind()
	{
		return kind;
	}
	
	public virtual DataModeBody getMode()
	{
		return mode;
	}
	
	public virtual SimpleDataDict getSdd()
	{
		return sdd;
	}

	public virtual DataMode setKind(DataModeKind kind)
	{
		SchemaException.ensure(kind != null);
		return new DataMode(kind, mode, sdd);
	}

	public virtual DataMode setMode(DataModeBody mode)
	{
		SchemaException.ensure(mode != null);
		return new DataMode(kind, mode, sdd);
	}

	public virtual DataMode setSdd(SimpleDataDict sdd)
	{
		SchemaException.ensure(sdd != null);
		return new DataMode(kind, mode, sdd);
	}
	
	public override bool Equals(object obj)
	{
		if (!(obj is DataMode) || !eq((DataMode)obj))
		{
			return false;
		}
		return true;
	}
	
	public virtual bool eq(DataMode obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == (object)obj)
		{
			return true;
		}
		// kind is compared first, then mode, then sdd. The null branches in eqKind, eqMode and
		// eqSdd cannot be reached for instances built through create or the setters, since all
		// three fields are checked non-null.
		if (!eqKind(this, obj))
		{
			return false;
		}
		if (!eqMode(this, obj))
		{
			return false;
		}
		if (!eqSdd(this, obj))
		{
			return false;
		}
		return true;
	}
	
	private static bool eqKind(DataMode o1, DataMode o2)
	{
		DataModeKind f1 = o1.getKind();
		DataModeKind f2 = o2.getKind();
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null || !f1.eq(f2))
		{
			return false;
		}
		return true;
	}
	
	private static bool eqMode(DataMode o1, DataMode o2)
	{
		DataModeBody f1 = o1.getMode();
		DataModeBody f2 = o2.getMode();
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null || !f1.eq(f2))
		{
			return false;
		}
		return true;
	}
	
	private static bool eqSdd(DataMode o1, DataMode o2)
	{
		SimpleDataDict f1 = o1.getSdd();
		SimpleDataDict f2 = o2.getSdd();
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null || !f1.eq(f2))
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Prints as {kind=..., mode=..., sdd=...}, using each part's own ToString.
	/// </summary>
	public override string ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("kind=");
		sb.append((object)getKind());
		sb.append(", ");
		sb.append("mode=");
		sb.append((object)getMode());
		sb.append(", ");
		sb.append("sdd=");
		sb.append((object)getSdd());
		sb.append("}");
		return sb.ToString();
	}
	
	public override int GetHashCode()
	{
		// hash stays zero until the first call. Each part's hash gets its own additive constant
		// before the XOR. A zero result is stored as TYPE_HASH so the cache check does not
		// recompute it on the next call.
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= kind.GetHashCode() + -605906716;
			h ^= mode.GetHashCode() + -605841677;
			h ^= sdd.GetHashCode() + 1227388131;
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}

	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
