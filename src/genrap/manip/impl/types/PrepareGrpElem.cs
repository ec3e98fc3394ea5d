/*
 * Pairs an RSContentElem with an Ident as an immutable value. create and both setters check their
 * arguments with SchemaException.ensure before the unchecked private constructor runs. Each setter
 * returns a new instance that keeps the other field. eq compares elem and then ident through their
 * own eq methods, and GetHashCode combines both fields once and caches the result.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PrepareGrpElem : ImmObject
    {
        private const int TYPE_HASH = -6387923;
        private int hash;
        private readonly RSContentElem elem;
        private readonly Ident ident;
        
        /// <summary>
        /// Makes no checks; create and the setters are its callers and check their arguments first.
        /// </summary>
        private PrepareGrpElem(RSContentElem elem,Ident ident)
        {
            this.hash = 0;
            this.elem = elem;
            this.ident = ident;
        }
        
        public static PrepareGrpElem create(RSContentElem elem,Ident ident)
        {
            SchemaException.ensure(elem!=null);
            SchemaException.ensure(ident!=null);
            return new PrepareGrpElem(elem,ident);
        }
        
        public virtual RSContentElem getElem()
        {
            return elem;
        }
        
        public virtual Ident getIdent()
        {
            return ident;
        }
        
        public virtual PrepareGrpElem setElem(RSContentElem elem)
        {
            SchemaException.ensure(elem!=null);
            // The result shares this instance's ident and starts with an empty hash cache.
            return new PrepareGrpElem(elem,this.ident);
        }
        
        public virtual PrepareGrpElem setIdent(Ident ident)
        {
            SchemaException.ensure(ident!=null);
            return new PrepareGrpElem(this.elem,ident);
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is PrepareGrpElem)&&eq((PrepareGrpElem)obj));
        }
        
        public virtual bool eq(PrepareGrpElem obj)
        {
            if (obj==null)
            {
                return false;
            }
            if (this==obj)
            {
                return true;
            }
            // Compares the element first, then the identifier; the && skips the second comparison
            // when the first fails.
            return eqElem(this,obj)&&eqIdent(this,obj);
        }
        
        private static bool eqElem(PrepareGrpElem o1,PrepareGrpElem o2)
        {
            RSContentElem v1 = o1.getElem();
            RSContentElem v2 = o2.getElem();
            // Two nulls count as equal and one null as unequal; otherwise RSContentElem.eq
            // decides.
            return v1==null?v2==null:v2!=null&&v1.eq(v2);
        }
        
        private static bool eqIdent(PrepareGrpElem o1,PrepareGrpElem o2)
        {
            Ident v1 = o1.getIdent();
            Ident v2 = o2.getIdent();
            return v1==null?v2==null:v2!=null&&v1.eq(v2);
        }
        
        public override String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("elem").append("=");
            // Output looks like {elem=..., ident=...}, with each part rendered by its own
            // ToString.
            buf.append(getElem()).append(", ");
            buf.append("ident").append("=");
            buf.append(getIdent());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode()
        {
            if (hash==0)
            {
                Int32 h = TYPE_HASH;
                
                // Each field's hash is offset by its own constant before the XOR; the calls need
                // non-null fields, which create and the setters check.
                h = h^(-606082849+elem.GetHashCode());
                
                h = h^(-1605243232+ident.GetHashCode());
                // Zero becomes TYPE_HASH because zero in the hash field marks the cache as empty.
                hash = h!=0?h:TYPE_HASH;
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
