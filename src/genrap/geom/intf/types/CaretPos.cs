/*
 * Holds an immutable pair of RSCaret values, beg and end, and both must be non-null. Instances
 * come from create or from setBeg and setEnd. Each of these checks its argument and returns a new
 * object instead of changing this one. Equality compares the two carets with RSCaret.eq. The hash
 * code is computed once from both carets and cached in a mutable field.
 */
namespace genrap.geom.intf.types;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using genrap.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using ocean.common;
using schema.runtime;
using java.lang;
using genrap.reportschema;
using schema.runtime.err;
using schema.runtime;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CaretPos : ImmObject
{
	/// <summary>
	/// Does no checks of its own. Every caller has already ensured that beg and end are non-null,
	/// and GetHashCode relies on that.
	/// </summary>
	private CaretPos(RSCaret beg, RSCaret end)
	{
		hash = 0;
		this.beg = beg;
		this.end = end;
	}
	public static CaretPos create(RSCaret beg, RSCaret end)
	{
		SchemaException.ensure(beg != null);
		SchemaException.ensure(end != null);
		return (new CaretPos(beg, end));
	}
	public virtual RSCaret getBeg()
	{
		return beg;
	}
	public virtual RSCaret getEnd()
	{
		return end;
	}
	public virtual CaretPos setBeg(RSCaret beg)
	{
		SchemaException.ensure(beg != null);
		return (new CaretPos(beg, end));
	}
	public virtual CaretPos setEnd(RSCaret end)
	{
		SchemaException.ensure(end != null);
		return (new CaretPos(beg, end));
	}
	public override bool Equals(object obj)
	{
		// A null or non-CaretPos argument fails the type test, so Equals returns false without
		// calling eq.
		if (!(obj is CaretPos) || !eq((CaretPos)obj))
		{
			return false;
		}
		return true;
	}
	public virtual bool eq(CaretPos obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == (object)obj)
		{
			return true;
		}
		if (!eqBeg(this, obj))
		{
			return false;
		}
		if (!eqEnd(this, obj))
		{
			return false;
		}
		return true;
	}
	private static bool eqBeg(CaretPos o1, CaretPos o2)
	{
		RSCaret f1 = o1.getBeg();
		RSCaret f2 = o2.getBeg();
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
	private static bool eqEnd(CaretPos o1, CaretPos o2)
	{
		RSCaret f1 = o1.getEnd();
		RSCaret f2 = o2.getEnd();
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
	public override string ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("beg=");
		sb.append((object)getBeg());
		sb.append(", ");
		sb.append("end=");
		sb.append((object)getEnd());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode()
	{
		// Zero marks the hash as not yet computed. A computed result of zero is replaced by
		// TYPE_HASH so it still gets cached instead of being recomputed on every call.
		if (hash == 0)
		{
			int h = TYPE_HASH;
			h ^= beg.GetHashCode() + 1227371828;
			h ^= end.GetHashCode() + 1227374987;
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
	private const int TYPE_HASH = 58254321;
	private int hash;
	private readonly RSCaret beg;
	private readonly RSCaret end;
	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		// The returned copy is shallow: it shares beg and end and keeps the cached hash.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
