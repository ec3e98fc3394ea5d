/*
 * Wraps a single bool, first, in an immutable record built by create and replaced, never changed,
 * through setFirst. Equality compares the flag, ToString renders it as "{first=...}", and the hash
 * comes from the flag alone and is cached after the first call.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.geom.layout.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LayoutingRowArg : schema.runtime.datatypes.ImmObject
    {
        private const System.Int32 TYPE_HASH = 1604583572;

        /// <summary>
        /// Zero marks the hash as not computed yet; GetHashCode stores it on the first call.
        /// </summary>
        private System.Int32 hash;
        private readonly System.Boolean first;

        private LayoutingRowArg(System.Boolean first) : base()
        {
            this.hash = 0;
            this.first = first;
        }

        public static LayoutingRowArg create(System.Boolean first)
        {
            SchemaException.ensure(true);
            return new LayoutingRowArg(first);
        }

        public virtual System.Boolean getFirst() 
        {
            return first;
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'first' field.
        //
        public virtual LayoutingRowArg setFirst(System.Boolean first) {
            SchemaException.ensure(true);
            // A new instance is made even when first matches the receiver's value, so callers get
            // equal but not identical objects.
            return new LayoutingRowArg(first);
        }
        //
        // Equality test.
        //
        public override System.Boolean Equals(System.Object obj) 
        {
            return (((obj is LayoutingRowArg) && eq((LayoutingRowArg) obj)) ? true : false);
        }
        //
        // Equality test, working also for nulls.
        //
        public virtual System.Boolean eq(LayoutingRowArg obj) 
        {
            if (obj == null)
            {
                return false;
            }
            // Identical references return before the field is read.
            if (this == obj)
            {
                return true;
            }
            else
            {
                return LayoutingRowArg.eqFirst(this, obj);
            }
        }

        private static System.Boolean eqFirst(LayoutingRowArg o1, LayoutingRowArg o2) 
        {
            System.Boolean a = o1.getFirst();
            System.Boolean b = o2.getFirst();
            return ((a == b) ? true : false);
        }
        //
        // Convert the object to a string representation.
        //
        public override System.String ToString() 
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("first="); 
            sb.append(getFirst());
            sb.append("}");
            return sb.ToString();
        }
        //
        // Hash code function.
        //
        public override System.Int32 GetHashCode() 
        {
            if (hash == 0)
            {
                System.Int32 m = TYPE_HASH;
                // With one bool field the hash takes one of only two values: TYPE_HASH XOR one of
                // these constants. The check below swaps in TYPE_HASH if the XOR gives zero.
                m ^= !first ? 1607852191 : -1607852192;
                hash = ((m != 0)?m:TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone runs first and its result is ignored. Then base.MemberwiseClone
            // returns a shallow copy that keeps the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((LayoutingRowArg) base.MemberwiseClone());
        }
    }
}
