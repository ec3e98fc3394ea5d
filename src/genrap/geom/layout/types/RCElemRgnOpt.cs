/*
 * Models an optional RCElemRgn as a two-variant value. Variant 0 carries a non-null RCElemRgn;
 * variant 1 carries nothing and is served from one preallocated instance. Callers test with isRgn
 * or isInvisible before calling asRgn, which checks the variant. match, matchUnpack and ToString
 * branch on the same two tests and throw for any other variant. Equality compares variant and
 * value, and the hash comes from both and is cached after the first call.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using genrap.geom.geom_doc;

namespace genrap.geom.layout.types
{
    //
    // RCElemRgnOpt = Option[RCElemRgn]
    //
  	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RCElemRgnOpt : schema.runtime.datatypes.ImmObject
    {
        //
        // Type constant.
        //
        private const System.Int32 TYPE_HASH = -417984358;
        //
        // Constant for the hash value. For immutable types, we can use lazy initialization,
        // which is fine, because 'hash' is not visible outside.
        //
        private System.Int32 hash;
        //
        // Pre-allocated instances.
        //
        private static readonly RCElemRgnOpt CONST_INVISIBLE;
        //
        // The variant.
        //
        private readonly System.Int32 variant;
        //
        // Value.
        //
        private readonly System.Object value;
        //
        // Private constructor for the value-less variant.
        //
        private RCElemRgnOpt(System.Int32 variant) : base()
        {
            // Used only by the static constructor, which builds the value-less invisible instance
            // with it.
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        //
        // Private constructor for the variants with a value.
        //
        private RCElemRgnOpt(System.Int32 variant, System.Object value)
            : base()
        {
            this.hash = 0;
            // A variant with a value must have one, so createRgn(null) fails here.
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        //
        // Creation operations.
        //
        public static RCElemRgnOpt createRgn(genrap.geom.geom_doc.RCElemRgn value)
        {
            return new RCElemRgnOpt(0, value);
        }

        public static RCElemRgnOpt createInvisible()
        {
            // Every call returns the same CONST_INVISIBLE object. Two invisible values are
            // therefore reference-equal, and eq returns at its identity check.
            return CONST_INVISIBLE;
        }
        //
        // Tests for determining variant.
        //
        public virtual System.Boolean isRgn()
        {
            return ((!(variant != 0)) ? true : false);
        }

        public virtual genrap.geom.geom_doc.RCElemRgn asRgn()
        {
            // Calling asRgn on the invisible variant fails this check rather than returning null.
            SchemaException.ensure(this.isRgn());
            return ((genrap.geom.geom_doc.RCElemRgn) value);
        }

        public virtual System.Boolean isInvisible()
        {
            return ((variant == 1) ? true : false);
        }
        //
        // Pseudo-match, which can be used in cases when the code needs to guarantee
        // type safety, but runtime matching is not necessary.
        //
        public virtual void match()
        {
            // The empty branches do nothing; the method only raises an error for a variant other
            // than 0 or 1.
            if (this.isRgn())
            {
            }
            else if (this.isInvisible())
            {
            }
            else
            {
                throw ocean.common.Err.errM((object) this);
            }
        }
        //
        // Pseudo-match-and-unpack, similar to match.
        //
        public virtual void matchUnpack()
        {
            if (this.isRgn())
            {
                // The result is discarded; the call only runs asRgn's variant check.
                asRgn();
            }
            else if (this.isInvisible())
            {
            }
            else
            {
                throw ocean.common.Err.errM((object) this);
            }
        }
        //
        // Convert the object to a string representation.
        //
        public override System.String ToString()
        {
            if (isRgn()) {
                return (new java.lang.StringBuffer().append("rgn(").append(asRgn()).append(")")).ToString();
            }
            else if (isInvisible()) {
                return ("invisible");
            }
            else {
                throw SchemaException.err();
            }
        }

  		public virtual System.Boolean eq(RCElemRgnOpt obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Two values are equal when the variants match and the values are both null or equal
            // by Equals. For two regions this uses RCElemRgn.Equals, not eq.
            if (variant == obj.variant && 
                ((value==null)? (obj.value==null):(obj.value!=null && value.Equals(obj.value))))
            {
                return true;
            }
            else return false;
        }
        public override System.Boolean Equals(System.Object obj)
        {
            return obj is RCElemRgnOpt && this.eq((RCElemRgnOpt) obj);
        }
        //
        // Hash code function.
        //
        public override System.Int32 GetHashCode()
        {
            if (hash == 0)
            {
                // The variant is folded in first: variant 0 gives 1601, and variant 1 gives
                // 1*(1-79)+1601 = 1523.
                System.Int32 m = variant * (variant - 79) + 1601;
                if (value!=null)
                {
                    System.Object x = value;
                    // A region's hash is taken through ObjectImpl.hashCode, with a separate path
                    // for strings.
                    m ^= x is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)x) : com.ms.vjsharp.lang.ObjectImpl.hashCode(x);
                }
                else
                {
                    // The invisible variant has no value, so TYPE_HASH takes its place, making its
                    // hash 1523 XOR TYPE_HASH.
                    m ^= TYPE_HASH;
                }
                hash = ((m != 0)?m:TYPE_HASH);
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((RCElemRgnOpt) base.MemberwiseClone());
        }
        //
        // Static initializer.
        //
        static RCElemRgnOpt()
        {
            // Built once when the type is initialized; createInvisible hands it out.
            CONST_INVISIBLE = new RCElemRgnOpt(1);
        }
    }
}
