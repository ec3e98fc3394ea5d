/*
 * Immutable pairing of a LinkPath with an AggrFunction. Instances come only from create and the
 * two setters, and each rejects null before calling the private constructor, so both fields are
 * always set. That invariant lets GetHashCode use them without null checks. Each setter returns a
 * new instance that reuses the untouched field. Equality compares the fields with their own eq
 * methods, and the hash is cached after the first call.
 */
namespace genrap.odl.intf.types.query;

using System;
using System.Text;

using genrap.odl.intf.types.expr;
using schema.runtime.err;

public class AggrLinkPath : schema.runtime.datatypes.ImmObject
{
	const int TYPE_HASH = 1999321616;
	
	int hash = 0;
	
	readonly LinkPath linkPath;
	readonly AggrFunction aggrKind;
	
	AggrLinkPath(LinkPath linkPath, AggrFunction aggrKind)
	{
		this.linkPath = linkPath;
		this.aggrKind = aggrKind;
	}
	
	public static AggrLinkPath create(LinkPath linkPath, AggrFunction aggrKind)
	{
		SchemaException.ensure(linkPath != null);
		SchemaException.ensure(aggrKind != null);
		return new AggrLinkPath(linkPath, aggrKind);
	}
	
	public virtual LinkPath getLinkPath()
	{
		return linkPath;
	}
	
	public virtual AggrFunction getAggrKind()
	{
		return aggrKind;
	}
	
	public virtual AggrLinkPath setLinkPath(LinkPath linkPath)
	{
		SchemaException.ensure(linkPath != null);
		return new AggrLinkPath(linkPath, aggrKind);
	}

	
	public virtual AggrLinkPath setAggrKind(AggrFunction aggrKind)
	{
		SchemaException.ensure(aggrKind != null);
		return new AggrLinkPath(linkPath, aggrKind);
	}

	
	public override bool Equals(Object obj)
	{
		return obj is AggrLinkPath && eq((AggrLinkPath)obj);
	}
	
	public virtual bool eq(AggrLinkPath obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		
		if (!eqLinkPath(this, obj))
		{
			return false;
		}		
		if (!eqAggrKind(this, obj))
		{
			return false;
		}		
		return true;
	}
	
	static bool eqLinkPath(AggrLinkPath o1, AggrLinkPath o2)
	{
		var v1 = o1.getLinkPath();
		var v2 = o2.getLinkPath();
		// The null branches never fire for instances built here, since both fields are non-null by
		// construction.
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	
	static bool eqAggrKind(AggrLinkPath o1, AggrLinkPath o2)
	{
		var v1 = o1.getAggrKind();
		var v2 = o2.getAggrKind();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}

	public override String ToString()
	{
		var result = new StringBuilder();
		result.Append('{');
		result.Append("linkPath=").Append(getLinkPath());
		result.Append(", ");
		result.Append("aggrKind=").Append(getAggrKind());
		result.Append('}');
		return result.ToString();
	}
	
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Each field hash gets a different offset before the XOR, so equal hashes in the two
			// fields don't cancel out. A zero result falls back to TYPE_HASH because zero marks
			// the cache as empty.
			var result = TYPE_HASH;
			result ^= (linkPath.GetHashCode() + -305319793);
			result ^= (aggrKind.GetHashCode() + 29514773);
			
			hash = result != 0 ? result : TYPE_HASH;
		}

		return hash;
	}
	
	
}
