/*
 * Describes why a query specification was rejected, as a tagged value with three cases. "Names not
 * unique" and "wrong characters in an identifier" each carry a String, and "unsupported datatype"
 * carries a TypeLoc. Every case has a payload, so the single private constructor requires a
 * non-null value and there are no shared singletons. Callers check a case with its is* method
 * before reading it through the matching as* accessor, which otherwise fails via
 * SchemaException.ensure. Equality compares both variant and payload, and the hash is computed on
 * first use and then cached, since nothing changes afterwards.
 */
namespace genrap.odl.intf.types.misc { 
/*
* Using JavaThrownExceptions
*/
using System;

using SchemaException = schema.runtime.err.SchemaException;
using Err = ocean.common.Err;
using StringBuffer = java.lang.StringBuffer;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using VerifierFix = com.ms.vjsharp.lang.VerifierFix;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class QuerySpecErr: schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = - 400712222;
        /// <summary>
        /// Zero marks the hash as not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// 0 is namesNotUnique, 1 wrongCharsInIdent and 2 unsupportedDatatype, as set by the
        /// factories.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        private  QuerySpecErr(int variant, Object value)
        {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static QuerySpecErr createNamesNotUnique(String value)
        {
            return new QuerySpecErr(0, value);
        }
        public static QuerySpecErr createWrongCharsInIdent(String value)
        {
            return new QuerySpecErr(1, value);
        }
        public static QuerySpecErr createUnsupportedDatatype(genrap.odl.intf.types.misc.TypeLoc value)
        {
            return new QuerySpecErr(2, value);
        }
        
        /// <summary>
        /// Convenience form that packs a column name and a datatype into a TypeLoc before building
        /// the unsupported-datatype case.
        /// </summary>
        public static QuerySpecErr mkUnsupportedDatatype(String column, String datatype)
        {
            return genrap.odl.intf.types.misc.QuerySpecErr.createUnsupportedDatatype(genrap.odl.intf.types.misc.TypeLoc.create(column, datatype));
        }
        
        public virtual bool isNamesNotUnique()
        {
            return ((variant == 0)?1:0) != 0;
        }
        public virtual String asNamesNotUnique()
        {
            schema.runtime.err.SchemaException.ensure(isNamesNotUnique());
            return ((String)value);
        }
        public virtual bool isWrongCharsInIdent()
        {
            return ((variant == 1)?1:0) != 0;
        }
        public virtual String asWrongCharsInIdent()
        {
            schema.runtime.err.SchemaException.ensure(isWrongCharsInIdent());
            return ((String)value);
        }
        public virtual bool isUnsupportedDatatype()
        {
            return ((variant == 2)?1:0) != 0;
        }
        public virtual genrap.odl.intf.types.misc.TypeLoc asUnsupportedDatatype()
        {
            schema.runtime.err.SchemaException.ensure(isUnsupportedDatatype());
            return ((genrap.odl.intf.types.misc.TypeLoc)value);
        }
        /// <summary>
        /// Passes for any of the three known variants and throws through Err.errM otherwise; the
        /// shown factories cannot produce any other variant.
        /// </summary>
        public virtual void match()
        {
            if (((isNamesNotUnique())
                    || (isWrongCharsInIdent())
                    || (isUnsupportedDatatype())))
            {}
            else
            {
                
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Calls the accessor of the current case so its ensure and cast run; the value is not
        /// kept.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNamesNotUnique())
                this.asNamesNotUnique();
            else if (isWrongCharsInIdent())
                this.asWrongCharsInIdent();
            else if (isUnsupportedDatatype())
                this.asUnsupportedDatatype();
            else
                
                throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// The payload is embedded through string concatenation, e.g. a namesNotUnique case holding
        /// "id" yields "namesNotUnique(id)".
        /// </summary>
        public override String ToString()
        {
            if (isNamesNotUnique())
                return "namesNotUnique(" + this.asNamesNotUnique() + ")";
            else if (isWrongCharsInIdent())
                return "wrongCharsInIdent(" + this.asWrongCharsInIdent() + ")";
            else if (isUnsupportedDatatype())
                return "unsupportedDatatype(" + this.asUnsupportedDatatype() + ")";
            else
                throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Equal when it is the same instance, or when the variants match and the payloads are
        /// equal by their Equals.
        /// </summary>
        public virtual bool eq(QuerySpecErr obj)
        {
            return ((obj != null)
                     && ((((object)this) == ((object)obj))
                     || (Equals(variant, obj.variant)
                     && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value))))));
        }
        public override bool Equals(object obj)
        {
            return ((obj is QuerySpecErr) && eq(((QuerySpecErr)obj)));
        }
        public override int GetHashCode()
        {
            { if (this.hash == 0) {
                        // For variant 1 the seed is 1 * (1 - 79) + 1601 = 1523, and the payload
                        // hash is then mixed in with XOR.
                        int h = this.variant * (this.variant - 79) + 1601;
                        if (this.value != null) {
                            Object v = this.value;
                            h ^= (((v is String))?com.ms.vjsharp.lang.StringImpl.hashCode(((String)v)):com.ms.vjsharp.lang.ObjectImpl.hashCode(v));
                        }
                        else
                            h ^= TYPE_HASH;
                        // Zero is swapped for TYPE_HASH so a cached value is never mistaken for
                        // "not computed".
                        this.hash = ((h != 0)?h:TYPE_HASH); }
                return this.hash; }  }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
