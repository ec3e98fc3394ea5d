/*
 * Pairs a RelRef with a RelConflictDescr in an immutable record describing a conflict on a
 * relationship. Construction goes through create, and each set* method returns a copy with one
 * field replaced. All of them reject null arguments, so both fields are non-null once an instance
 * is built. Equality compares both fields with their own eq methods, and the hash combines the two
 * field hashes once and caches the result.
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
    public class RelConflict: schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = - 2141108373;
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.odl.intf.types.expr.RelRef rel;
        private readonly genrap.odl.intf.types.misc.RelConflictDescr descr;
        /// <summary>
        /// Performs no checks itself; create, setRel and setDescr validate their arguments before
        /// calling it.
        /// </summary>
        private  RelConflict(genrap.odl.intf.types.expr.RelRef rel, genrap.odl.intf.types.misc.RelConflictDescr descr)
        {
            this.rel = rel;
            this.descr = descr;
        }
        
        public static genrap.odl.intf.types.misc.RelConflict create(genrap.odl.intf.types.expr.RelRef rel, genrap.odl.intf.types.misc.RelConflictDescr descr)
        {
            schema.runtime.err.SchemaException.ensure(rel != null);
            schema.runtime.err.SchemaException.ensure(descr != null);
            return new RelConflict(rel, descr);
        }
        
        public virtual genrap.odl.intf.types.expr.RelRef getRel()
        {
            return this.rel;
        }
        
        public virtual genrap.odl.intf.types.misc.RelConflictDescr getDescr()
        {
            return this.descr;
        }
        
        /// <summary>
        /// Leaves this instance unchanged and returns a new one that shares the current descr.
        /// </summary>
        public virtual RelConflict setRel(genrap.odl.intf.types.expr.RelRef rel)
        {
            schema.runtime.err.SchemaException.ensure(rel != null);
            return new RelConflict(rel, this.descr);
        }
        
        public virtual RelConflict setDescr(genrap.odl.intf.types.misc.RelConflictDescr descr)
        {
            schema.runtime.err.SchemaException.ensure(descr != null);
            return new RelConflict(this.rel, descr);
        }
        
        public override bool Equals(object obj)
        {
            return (obj is RelConflict && eq((RelConflict)obj));
        }
        public virtual bool eq(RelConflict obj)
        {
            return ((obj != null)
                     && (((object)this == (object)obj)
                     || (eqRel(this, obj) && eqDescr(this, obj))));
        }
        /// <summary>
        /// Null-tolerant comparison that delegates to RelRef.eq; eqDescr follows the same pattern
        /// for the descr field.
        /// </summary>
        private static bool eqRel(RelConflict o1, RelConflict o2)
        {
            genrap.odl.intf.types.expr.RelRef v1 = o1.getRel();
            genrap.odl.intf.types.expr.RelRef v2 = o2.getRel();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }
        private static bool eqDescr(RelConflict o1, RelConflict o2)
        {
            genrap.odl.intf.types.misc.RelConflictDescr v1 = o1.getDescr();
            genrap.odl.intf.types.misc.RelConflictDescr v2 = o2.getDescr();
            return (v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2));
        }
        
        /// <summary>
        /// Produces text such as "{rel=..., descr=...}", using each field's own string form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer s = new StringBuffer();
            s.append("{");
            s.append("rel=");
            s.append(getRel());
            s.append(", ");
            s.append("descr=");
            s.append(getDescr());
            s.append("}");
            return s.ToString();
        }
        
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Starts from TYPE_HASH and XORs in each field hash plus a fixed offset; rel and
                // descr are non-null here because every construction path checks them.
                int h = TYPE_HASH;
                h ^= rel.GetHashCode() + 1227387209;
                h ^= descr.GetHashCode() + - 1609817935;
                // A zero result is stored as TYPE_HASH so the zero check above keeps meaning "not
                // computed".
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
