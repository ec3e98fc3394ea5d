/*
 * Bundles a NodeMap, a NodeDict and a NodePathArray into one immutable value. create rejects null
 * for each part, and each setter checks only its own argument and returns a copy with just that
 * part replaced. eq compares the three parts in order using their own eq methods and stops at the
 * first difference. GetHashCode combines the three part hashes on first use and keeps the result
 * in a field, which is safe to reuse because the parts are readonly.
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
public class SearchInfo : ImmObject
{
	const int TYPE_HASH = 1282672278;
	/// <summary>
	/// Cached hash. 0 means not yet computed, which is why GetHashCode never stores 0.
	/// </summary>
	int hash;
	readonly NodeMap nodeMap;
	readonly NodeDict nodeDict;
	readonly NodePathArray paths;

	/// <summary>
	/// Does no checks of its own; create and the setters do the null checks before calling it.
	/// </summary>
	SearchInfo(NodeMap nodeMap, NodeDict nodeDict, NodePathArray paths)
	{
		hash = 0;
		this.nodeMap = nodeMap;
		this.nodeDict = nodeDict;
		this.paths = paths;
	}

	public static SearchInfo create(NodeMap nodeMap, NodeDict nodeDict, NodePathArray paths)
	{
		SchemaException.ensure(nodeMap != null);
		SchemaException.ensure(nodeDict != null);
		SchemaException.ensure(paths != null);
		return new SearchInfo(nodeMap, nodeDict, paths);
	}

	public virtual NodeMap getNodeMap()
	{
		return nodeMap;
	}

	public virtual NodeDict getNodeDict()
	{
		return nodeDict;
	}

	public virtual NodePathArray getPaths()
	{
		return paths;
	}

	public virtual SearchInfo setNodeMap(NodeMap nodeMap)
	{
		SchemaException.ensure(nodeMap != null);
		return new SearchInfo(nodeMap, nodeDict, paths);
	}

	public virtual SearchInfo setNodeDict(NodeDict nodeDict)
	{
		SchemaException.ensure(nodeDict != null);
		return new SearchInfo(nodeMap, nodeDict, paths);
	}

	public virtual SearchInfo setPaths(NodePathArray paths)
	{
		SchemaException.ensure(paths != null);
		return new SearchInfo(nodeMap, nodeDict, paths);
	}

	public override bool Equals(object obj)
	{
		return (obj is SearchInfo && eq((SearchInfo) obj));
	}

	public virtual bool eq(SearchInfo obj)
	{
		// A null argument gives false and the same instance gives true, both without looking at
		// any field.
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqNodeMap(this, obj) && eqNodeDict(this, obj) && eqPaths(this, obj);
	}

	static bool eqNodeMap(SearchInfo o1, SearchInfo o2)
	{
		NodeMap v1 = o1.getNodeMap();
		NodeMap v2 = o2.getNodeMap();
		// Two nulls count as equal and exactly one null counts as unequal, so this comparison does
		// not rely on create's checks.
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	static bool eqNodeDict(SearchInfo o1, SearchInfo o2)
	{
		NodeDict v1 = o1.getNodeDict();
		NodeDict v2 = o2.getNodeDict();
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	static bool eqPaths(SearchInfo o1, SearchInfo o2)
	{
		NodePathArray v1 = o1.getPaths();
		NodePathArray v2 = o2.getPaths();
		return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
	}

	public override string ToString()
	{
		var sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("nodeMap=");
		sb.append(getNodeMap());
		sb.append(", ");
		sb.append("nodeDict=");
		sb.append(getNodeDict());
		sb.append(", ");
		sb.append("paths=");
		sb.append(getPaths());
		sb.append("}");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			// Begins at the type constant and XORs in each part's hash plus that part's own fixed
			// offset. If the total comes out as 0, TYPE_HASH is stored instead, so the cache still
			// counts as filled.
			int result = TYPE_HASH;
			result ^= nodeMap.GetHashCode() + -289240918;
			result ^= nodeDict.GetHashCode() + -376794584;
			result ^= paths.GetHashCode() + -1598853730;
			hash = (result != 0 ? result : TYPE_HASH);
		}
		return hash;
	}
}
}
