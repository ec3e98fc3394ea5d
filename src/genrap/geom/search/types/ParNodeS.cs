/*
 * Immutable paragraph node identified only by the ContentElemNodeS it belongs to. Two ParNodeS are
 * equal exactly when their parents are equal by ContentElemNodeS.eq. It holds no other data, so
 * its hash is the parent's hash plus an offset, XORed with TYPE_HASH and cached after first use.
 */
using System;

using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.geom.search.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParNodeS : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1218581136;

        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly ContentElemNodeS parent;

        private ParNodeS(ContentElemNodeS parent) : 
                base() {
            this.hash = 0;
            this.parent = parent;
        }

        /// <summary>
        /// The parent is guarded as non-null. GetHashCode calls parent.GetHashCode and relies on
        /// this.
        /// </summary>
        public static ParNodeS create(ContentElemNodeS parent) {
            SchemaException.ensure(((Object)parent) != null);
            return (new genrap.geom.search.types.ParNodeS(parent));
        }

        public virtual ContentElemNodeS getParent() {
            return parent;
        }

        /// <summary>
        /// Returns a new node with the given parent; the receiver is unchanged.
        /// </summary>
        public virtual ParNodeS setParent(ContentElemNodeS parent) {
            SchemaException.ensure(((Object)parent) != null);
            return (new genrap.geom.search.types.ParNodeS(parent));
        }

        public override bool Equals(Object obj) {
            return (((obj is ParNodeS) && this.eq(((ParNodeS)obj)))? 1 : 0) != 0;
        }

        /// <summary>
        /// Identical references short-circuit. Otherwise the only comparison is the parent's.
        /// </summary>
        public virtual bool eq(ParNodeS obj) {
            if (((Object)obj) == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return (((genrap.geom.search.types.ParNodeS.eqParent(this, obj))? 1 : 0) != 0);
        }

        /// <summary>
        /// Both parents null counts as equal and exactly one null as unequal. Otherwise the result
        /// comes from ContentElemNodeS.eq.
        /// </summary>
        private static bool eqParent(ParNodeS o1, ParNodeS o2) {
            ContentElemNodeS v1 = o1.getParent();
            ContentElemNodeS v2 = o2.getParent();
            if (((Object)v1) == null) {
                if (((Object)v2) != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else if (((Object)v2) == null || !v1.eq(v2)) {
                return false;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// Produces text such as {parent={parent={ptr=...}, contentPos=1}}.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = (new java.lang.StringBuffer());
            sb.append("{");
            sb.append("parent=");
            sb.append(getParent());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// If the XOR gives 0, TYPE_HASH is stored instead so the cache is not read as unset.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int v = TYPE_HASH;
                v ^= (parent.GetHashCode() + 1975079418);
                this.hash = (((v != 0)? v : TYPE_HASH));
            }
            return this.hash;
        }


    } //end of class ParNodeS
} //end of namespace genrap.geom.search.types
