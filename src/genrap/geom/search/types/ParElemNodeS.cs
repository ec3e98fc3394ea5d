/*
 * Immutable value naming an element inside a paragraph node: an integer paragraph position plus
 * its ParNodeS parent. It is the bottom link of the chain ParElemNodeS, ParNodeS,
 * ContentElemNodeS, ContentNodeS. Equality and hashing recurse down that chain through each
 * parent's eq and GetHashCode. The set methods return fresh copies, and the hash is computed
 * lazily and cached.
 */
using System;

using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.geom.search.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParElemNodeS : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 27615425;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly int parPos;

        private readonly ParNodeS parent;

        private ParElemNodeS(int parPos, ParNodeS parent) : 
                base() {
            this.hash = 0;
            this.parPos = parPos;
            this.parent = parent;
        }

        /// <summary>
        /// Only the parent is checked, guarded as non-null; parPos is stored as given.
        /// </summary>
        public static ParElemNodeS create(int parPos, ParNodeS parent) {
            SchemaException.ensure((true));
            SchemaException.ensure(((Object)parent) != null);
            return (new genrap.geom.search.types.ParElemNodeS(parPos, parent));
        }

        public virtual int getParPos() {
            return parPos;
        }

        public virtual ParNodeS getParent() {
            return parent;
        }

        /// <summary>
        /// Returns a copy with the new position and the same parent.
        /// </summary>
        public virtual ParElemNodeS setParPos(int parPos) {
            SchemaException.ensure((true));
            return (new genrap.geom.search.types.ParElemNodeS(parPos, parent));
        }

        /// <summary>
        /// Returns a copy with the new parent and the same position.
        /// </summary>
        public virtual ParElemNodeS setParent(ParNodeS parent) {
            SchemaException.ensure(((Object)parent) != null);
            return (new genrap.geom.search.types.ParElemNodeS(parPos, parent));
        }

        public override bool Equals(Object obj) {
            return (((obj is ParElemNodeS) && this.eq(((ParElemNodeS)obj)))? 1 : 0) != 0;
        }

        /// <summary>
        /// The int positions are compared first, so a position mismatch short-circuits before the
        /// recursive parent comparison runs.
        /// </summary>
        public virtual bool eq(ParElemNodeS obj) {
            if (((Object)obj) == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return (((genrap.geom.search.types.ParElemNodeS.eqParPos(this, obj) && genrap.geom.search.types.ParElemNodeS.eqParent(this, obj))? 1 : 0) != 0);
        }

        private static bool eqParPos(ParElemNodeS o1, ParElemNodeS o2) {
            int v1 = o1.getParPos();
            int v2 = o2.getParPos();
            return ((v1 == v2? 1 : 0) != 0);
        }

        /// <summary>
        /// Both parents null counts as equal and exactly one null as unequal. Otherwise the result
        /// comes from ParNodeS.eq.
        /// </summary>
        private static bool eqParent(ParElemNodeS o1, ParElemNodeS o2) {
            ParNodeS v1 = o1.getParent();
            ParNodeS v2 = o2.getParent();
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
        /// Prints the whole parent chain, for example {parPos=3, parent={parent={parent={ptr=...},
        /// contentPos=1}}}.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = (new java.lang.StringBuffer());
            sb.append("{");
            sb.append("parPos=");
            sb.append(getParPos());
            sb.append(", ");
            sb.append("parent=");
            sb.append(getParent());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs the offset position and the offset parent hash into TYPE_HASH. The parent hash
        /// itself recurses up to the content pointer. A zero result is replaced by TYPE_HASH before
        /// caching.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int v = TYPE_HASH;
                v ^= (parPos + 1975059267);
                v ^= (parent.GetHashCode() + 1975079418);
                this.hash = (((v != 0)? v : TYPE_HASH));
            }
            return this.hash;
        }


    } //end of class ParElemNodeS
} //end of namespace genrap.geom.search.types
