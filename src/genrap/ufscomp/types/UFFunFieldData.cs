/*
 * Immutable pair of a function reference and an attribute reference, both required. create, setFun
 * and setField check for null and return fresh instances. A value therefore never changes after
 * construction, and its lazily computed hash stays valid. Equality compares both parts through
 * their own eq methods. The hash mixes both parts' hashes with per-field offsets.
 */
using System;
using genrap.odl.intf.types.expr;

namespace genrap.ufscomp.types
{
    // ---
    // Stores the data of visible application function and the related attribute result's field 
    // that is visible as one of extra UFNs.
    //
    // requires [
    //     fun != null
    //     field != null
    // ]
    // ---
    public class UFFunFieldData : schema.runtime.datatypes.ImmObject 

     {
        // === private ===
        private const int TYPE_HASH = 401823286;
        
        /// <summary>
        /// Cached hash, where 0 means not computed yet.
        /// </summary>
        private int hash;
		
        /// <summary>
        /// Private, so every instance is built through create or a setter, which make the non-null
        /// checks.
        /// </summary>
        private UFFunFieldData(FunctionRef fun, AttrRef field)
        {

            this.hash = 0;
			this.fun = fun;
			this.field = field;
        }
        
        public static UFFunFieldData create(FunctionRef fun, AttrRef field)
        {
            // Both checks matter for GetHashCode, which calls GetHashCode on fun and field without
            // a null test.
            schema.runtime.err.SchemaException.ensure(fun != null);
            schema.runtime.err.SchemaException.ensure(field != null);
            return new UFFunFieldData(fun, field);
        }

        public virtual FunctionRef getFun()
        {
            return  fun;
        }

        public virtual AttrRef getField()
        {
            return  field;
        }

        /// <summary>
        /// Returns a new instance with field carried over; the receiver is not modified.
        /// </summary>
        public virtual UFFunFieldData setFun(FunctionRef fun)
        {
            schema.runtime.err.SchemaException.ensure(fun != null);
            return new UFFunFieldData(fun, this.field);
        }

        public virtual UFFunFieldData setField(AttrRef field)
        {
            schema.runtime.err.SchemaException.ensure(field != null);
            return new UFFunFieldData(this.fun, field);
        }

        public override bool Equals(object obj)
       
        {
            return ((obj is UFFunFieldData) && eq((UFFunFieldData)obj));
        }

        /// <summary>
        /// Returns false for null, true for the same instance, and otherwise compares both fields.
        /// </summary>
        public virtual bool eq(UFFunFieldData obj)
        {
            if (obj == null)
                return false;
            
            if (this == obj)
                return true;
                
            return eqFun(this, obj) && eqField(this, obj);
        }
        
        private static bool eqFun(UFFunFieldData o1, UFFunFieldData o2)
        {
            FunctionRef a = o1.getFun();
            FunctionRef b = o2.getFun();
            // Null-safe comparison: two nulls match, a single null does not, and otherwise
            // FunctionRef's eq decides.
            return (a == null) ? (b == null) : (b != null && a.eq(b));            
        }

        private static bool eqField(UFFunFieldData o1, UFFunFieldData o2)
        {
            AttrRef a = o1.getField();
            AttrRef b = o2.getField();
            return (a == null) ? (b == null) : (b != null && a.eq(b));            
        }

        public override string ToString()
        {
            System.Text.StringBuilder res = new System.Text.StringBuilder();

            res.Append("{");

            res.Append("fun=");
            res.Append(getFun());
            res.Append(", ");

            res.Append("field=");
            res.Append(getField());

            res.Append("}");

            return res.ToString();
        }

        public override int GetHashCode()
        {
            // Computed once and reused, which holds because both fields are readonly.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field is offset by its own constant before the XOR, so equal hashes for fun
                // and field do not cancel each other out.
                h ^= fun.GetHashCode() + 1227376175;
				h ^= field.GetHashCode() + -1607864918;
				// A result of 0 is replaced by TYPE_HASH, so the cache counts as filled.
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
		private readonly FunctionRef fun = null;
		private readonly AttrRef field = null;
        //  ------------------------------------  //
    }
}
