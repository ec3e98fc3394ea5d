/*
 * Immutable record of a link made of a target SelEntity, a source EntityRef and a RelLink, all
 * required, plus an optional name. create and the setters check the required parts and return new
 * instances, leaving the receiver unchanged; setUfName accepts null to clear the name. Equality
 * compares all four fields with null-safe helpers and compares the name by string value.
 * GetHashCode caches a mix of the same four fields and uses a fixed constant when the name is
 * absent.
 */
using System;
using genrap.odl.intf.types.expr;

namespace genrap.ufscomp.types
{
    //---
    // Stores detailed information about a UFN
    // that is based on two UFTLink's.
    //
    // The 'ufName' attribute is optional,
    // but - once it is set - it produces a more detailed UFN.
    // ---
    public class UFLinkData : schema.runtime.datatypes.ImmObject 
   
    {
        // === private ===
        private const int TYPE_HASH = -233188235;
        
        /// <summary>
        /// Cached hash, where 0 means not computed yet.
        /// </summary>
        private int hash;
		
        /// <summary>
        /// Private, so the checks on the three required parts in create and the setters always
        /// apply.
        /// </summary>
        private UFLinkData(SelEntity toEnt, EntityRef fromEnt, RelLink relLink, string ufName)
        {

            this.hash = 0;
			this.toEnt = toEnt;
			this.fromEnt = fromEnt;
			this.relLink = relLink;
			this.ufName = ufName;
        }
        
        public static UFLinkData create(SelEntity toEnt, EntityRef fromEnt, RelLink relLink, string ufNameOrNull)
        {
            // The three required parts are checked one by one, so the first null found raises the
            // SchemaException.
            schema.runtime.err.SchemaException.ensure(toEnt != null);
            schema.runtime.err.SchemaException.ensure(fromEnt != null);
            schema.runtime.err.SchemaException.ensure(relLink != null);
            return new UFLinkData(toEnt, fromEnt, relLink, ufNameOrNull);
        }

        public virtual SelEntity getToEnt()
        {
            return  toEnt;
        }

        public virtual EntityRef getFromEnt()
        {
            return  fromEnt;
        }

        public virtual RelLink getRelLink()
        {
            return  relLink;
        }

        public virtual string tryGetUfName()
        {
            return  ufName;
        }

        /// <summary>
        /// Returns a copy with only the target replaced; the other three fields are carried over
        /// unchanged.
        /// </summary>
        public virtual UFLinkData setToEnt(SelEntity toEnt)
        {
            schema.runtime.err.SchemaException.ensure(toEnt != null);
            return new UFLinkData(toEnt, this.fromEnt, this.relLink, this.ufName);
        }

        public virtual UFLinkData setFromEnt(EntityRef fromEnt)
        {
            schema.runtime.err.SchemaException.ensure(fromEnt != null);
            return new UFLinkData(this.toEnt, fromEnt, this.relLink, this.ufName);
        }

        public virtual UFLinkData setRelLink(RelLink relLink)
        {
            schema.runtime.err.SchemaException.ensure(relLink != null);
            return new UFLinkData(this.toEnt, this.fromEnt, relLink, this.ufName);
        }

        /// <summary>
        /// No check, because the name is optional; null clears it.
        /// </summary>
        public virtual UFLinkData setUfName(string ufNameOrNull)
        {
            return new UFLinkData(this.toEnt, this.fromEnt, this.relLink, ufNameOrNull);
        }

        public override bool Equals(object obj)
       
        {
            return ((obj is UFLinkData) && eq((UFLinkData)obj));
        }

        public virtual bool eq(UFLinkData obj)
        {
            // Returns false for null, and the same-instance check below skips comparing the
            // fields.
            if (obj == null)
                return false;
            
            if (this == obj)
                return true;
                
            // All four fields must match; the && chain stops at the first mismatch, starting with
            // the target entity.
            return eqToEnt(this, obj) && eqFromEnt(this, obj) && eqRelLink(this, obj) && eqUfName(this, obj);
        }
        
        private static bool eqToEnt(UFLinkData o1, UFLinkData o2)
        {
            SelEntity a = o1.getToEnt();
            SelEntity b = o2.getToEnt();
            // Null-safe comparison: two nulls match, a single null does not, and otherwise
            // SelEntity's eq decides.
            return (a == null) ? (b == null) : (b != null && a.eq(b));            
        }

        private static bool eqFromEnt(UFLinkData o1, UFLinkData o2)
        {
            EntityRef a = o1.getFromEnt();
            EntityRef b = o2.getFromEnt();
            return (a == null) ? (b == null) : (b != null && a.eq(b));            
        }

        private static bool eqRelLink(UFLinkData o1, UFLinkData o2)
        {
            RelLink a = o1.getRelLink();
            RelLink b = o2.getRelLink();
            return (a == null) ? (b == null) : (b != null && a.eq(b));            
        }

        private static bool eqUfName(UFLinkData o1, UFLinkData o2)
        {
            string a = o1.tryGetUfName();
            string b = o2.tryGetUfName();
            // Names are compared by string value, so two separately built but identical names
            // count as equal.
            return (a == null) ? (b == null) : (b != null && String.Empty+a == b);            
        }

        public override string ToString()
        {
            System.Text.StringBuilder res = new System.Text.StringBuilder();

            res.Append("{");

            res.Append("toEnt=");
            res.Append(getToEnt());
            res.Append(", ");

            res.Append("fromEnt=");
            res.Append(getFromEnt());
            res.Append(", ");

            res.Append("relLink=");
            res.Append(getRelLink());
            res.Append(", ");

            res.Append("ufName=");
            // When the name is null, ?? prints the text null in its place.
            res.Append(tryGetUfName() ?? "null");

            res.Append("}");

            return res.ToString();
        }

        public override int GetHashCode()
        {
            // Computed on the first call and then reused, which holds because every field is
            // readonly.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= toEnt.GetHashCode() + -1594787552;
				h ^= fromEnt.GetHashCode() + 1296941457;
				// Each required field is offset by its own constant before the XOR, so equal
				// hashes in different fields do not cancel each other out.
				h ^= relLink.GetHashCode() + -1313814301;
				// An absent name contributes the bare constant; unchecked lets the sum wrap around
				// instead of throwing in a checked context.
				h ^= (ufName == null) ? 2121766412 : unchecked(com.ms.vjsharp.lang.StringImpl.hashCode(ufName) + 2121766412);
				// A result of 0 is replaced by TYPE_HASH, so the cache is not taken for empty and
				// recomputed.
				hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        // === Auto-generated infrastructure ===

        //  PRIVATE FIELDS  //
		private readonly SelEntity toEnt = null;
		private readonly EntityRef fromEnt = null;
		private readonly RelLink relLink = null;
		private readonly string ufName;
        //  ------------------------------------  //
    }
}
