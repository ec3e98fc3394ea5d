/*
 * TableIdxChange is an immutable pair of a non-null string, srcidx, and an int, dstidx. create and
 * the set methods are the only ways to build it, and each returns a new object. Only the string is
 * checked, so dstidx accepts any int, including zero and negatives. Equality compares the string
 * by value and the int with ==, and the hash mixes both and is cached after the first call.
 */
using System;
namespace genrap.odl_sql.engine.planner.types {
    using com.ms.vjsharp.lang;

    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TableIdxChange : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -1081938753;
        
        /// <summary>
        /// Lazy hash cache, where zero means not yet computed.
        /// </summary>
        private int hash = 0;
        
        private readonly string srcidx;
        
        private readonly int dstidx;
        
        private TableIdxChange(string srcidx, int dstidx) {
            this.srcidx = srcidx;
            this.dstidx = dstidx;
        }
        
        /// <summary>
        /// Only srcidx can fail the precondition; the second ensure always passes, so every dstidx
        /// is accepted.
        /// </summary>
        public static TableIdxChange create(string srcidx, int dstidx) {
            SchemaException.ensure((srcidx != null));
            SchemaException.ensure(true);
            return new TableIdxChange(srcidx, dstidx);
        }
        
        public virtual string getSrcidx() {
            return this.srcidx;
        }
        
        public virtual int getDstidx() {
            return this.dstidx;
        }
        
        /// <summary>
        /// Builds a new instance with srcidx replaced and dstidx copied; the receiver is unchanged
        /// because its fields are readonly.
        /// </summary>
        public virtual TableIdxChange setSrcidx(string srcidx) {
            SchemaException.ensure((srcidx != null));
            return new TableIdxChange(srcidx, this.dstidx);
        }
        
        public virtual TableIdxChange setDstidx(int dstidx) {
            SchemaException.ensure(true);
            return new TableIdxChange(this.srcidx, dstidx);
        }
        
        public override bool Equals(object obj) {
            return ((obj is TableIdxChange) 
                        && this.eq(((TableIdxChange)(obj))));
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise srcidx is compared
        /// first, and dstidx only when the strings match.
        /// </summary>
        public virtual bool eq(TableIdxChange obj) {
            if ((obj == null)) {
                return false;
            }
            else {
                if ((this == obj)) {
                    return true;
                }
                else {
                    return (eqSrcidx(this, obj) && eqDstidx(this, obj));
                }
            }
        }
        
        /// <summary>
        /// An ordinal, case-sensitive string comparison in which two nulls count as equal.
        /// </summary>
        private static bool eqSrcidx(TableIdxChange o1, TableIdxChange o2) {
            string v1 = o1.getSrcidx();
            string v2 = o2.getSrcidx();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.Equals(((System.Object)(v2))));
            }
        }
        
        private static bool eqDstidx(TableIdxChange o1, TableIdxChange o2) {
            int v1 = o1.getDstidx();
            int v2 = o2.getDstidx();
            return (v1 == v2);
        }
        
        /// <summary>
        /// For example, srcidx "a" with dstidx 3 prints as {srcidx=a, dstidx=3}.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("srcidx=");
            sb.append(this.getSrcidx());
            sb.append(", ");
            sb.append("dstidx=");
            sb.append(this.getDstidx());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs the string's hash plus one constant and dstidx plus another into TYPE_HASH, and the
        /// sums wrap on overflow. A zero result is stored as TYPE_HASH so the cached value always
        /// reads as already computed.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (StringImpl.hashCode(this.srcidx) + 2076223401));
                h = (h ^ (this.dstidx + 1648216104));
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
