/*
 * Pairs a required EntityRef with optional GroupItems as an immutable value. create and setRef
 * reject a null reference, while the group items may be null and are read through tryGetGrItems.
 * Equality compares both parts with their own eq and treats two absent group items as equal. The
 * hash is computed once and cached.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.manip.intf.types;
using genrap.manip.impl.types;
using genrap.odl.intf.types.expr;
using java.lang;

namespace genrap.manip.impl.types
{
public class AdvExprRef : ImmObject
{
	
	private const int TYPE_HASH = -396451253;
	
	private int hash = 0;
	
	private readonly genrap.odl.intf.types.expr.EntityRef @ref;
	private readonly genrap.odl.intf.types.expr.GroupItems grItems;
	
	private AdvExprRef(genrap.odl.intf.types.expr.EntityRef @ref, genrap.odl.intf.types.expr.GroupItems grItems)
	{
		this.@ref = @ref;
		this.grItems = grItems;
	}
	
	/// <summary>
	/// The OrNull suffix marks the one argument that may be null; ref is checked with ensure before
	/// construction.
	/// </summary>
	public static AdvExprRef create(genrap.odl.intf.types.expr.EntityRef @ref, genrap.odl.intf.types.expr.GroupItems grItemsOrNull)
	{
		SchemaException.ensure(@ref != null);
		return new AdvExprRef(@ref, grItemsOrNull);
	}
	
	public virtual genrap.odl.intf.types.expr.EntityRef getRef()
	{
		return @ref;
	}
	
	public virtual genrap.odl.intf.types.expr.GroupItems tryGetGrItems()
	{
		return grItems;
	}
	
	public virtual AdvExprRef setRef(genrap.odl.intf.types.expr.EntityRef @ref)
	{
		SchemaException.ensure(@ref != null);
		return new AdvExprRef(@ref, grItems);
	}
	
	/// <summary>
	/// Passing null removes the group items in the returned copy; the reference is carried over
	/// unchanged.
	/// </summary>
	public virtual AdvExprRef setGrItems(genrap.odl.intf.types.expr.GroupItems grItemsOrNull)
	{
		return new AdvExprRef(@ref, grItemsOrNull);
	}
	
	public override bool Equals(object obj)
	{
		return (obj is AdvExprRef) && eq((AdvExprRef)obj);
	}
	
	public virtual bool eq(AdvExprRef obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		return eqRef(this, obj) && eqGrItems(this, obj);
	}
	
	private static bool eqRef(AdvExprRef o1, AdvExprRef o2)
	{
		genrap.odl.intf.types.expr.EntityRef v1 = o1.getRef();
		genrap.odl.intf.types.expr.EntityRef v2 = o2.getRef();
		return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
	}
	
	/// <summary>
	/// Two null group items count as equal; one null and one present count as different.
	/// </summary>
	private static bool eqGrItems(AdvExprRef o1, AdvExprRef o2)
	{
		genrap.odl.intf.types.expr.GroupItems v1 = o1.tryGetGrItems();
		genrap.odl.intf.types.expr.GroupItems v2 = o2.tryGetGrItems();
		return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
	}
	
	public override string ToString()
	{
		StringBuffer buf = new StringBuffer();
		buf.append("{");
		buf.append("ref=");
		buf.append(getRef());
		buf.append(", ");
		buf.append("grItems=");
		buf.append(tryGetGrItems());
		buf.append("}");
		return buf.ToString();
	}
	
	/// <summary>
	/// Mixes both parts into TYPE_HASH. Absent group items contribute only their offset, so the
	/// hash stays defined without them. A result of 0 becomes TYPE_HASH, keeping 0 as the "not
	/// computed" marker.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int h_ = TYPE_HASH;
			h_ ^= @ref.GetHashCode() + 1227387203;
			h_ ^= grItems != null ? grItems.GetHashCode() + -2145376699 : -2145376699;
			hash = h_ != 0 ? h_ : TYPE_HASH;
		}
		return hash;
	}
	
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}}
