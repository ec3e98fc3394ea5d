/*
 * Holds either a ForExpr (tag 0) or a string reference (tag 1) as one non-null Object, built only
 * through createForExpr or createRef. The as methods check the tag before casting, and match and
 * matchUnpack throw on any other tag. Equality and the cached hash combine the tag with the
 * payload in the same way ForExpr does.
 */
using schema.runtime.datatypes;
using System;
using schema.runtime;
using ocean.common;
using schema.runtime.err;
using java.math;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.datatypes;
using java.lang;
namespace genrap.odl.intf.types.expr

{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ForExprVal : ImmObject
    {
        private const int TYPE_HASH = 1832515587;
    
        private int hash;
        
        private readonly int variant;
        
        private readonly Object value;
        
        
        /// <summary>
        /// A null ForExpr or a null string is rejected here, so createRef(null) fails as well.
        /// </summary>
        private ForExprVal(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static ForExprVal createForExpr(ForExpr value)
        {
            return new ForExprVal(0, value);
        }
        
        public static ForExprVal createRef(String value)
        {
            return new ForExprVal(1, value);
        }
        
        public virtual bool isForExpr()
        {
            return variant == 0;
        }
        
        public virtual ForExpr asForExpr()
        {
            SchemaException.ensure(isForExpr());
            return ((ForExpr)value);
        }
        
        public virtual bool isRef()
        {
            return variant == 1;
        }
        
        /// <summary>
        /// Throws through SchemaException.ensure when the value holds a ForExpr rather than a
        /// reference.
        /// </summary>
        public virtual String asRef()
        {
            SchemaException.ensure(isRef());
            return ((String)value);
        }
        
        /// <summary>
        /// Dispatches only on the tag; both known branches are empty, and any other tag throws via
        /// Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isForExpr())
            {
            }
            else if (isRef())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        public virtual void matchUnpack()
        {
            if (isForExpr())
            {
                ForExpr value = asForExpr();
            }
            else if (isRef())
            {
                String value = asRef();
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Gives forExpr(...) or ref(name) around the payload text; a ref built from "x" prints as
        /// ref(x).
        /// </summary>
        public override string ToString()
        {
            if (isForExpr())
            {
                return (new StringBuffer()).append("forExpr(").append(""+(asForExpr())).append(")").ToString();
            }
            
            if (isRef())
            {
                return (new StringBuffer()).append("ref(").append(""+(asRef())).append(")").ToString();
            }
            
            throw SchemaException.err();
        }
        
        public virtual bool eq(ForExprVal obj)
        {
            if (obj == null) return false;
            
            if (this==obj) return true;
            
            // A reference and a ForExpr never compare equal because the tags differ, and the &&
            // stops before the payloads are looked at.
            return ((variant == obj.variant) && ((((value) == null) ? ((obj.value) == null) : value.Equals(obj.value))));
        }
        
        public override bool Equals(Object obj)
        {
            return (obj is ForExprVal) && eq((ForExprVal)obj);
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Tag 0 seeds 1601 and tag 1 seeds 1*(1-79)+1601 = 1523; a reference string then
                // contributes StringImpl.hashCode of its text, a ForExpr its ObjectImpl hash, and
                // a zero total falls back to TYPE_HASH.
                int result = (variant*(variant-79))+1601;
                if (value!=null) result^=(((value) is string) ? StringImpl.hashCode((string)(value)) : ObjectImpl.hashCode(value)); else result ^= TYPE_HASH;
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
