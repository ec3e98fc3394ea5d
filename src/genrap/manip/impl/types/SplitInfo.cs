/*
 * Groups a cut flag, an int index and a MapperInfo into one immutable value. Only mapperInfo is
 * null-checked, both in create and in setMapperInfo. Every setter returns a new instance that
 * keeps the other two fields. eq checks cut, then ix, then mapperInfo, and stops at the first
 * difference. GetHashCode computes and caches a combined hash on its first call.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
namespace genrap.manip.impl.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SplitInfo : ImmObject
{
	const int TYPE_HASH = -1886980408;
	/// <summary>
	/// Cached hash, left at 0 until the first GetHashCode call.
	/// </summary>
	int hash;
	readonly bool cut;
	readonly int ix;
	readonly MapperInfo mapperInfo;

	/// <summary>
	/// Stores the arguments as given; callers null-check mapperInfo first.
	/// </summary>
	SplitInfo(bool cut, int ix, MapperInfo mapperInfo)
	{
		hash = 0;
		this.cut = cut;
		this.ix = ix;
		this.mapperInfo = mapperInfo;
	}

	public static SplitInfo create(bool cut, int ix, MapperInfo mapperInfo)
	{
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(mapperInfo != null);
		return new SplitInfo(cut, ix, mapperInfo);
	}

	public virtual bool getCut()
	{
		return cut;
	}

	public virtual int getIx()
	{
		return ix;
	}

	public virtual MapperInfo getMapperInfo()
	{
		return mapperInfo;
	}

	public virtual SplitInfo setCut(bool cut)
	{
		SchemaException.ensure(true);
		return new SplitInfo(cut, ix, mapperInfo);
	}

	public virtual SplitInfo setIx(int ix)
	{
		SchemaException.ensure(true);
		return new SplitInfo(cut, ix, mapperInfo);
	}

	public virtual SplitInfo setMapperInfo(MapperInfo mapperInfo)
	{
		SchemaException.ensure(mapperInfo != null);
		return new SplitInfo(cut, ix, mapperInfo);
	}

	public override bool Equals(object obj)
	{
		return (obj is SplitInfo && eq((SplitInfo) obj));
	}

	public virtual bool eq(SplitInfo obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// The two value fields are compared first, so a different cut or ix returns false without
		// calling MapperInfo.eq.
		return eqCut(this, obj) && eqIx(this, obj) && eqMapperInfo(this, obj);
	}

	static bool eqCut(SplitInfo o1, SplitInfo o2)
	{
		bool v1 = o1.getCut();
		bool v2 = o2.getCut();
		return (v1 == v2);
	}

	static bool eqIx(SplitInfo o1, SplitInfo o2)
	{
		int v1 = o1.getIx();
		int v2 = o2.getIx();
		return (v1 == v2);
	}

	static bool eqMapperInfo(SplitInfo o1, SplitInfo o2)
	{
		MapperInfo v1 = o1.getMapperInfo();
		MapperInfo v2 = o2.getMapperInfo();
		// Both null counts as equal; exactly one null counts as unequal.
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	public override string ToString()
	{
		// Output looks like {cut=true, ix=2, mapperInfo=...}.
		var sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("cut=");
		sb.append(getCut());
		sb.append(", ");
		sb.append("ix=");
		sb.append(getIx());
		sb.append(", ");
		sb.append("mapperInfo=");
		sb.append(getMapperInfo());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int result = TYPE_HASH;
			// The flag picks one of two constants: cut true XORs in 1227373298, and cut false XORs
			// in -1227373299.
			result ^= !cut ? -1227373299 : 1227373298;
			result ^= ix + -1345880449;
			result ^= mapperInfo.GetHashCode() + -27480097;
			// If the XORed total is 0, TYPE_HASH is stored instead, so the zero sentinel never
			// hides a computed value.
			hash = (result != 0 ? result : TYPE_HASH);
		}
		return hash;
	}
}
}
