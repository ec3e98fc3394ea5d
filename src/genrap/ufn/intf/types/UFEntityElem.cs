/*
 * Represents one element of a four-way union, storing a variant tag and a non-null payload. The
 * static factories fix the tag: 0 and 1 both carry an EntityAttrRef and differ only in the tag, 2
 * carries a UFRelLinkWithDirection and 3 a UserDefRelWithExcludeDirection. mkLink and mkUserdefRel
 * build the payload before calling a factory. Callers test the tag with an is method and then read
 * the payload with the matching as method, which raises a SchemaException on a wrong tag.
 */
using System;

using ocean.common;

using schema.runtime.err;

using schema.runtime.datatypes;

using schema.runtime.@internal.datatypes;

using genrap.odl.intf.types.expr;

using genrap.odl.intf.types.erschema;


using schema.runtime;

namespace genrap.ufn.intf.types  {
	public class UFEntityElem:ImmObject {
		
		const int TYPE_HASH = 1659559811;
		
		int hash;
		
		/// <summary>
		/// Set by the factory; the constructor is private and the factories produce only 0 to 3.
		/// Every is, as, match and ToString branch keys off this value.
		/// </summary>
		readonly int variant;
		readonly Object value;
		
		UFEntityElem(int variant, Object value) {
			this.hash=0;
			SchemaException.ensure(value != null);
			this.variant=variant;
			this.value=value;
		}

		public static UFEntityElem createAttr(EntityAttrRef value) {
			return new UFEntityElem(0, value);
		}


		public static UFEntityElem createUfExpr(EntityAttrRef value) {
			return new UFEntityElem(1, value);
		}


		public static UFEntityElem createLink(UFRelLinkWithDirection value) {
			return new UFEntityElem(2, value);
		}


		public static UFEntityElem createUserdefRel(UserDefRelWithExcludeDirection value) {
			return new UFEntityElem(3, value);
		}

		
		public static UFEntityElem mkLink(RelRef relRef, EntityRef start, EntityRef target, ExcludeDirection excludeDirection) {
			return createLink(UFRelLinkWithDirection.create(relRef, start, target, excludeDirection));
		}

		public static UFEntityElem mkUserdefRel(String ident, ExcludeDirection excludeDirection) {
			return createUserdefRel(UserDefRelWithExcludeDirection.create(ident, excludeDirection));
		}
		
		public virtual bool isAttr() { 
			return variant == 0; 
		}

		/// <summary>
		/// The tag is checked before the cast, so calling asAttr on an ufExpr element fails even
		/// though its payload has the same type.
		/// </summary>
		public virtual EntityAttrRef asAttr() {
			SchemaException.ensure(isAttr());
			return (EntityAttrRef)value; 
		}

		public virtual bool isUfExpr() { 
			return variant == 1; 
		}

		public virtual EntityAttrRef asUfExpr() {
			SchemaException.ensure(isUfExpr());
			return (EntityAttrRef)value; 
		}

		public virtual bool isLink() { 
			return variant == 2; 
		}

		public virtual UFRelLinkWithDirection asLink() {
			SchemaException.ensure(isLink());
			return (UFRelLinkWithDirection)value; 
		}

		public virtual bool isUserdefRel() { 
			return variant == 3; 
		}

		public virtual UserDefRelWithExcludeDirection asUserdefRel() {
			SchemaException.ensure(isUserdefRel());
			return (UserDefRelWithExcludeDirection)value; 
		}

		/// <summary>
		/// Returns for any of the four tags and throws Err.errM(this) otherwise.
		/// </summary>
		public virtual void match() {
			if (isAttr()) return;
if (isUfExpr()) return;
if (isLink()) return;
if (isUserdefRel()) return;

			 throw Err.errM(this); 
		}

		/// <summary>
		/// Calls the accessor for the current tag, so a payload whose type does not fit its tag
		/// shows up as a cast failure here.
		/// </summary>
		public virtual void matchUnpack() {
			if (isAttr()) { EntityAttrRef _; _ = asAttr();}
else if (isUfExpr()) { EntityAttrRef _; _ = asUfExpr();}
else if (isLink()) { UFRelLinkWithDirection _; _ = asLink();}
else if (isUserdefRel()) { UserDefRelWithExcludeDirection _; _ = asUserdefRel();}

			 else throw Err.errM(this); 
		}

		public override String ToString() {
			if (isAttr()) return "attr(" + asAttr() + ")" ;
			if (isUfExpr()) return "ufExpr(" + asUfExpr() + ")" ;
			if (isLink()) return "link(" + asLink() + ")" ;
			if (isUserdefRel()) return "userdefRel(" + asUserdefRel() + ")" ;
			else throw SchemaException.err();
		}
		
		// #region equality functions
		
		public virtual bool eq(UFEntityElem obj) {
			if (obj == null) return false;
			if ((Object)this == (Object)obj) return true;
			// The tag is compared first because variants 0 and 1 can hold the same EntityAttrRef
			// and must still be unequal.
			return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}
		
		// #endregion
		
		public override bool Equals(Object obj) {
			return (obj is UFEntityElem) && this.eq((UFEntityElem)obj);
		}
		
		public override int GetHashCode() {
			if (hash == 0) {
				var h = 0;
				
				// Spreads the tags apart before the payload hash is mixed in: tag 0 gives 1601, 1
				// gives 1523, 2 gives 1447 and 3 gives 1373.
				h = variant*(variant-79)+1601;
				if (value!=null) { var x = h; Object valuex = value; h = x ^ (valuex is String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)valuex) : com.ms.vjsharp.lang.ObjectImpl.hashCode(valuex)); }
				else { h = h ^ TYPE_HASH; }
				
				hash = h == 0 ? TYPE_HASH : h;
			}
			
			return hash;
		}
		


		public virtual Object MemberwiseClone() /* throws CloneNotSupportedException */ {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
	}
}
