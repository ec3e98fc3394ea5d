/*
 * Holds an optional long. Variant 0 carries a value boxed as java.lang.Long, and variant 1 is the
 * empty case, served by a single shared instance. Callers test with isX or isNone and read the
 * number with asX, which fails unless the value is present. match and matchUnpack walk the same
 * two cases and throw for any other variant. Equality compares the variant and then the boxed
 * value, and the hash code is cached.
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
using schema.runtime;
using ocean.common;
using schema.runtime;
using java.lang;
using genrap.reportschema;
using schema.runtime.err;
using schema.runtime;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ColumnXOpt : ImmObject
{
	private const int TYPE_HASH = -111916111;
	
	private int hash;
	
	private static readonly ColumnXOpt CONST_NONE = new ColumnXOpt(1);
	
	private readonly int variant;
	
	private readonly object value;
	
	private ColumnXOpt(int variant)
	{
		hash = 0;
		this.variant = variant;
		value = null;
	}
	
	private ColumnXOpt(int variant, object value)
	{
		hash = 0;
		// Only the one-argument constructor may leave value null, and only the shared instance
		// returned by createNone uses it.
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	
	public static ColumnXOpt createX(long value)
	{
		return new ColumnXOpt(0, new java.lang.Long(value));
	}
	
	public static ColumnXOpt createNone()
	{
		return CONST_NONE;
	}

	public virtual bool isX()
	{
		int variant = this.variant;
		if (variant != 0)
		{
			return false;
		}
		return true;
	}

	public virtual long asX()
	{
		SchemaException.ensure(isX());
		return ((java.lang.Long)value).longValue();
	}

	public virtual bool isNone()
	{
		return (variant == 1 ? 1 : 0) != 0;
	}

	public virtual void match()
	{
		if (isX())
		{
		}
		else
		{
			if (isNone())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
	}

	public virtual void matchUnpack()
	{
		if (isX())
		{
			// The result is discarded, so this branch only runs asX's isX check.
			this.asX();
		}
		else
		{
			if (isNone())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
	}

	public override string ToString()
	{
		if (isX())
		{
			return "x(" + asX() + ")";
		}
		else
		{
			if (isNone())
			{
				return "none";
			}
			else
			{
				throw SchemaException.err();
			}
		}
	}
	
	public virtual bool eq(ColumnXOpt obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == (object)obj)
		{
			return true;
		}
		int f1 = variant;
		int f2 = obj.variant;
		if (f1 == f2)
		{
			object v1 = value;
			object v2 = obj.value;
			if (v1 == null)
			{
				if (v2 != null)
				{
					return false;
				}
			}
			else if (v2 == null || !v1.Equals(v2))
			{
				return false;
			}
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public override bool Equals(object obj)
	{
		if (!(obj is ColumnXOpt) || !eq((ColumnXOpt)obj))
		{
			return false;
		}
		return true;
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Starts from a per-variant seed: 1601 for x and 1523 for none. The x case then mixes
			// in the boxed value's hash, while none has no value and mixes in TYPE_HASH instead. A
			// zero result is stored as TYPE_HASH so it still counts as computed.
			int h = variant * (variant - 79) + 1601;
			if (value != null)
			{
				object val = value;
				h = h ^ (val != null ? val.GetHashCode() : 0);
			}
			else
			{
				h ^= TYPE_HASH;
			}
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
	
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227077)]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
