/*
 * Immutable pair that binds a non-null string key to a non-null UFTFolderNds; UFFolderIndex uses
 * it as its entry type and reads the key through getKey. create and the two setters check for null
 * and return new instances, so the cached hash never goes stale. Equality compares the key by
 * string value and the value through its eq.
 */
using System;

namespace genrap.ufscomp.types
{
    // ---
    // requires [
    //     key != null;
    //     val != null;
    // ]
    // ---
    public class UFFolderIndexElem : schema.runtime.datatypes.ImmObject 
   
    {
        // === private ===
        private const int TYPE_HASH = 1716955106;
        
        /// <summary>
        /// Cached hash, where 0 means not computed yet.
        /// </summary>
        private int hash;
		
        /// <summary>
        /// Private, so the null checks in create and in the setters cannot be bypassed.
        /// </summary>
        private UFFolderIndexElem(string key, UFTFolderNds val)
        {

            this.hash = 0;
			this.key = key;
			this.val = val;
        }
        
        public static UFFolderIndexElem create(string key, UFTFolderNds val)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            schema.runtime.err.SchemaException.ensure(val != null);
            return new UFFolderIndexElem(key, val);
        }

        public virtual string getKey()
        {
            return  key;
        }

        public virtual UFTFolderNds getVal()
        {
            return  val;
        }

        public virtual UFFolderIndexElem setKey(string key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            // Returns a new element; an index that already holds the old element still keeps it
            // under the old key until put is called with the new one.
            return new UFFolderIndexElem(key, this.val);
        }

        public virtual UFFolderIndexElem setVal(UFTFolderNds val)
        {
            schema.runtime.err.SchemaException.ensure(val != null);
            return new UFFolderIndexElem(this.key, val);
        }

        public override bool Equals(object obj)
       
        {
            return ((obj is UFFolderIndexElem) && eq((UFFolderIndexElem)obj));
        }

        public virtual bool eq(UFFolderIndexElem obj)
        {
            if (obj == null)
                return false;
            
            if (this == obj)
                return true;
                
            // Both fields must match; the key is compared first and short-circuits.
            return eqKey(this, obj) && eqVal(this, obj);
        }
        
        private static bool eqKey(UFFolderIndexElem o1, UFFolderIndexElem o2)
        {
            string a = o1.getKey();
            string b = o2.getKey();
            // Strings are compared by value, not by reference.
            return (a == null) ? (b == null) : (b != null && String.Empty+a == b);            
        }

        private static bool eqVal(UFFolderIndexElem o1, UFFolderIndexElem o2)
        {
            UFTFolderNds a = o1.getVal();
            UFTFolderNds b = o2.getVal();
            return (a == null) ? (b == null) : (b != null && a.eq(b));            
        }

        public override string ToString()
        {
            System.Text.StringBuilder res = new System.Text.StringBuilder();

            res.Append("{");

            res.Append("key=");
            res.Append(getKey());
            res.Append(", ");

            res.Append("val=");
            res.Append(getVal());

            res.Append("}");

            return res.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // The key is hashed through the StringImpl helper and offset by a per-field
                // constant before the XOR; no null check is needed because create and setKey
                // reject null keys.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
				h ^= val.GetHashCode() + 1227390929;
				// A result of 0 is replaced by TYPE_HASH, so a zero outcome is not recomputed on
				// each call.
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
		private readonly string key;
		private readonly UFTFolderNds val;
        //  ------------------------------------  //
    }
}
