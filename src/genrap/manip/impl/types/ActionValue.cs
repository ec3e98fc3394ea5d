/*
 * Holds an immutable record of eight match and size values: three flags and five integers.
 * Instances are built through create and are changed only through setters, each of which returns a
 * new instance with one field replaced. Equality compares all eight fields through per-field
 * helpers. The hash mixes each field into a type seed once and then caches it, which stays correct
 * because no field changes after construction.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
using java.lang;

namespace genrap.manip.impl.types
{
public class ActionValue : ImmObject
{
	
	/// <summary>
	/// Seed for GetHashCode, and also the value stored when the mixed result comes out as 0.
	/// </summary>
	private const int TYPE_HASH = -1052230469;
	
	/// <summary>
	/// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so every call
	/// after the first returns this field directly.
	/// </summary>
	private int hash = 0;
	
	private readonly bool elemKindMatch;
	private readonly int elemKindMatchExt;
	private readonly bool elemTypeMatch;
	private readonly int cutPathMatch;
	private readonly int rootPathMatch;
	private readonly bool identMatch;
	private readonly int stackDepth;
	private readonly int pathLength;
	
	/// <summary>
	/// Private so that instances come only from create or from the setters below.
	/// </summary>
	private ActionValue(bool elemKindMatch, int elemKindMatchExt, bool elemTypeMatch, int cutPathMatch, int rootPathMatch, bool identMatch, int stackDepth, int pathLength)
	{
		this.elemKindMatch = elemKindMatch;
		this.elemKindMatchExt = elemKindMatchExt;
		this.elemTypeMatch = elemTypeMatch;
		this.cutPathMatch = cutPathMatch;
		this.rootPathMatch = rootPathMatch;
		this.identMatch = identMatch;
		this.stackDepth = stackDepth;
		this.pathLength = pathLength;
	}
	
	/// <summary>
	/// Accepts any combination of values, since nothing here limits the integer ranges, so zero or
	/// negative depths and lengths are kept as given.
	/// </summary>
	public static ActionValue create(bool elemKindMatch, int elemKindMatchExt, bool elemTypeMatch, int cutPathMatch, int rootPathMatch, bool identMatch, int stackDepth, int pathLength)
	{
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		return new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
	}
	
	public virtual bool getElemKindMatch()
	{
		return elemKindMatch;
	}
	
	public virtual int getElemKindMatchExt()
	{
		return elemKindMatchExt;
	}
	
	public virtual bool getElemTypeMatch()
	{
		return elemTypeMatch;
	}
	
	public virtual int getCutPathMatch()
	{
		return cutPathMatch;
	}
	
	public virtual int getRootPathMatch()
	{
		return rootPathMatch;
	}
	
	public virtual bool getIdentMatch()
	{
		return identMatch;
	}
	
	public virtual int getStackDepth()
	{
		return stackDepth;
	}
	
	public virtual int getPathLength()
	{
		return pathLength;
	}
	
	/// <summary>
	/// Each setter copies the other seven fields into a new instance and leaves this one unchanged,
	/// so callers must keep the returned value. For example, v.setStackDepth(3) returns a copy
	/// whose stackDepth is 3, while v keeps its old depth and its cached hash.
	/// </summary>
	public virtual ActionValue setElemKindMatch(bool elemKindMatch)
	{
		SchemaException.ensure(true);
		return new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
	}
	
	public virtual ActionValue setElemKindMatchExt(int elemKindMatchExt)
	{
		SchemaException.ensure(true);
		return new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
	}
	
	public virtual ActionValue setElemTypeMatch(bool elemTypeMatch)
	{
		SchemaException.ensure(true);
		return new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
	}
	
	public virtual ActionValue setCutPathMatch(int cutPathMatch)
	{
		SchemaException.ensure(true);
		return new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
	}
	
	public virtual ActionValue setRootPathMatch(int rootPathMatch)
	{
		SchemaException.ensure(true);
		return new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
	}
	
	public virtual ActionValue setIdentMatch(bool identMatch)
	{
		SchemaException.ensure(true);
		return new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
	}
	
	public virtual ActionValue setStackDepth(int stackDepth)
	{
		SchemaException.ensure(true);
		return new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
	}
	
	public virtual ActionValue setPathLength(int pathLength)
	{
		SchemaException.ensure(true);
		return new ActionValue(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
	}
	
	/// <summary>
	/// A null argument or another type fails the is test and yields false, so eq only ever receives
	/// an ActionValue here.
	/// </summary>
	public override bool Equals(object obj)
	{
		return (obj is ActionValue) && eq((ActionValue)obj);
	}
	
	/// <summary>
	/// Returns false for null and true at once for the same reference. Otherwise it compares the
	/// fields in declaration order and stops at the first mismatch.
	/// </summary>
	public virtual bool eq(ActionValue obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqElemKindMatch(this, obj) && eqElemKindMatchExt(this, obj) && eqElemTypeMatch(this, obj) && eqCutPathMatch(this, obj) && eqRootPathMatch(this, obj) && eqIdentMatch(this, obj) && eqStackDepth(this, obj) && eqPathLength(this, obj);
	}
	
	private static bool eqElemKindMatch(ActionValue o1, ActionValue o2)
	{
		bool v1 = o1.getElemKindMatch();
		bool v2 = o2.getElemKindMatch();
		return (v1 == v2);
	}
	
	private static bool eqElemKindMatchExt(ActionValue o1, ActionValue o2)
	{
		int v1 = o1.getElemKindMatchExt();
		int v2 = o2.getElemKindMatchExt();
		return (v1 == v2);
	}
	
	private static bool eqElemTypeMatch(ActionValue o1, ActionValue o2)
	{
		bool v1 = o1.getElemTypeMatch();
		bool v2 = o2.getElemTypeMatch();
		return (v1 == v2);
	}
	
	private static bool eqCutPathMatch(ActionValue o1, ActionValue o2)
	{
		int v1 = o1.getCutPathMatch();
		int v2 = o2.getCutPathMatch();
		return (v1 == v2);
	}
	
	private static bool eqRootPathMatch(ActionValue o1, ActionValue o2)
	{
		int v1 = o1.getRootPathMatch();
		int v2 = o2.getRootPathMatch();
		return (v1 == v2);
	}
	
	private static bool eqIdentMatch(ActionValue o1, ActionValue o2)
	{
		bool v1 = o1.getIdentMatch();
		bool v2 = o2.getIdentMatch();
		return (v1 == v2);
	}
	
	private static bool eqStackDepth(ActionValue o1, ActionValue o2)
	{
		int v1 = o1.getStackDepth();
		int v2 = o2.getStackDepth();
		return (v1 == v2);
	}
	
	private static bool eqPathLength(ActionValue o1, ActionValue o2)
	{
		int v1 = o1.getPathLength();
		int v2 = o2.getPathLength();
		return (v1 == v2);
	}
	
	/// <summary>
	/// Lists the fields in declaration order, for example {elemKindMatch=true, elemKindMatchExt=2,
	/// elemTypeMatch=false, cutPathMatch=0, rootPathMatch=1, identMatch=true, stackDepth=3,
	/// pathLength=4}.
	/// </summary>
	public override string ToString()
	{
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("elemKindMatch=");
		buf.append(getElemKindMatch());
		buf.append(", ");
		buf.append("elemKindMatchExt=");
		buf.append(getElemKindMatchExt());
		buf.append(", ");
		buf.append("elemTypeMatch=");
		buf.append(getElemTypeMatch());
		buf.append(", ");
		buf.append("cutPathMatch=");
		buf.append(getCutPathMatch());
		buf.append(", ");
		buf.append("rootPathMatch=");
		buf.append(getRootPathMatch());
		buf.append(", ");
		buf.append("identMatch=");
		buf.append(getIdentMatch());
		buf.append(", ");
		buf.append("stackDepth=");
		buf.append(getStackDepth());
		buf.append(", ");
		buf.append("pathLength=");
		buf.append(getPathLength());
		buf.append("}");
		return buf.ToString();
	}
	
	/// <summary>
	/// XORs each field into TYPE_HASH. A flag adds one of two fixed constants, and an integer is
	/// first added to its own offset. Equal instances run the same arithmetic on the same fields,
	/// so they get equal hashes, as Equals requires.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h_ = TYPE_HASH;
			// The two constants for each flag differ, so flipping only that flag changes the hash.
			h_ ^= (int)(elemKindMatch ? -555512718 : 555512717);
			h_ ^= elemKindMatchExt + -770320305;
			h_ ^= (int)(elemTypeMatch ? -18902900 : 18902899);
			h_ ^= cutPathMatch + 1959815630;
			h_ ^= rootPathMatch + 2081844878;
			h_ ^= (int)(identMatch ? 556080901 : -556080902);
			h_ ^= stackDepth + -83325333;
			h_ ^= pathLength + -1472447301;
			// A mixed result of 0 is replaced by TYPE_HASH so that 0 keeps meaning "not yet
			// computed" in the cache.
			hash = h_ != 0 ? h_ : TYPE_HASH;
		}
		return hash;
	}
	
	/// <summary>
	/// Calls ObjectImpl.clone on this object, then returns base.MemberwiseClone(), a shallow copy.
	/// Because every field is a value type, the copy carries every field, including the cached
	/// hash.
	/// </summary>
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}}
