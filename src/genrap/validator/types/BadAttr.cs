/*
 * Holds a faulty attribute reference made of an AttrRef, an optional EntityRef and a LinkPath. The
 * constructor is private, so new values come only from create or the set methods. Each set method
 * returns a new BadAttr with one field replaced and repeats the non-null check for attr or link.
 * eq compares the fields in turn through their own eq methods, and GetHashCode mixes the field
 * hashes once and caches the result in hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using java.lang;
using java.util;

namespace genrap.validator.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BadAttr : ImmObject {
	private const int TYPE_HASH = 1317132150 ;
	/// <summary>
	/// Cached hash, where 0 means not yet computed.
	/// </summary>
	private int hash;

	private readonly genrap.odl.intf.types.expr.AttrRef attr;
	/// <summary>
	/// The only field allowed to be null; create and setEntity accept null for it.
	/// </summary>
	private readonly genrap.odl.intf.types.expr.EntityRef entity;
	private readonly genrap.odl.intf.types.expr.LinkPath link;

	private BadAttr(genrap.odl.intf.types.expr.AttrRef attr, genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.LinkPath link) {
		hash = 0;
		this.attr = attr;
		this.entity = entity;
		this.link = link;
	}
	
	public static  genrap.validator.types.BadAttr create(genrap.odl.intf.types.expr.AttrRef attr, genrap.odl.intf.types.expr.EntityRef entityOrNull, genrap.odl.intf.types.expr.LinkPath link) /* throws SchemaException  */  {
		// create requires attr and link to be non-null. GetHashCode depends on this because it
		// calls their GetHashCode without a null check.
		SchemaException.ensure(attr != null );
		SchemaException.ensure(link != null );
	return new genrap.validator.types.BadAttr(attr, entityOrNull, link);
	}

	
	public virtual genrap.odl.intf.types.expr.AttrRef getAttr() {
	return this.attr;
	}
	
	public virtual genrap.odl.intf.types.expr.EntityRef tryGetEntity() {
	return this.entity;
	}
	
	public virtual genrap.odl.intf.types.expr.LinkPath getLink() {
	return this.link;
	}

	
	public virtual genrap.validator.types.BadAttr setAttr(genrap.odl.intf.types.expr.AttrRef attr) /* throws SchemaException  */  {
		SchemaException.ensure(attr != null );
	// Leaves the receiver as it is and copies entity and link into the new instance.
	return new genrap.validator.types.BadAttr(attr, this.entity, this.link);
	}

	public virtual genrap.validator.types.BadAttr setEntity(genrap.odl.intf.types.expr.EntityRef entityOrNull) {
	return new genrap.validator.types.BadAttr(this.attr, entityOrNull, this.link);
	}

	public virtual genrap.validator.types.BadAttr setLink(genrap.odl.intf.types.expr.LinkPath link) /* throws SchemaException  */  {
		SchemaException.ensure(link != null );
	return new genrap.validator.types.BadAttr(this.attr, this.entity, link);
	}

  public override bool Equals(object obj) {
    return obj is genrap.validator.types.BadAttr && eq((genrap.validator.types.BadAttr)obj);
  }

  
  public virtual bool eq(genrap.validator.types.BadAttr obj) {
    if (obj == null) return false;
    if (this == obj) return true;

    // Stops at the first field that differs, checking attr, then entity, then link.
    return (
      eqAttr(this, obj)
      && eqEntity(this, obj)
      && eqLink(this, obj));
	}
    
	private static bool eqAttr(BadAttr o1, BadAttr o2) {
	  genrap.odl.intf.types.expr.AttrRef fld1 = o1.getAttr();
	  genrap.odl.intf.types.expr.AttrRef fld2 = o2.getAttr();
		// Two nulls count as equal and exactly one null as unequal; otherwise AttrRef.eq decides.
		// eqEntity and eqLink follow the same rule.
		return 	  fld1==null 
		  ? fld2==null 
		  : fld2!=null && fld1.eq(fld2);
	}

	private static bool eqEntity(BadAttr o1, BadAttr o2) {
	  genrap.odl.intf.types.expr.EntityRef fld1 = o1.tryGetEntity();
	  genrap.odl.intf.types.expr.EntityRef fld2 = o2.tryGetEntity();
		return 	  fld1==null 
		  ? fld2==null 
		  : fld2!=null && fld1.eq(fld2);
	}

	private static bool eqLink(BadAttr o1, BadAttr o2) {
	  genrap.odl.intf.types.expr.LinkPath fld1 = o1.getLink();
	  genrap.odl.intf.types.expr.LinkPath fld2 = o2.getLink();
		return 	  fld1==null 
		  ? fld2==null 
		  : fld2!=null && fld1.eq(fld2);
	}
	
	
	public override System.String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		
		buf.append("{");

			buf.append("attr=");
		
		buf.append(getAttr());
		buf.append(", ");
			buf.append("entity=");
		
		buf.append(tryGetEntity());
		buf.append(", ");
			buf.append("link=");
		
		buf.append(getLink());
		
		buf.append("}");
		return buf.ToString();
	}
	
	public override int GetHashCode() {
		unchecked {
		if (hash == 0) {
			int h = TYPE_HASH;
				
			
			// Adds each field's hash to its own constant and XORs the sum into h. The unchecked
			// block makes the additions wrap on overflow instead of throwing.
			h ^= attr.GetHashCode() + -606193855 ;
			// A null entity contributes only its offset constant.
			h ^= entity != null ? entity.GetHashCode() + 1672228147 : 1672228147;
			h ^= link.GetHashCode() + -605876918 ;
			// A result of 0 becomes TYPE_HASH so that the cache never stores the "not computed"
			// marker.
			hash = h != 0 ? h :  TYPE_HASH;
		}
		return hash;
		}
	}

  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(((int)0x408005))]
	public new virtual object MemberwiseClone() {
	      // Runs ObjectImpl.clone for any CloneNotSupportedException it raises and drops its
	      // result. base.MemberwiseClone then returns a shallow copy that shares the three
	      // references and the cached hash.
	      ObjectImpl.clone(this);
	      return base.MemberwiseClone();
	}
	
}
}
