/*
 * Holds a faulty entity reference made of an optional EntityRef and a required LinkPath. create
 * and setLink reject a null link with SchemaException, while setEntity accepts null. Each set
 * method returns a new BadEntity, because both fields are readonly. eq compares entity and then
 * link with null-aware checks, and GetHashCode caches a mixed value in hash.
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
public class BadEntity : ImmObject {
	private const int TYPE_HASH = -1142385624 ;
	/// <summary>
	/// Cached hash; 0 marks it as not yet computed.
	/// </summary>
	private int hash;

	/// <summary>
	/// May be null, which is why the getter is named tryGetEntity.
	/// </summary>
	private readonly genrap.odl.intf.types.expr.EntityRef entity;
	private readonly genrap.odl.intf.types.expr.LinkPath link;

	private BadEntity(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.LinkPath link) {
		hash = 0;
		this.entity = entity;
		this.link = link;
	}
	
	public static  genrap.validator.types.BadEntity create(genrap.odl.intf.types.expr.EntityRef entityOrNull, genrap.odl.intf.types.expr.LinkPath link) /* throws SchemaException  */  {
		// The link must be non-null; GetHashCode calls link.GetHashCode without a check.
		SchemaException.ensure(link != null );
	return new genrap.validator.types.BadEntity(entityOrNull, link);
	}

	
	public virtual genrap.odl.intf.types.expr.EntityRef tryGetEntity() {
	return this.entity;
	}
	
	public virtual genrap.odl.intf.types.expr.LinkPath getLink() {
	return this.link;
	}

	
	public virtual genrap.validator.types.BadEntity setEntity(genrap.odl.intf.types.expr.EntityRef entityOrNull) {
	return new genrap.validator.types.BadEntity(entityOrNull, this.link);
	}

	public virtual genrap.validator.types.BadEntity setLink(genrap.odl.intf.types.expr.LinkPath link) /* throws SchemaException  */  {
		SchemaException.ensure(link != null );
	return new genrap.validator.types.BadEntity(this.entity, link);
	}

  public override bool Equals(object obj) {
    return obj is genrap.validator.types.BadEntity && eq((genrap.validator.types.BadEntity)obj);
  }

  
  public virtual bool eq(genrap.validator.types.BadEntity obj) {
    if (obj == null) return false;
    if (this == obj) return true;

    // Stops at the first field that differs: entity first, then link.
    return (
      eqEntity(this, obj)
      && eqLink(this, obj));
	}
    
	private static bool eqEntity(BadEntity o1, BadEntity o2) {
	  genrap.odl.intf.types.expr.EntityRef fld1 = o1.tryGetEntity();
	  genrap.odl.intf.types.expr.EntityRef fld2 = o2.tryGetEntity();
		// Two nulls count as equal and exactly one null as unequal; otherwise EntityRef.eq
		// decides. eqLink applies the same rule to the link.
		return 	  fld1==null 
		  ? fld2==null 
		  : fld2!=null && fld1.eq(fld2);
	}

	private static bool eqLink(BadEntity o1, BadEntity o2) {
	  genrap.odl.intf.types.expr.LinkPath fld1 = o1.getLink();
	  genrap.odl.intf.types.expr.LinkPath fld2 = o2.getLink();
		return 	  fld1==null 
		  ? fld2==null 
		  : fld2!=null && fld1.eq(fld2);
	}
	
	
	public override System.String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		
		buf.append("{");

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
				
			
			// Inside unchecked, additions wrap on overflow. A null entity contributes only its
			// offset constant, and the link hash gets a different constant.
			h ^= entity != null ? entity.GetHashCode() + 1672228147 : 1672228147;
			h ^= link.GetHashCode() + -605876918 ;
			// Replaces 0 with TYPE_HASH so that the cached value is never taken for "not
			// computed".
			hash = h != 0 ? h :  TYPE_HASH;
		}
		return hash;
		}
	}

  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(((int)0x408005))]
	public new virtual object MemberwiseClone() {
	      // ObjectImpl.clone runs only for any exception it raises, and its result is ignored. The
	      // returned shallow copy shares entity, link and the cached hash.
	      ObjectImpl.clone(this);
	      return base.MemberwiseClone();
	}
	
}
}
