/*
 * Immutable value naming one element of a content node: the owning ContentNodeS plus an integer
 * position within it. Instances come from create or from the set methods, and each of these
 * returns a new object rather than altering the receiver. Equality and hashing are structural.
 * Both look at the parent, through ContentNodeS.eq and GetHashCode, and at the position. The hash
 * is computed lazily and kept in the only mutable field.
 */
using System;

using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.geom.search.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ContentElemNodeS : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 996384745;

        /// <summary>
        /// Cached hash. A value of 0 means it has not been computed yet.
        /// </summary>
        private int hash;

        private readonly ContentNodeS parent;

        private readonly int contentPos;

        private ContentElemNodeS(ContentNodeS parent, int contentPos) : 
                base() {
            this.hash = 0;
            this.parent = parent;
            this.contentPos = contentPos;
        }

        /// <summary>
        /// The parent is guarded as non-null through SchemaException.ensure. The position is not
        /// range-checked, so any int, including a negative one, is stored as given.
        /// </summary>
        public static ContentElemNodeS create(ContentNodeS parent, int contentPos) {
            SchemaException.ensure(((Object)parent) != null);
            SchemaException.ensure((true));
            return (new genrap.geom.search.types.ContentElemNodeS(parent, contentPos));
        }

        public virtual ContentNodeS getParent() {
            return parent;
        }

        public virtual int getContentPos() {
            return contentPos;
        }

        /// <summary>
        /// Returns a copy with the new parent and the same position. The receiver is unchanged,
        /// since both fields are readonly.
        /// </summary>
        public virtual ContentElemNodeS setParent(ContentNodeS parent) {
            SchemaException.ensure(((Object)parent) != null);
            return (new genrap.geom.search.types.ContentElemNodeS(parent, contentPos));
        }

        /// <summary>
        /// Returns a copy with the new position and the same parent.
        /// </summary>
        public virtual ContentElemNodeS setContentPos(int contentPos) {
            SchemaException.ensure((true));
            return (new genrap.geom.search.types.ContentElemNodeS(parent, contentPos));
        }

        public override bool Equals(Object obj) {
            return (((obj is ContentElemNodeS) && this.eq(((ContentElemNodeS)obj)))? 1 : 0) != 0;
        }

        /// <summary>
        /// The reference check lets identical objects skip the recursive parent comparison.
        /// Otherwise both the parent and the position must match.
        /// </summary>
        public virtual bool eq(ContentElemNodeS obj) {
            if (((Object)obj) == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return (((genrap.geom.search.types.ContentElemNodeS.eqParent(this, obj) && genrap.geom.search.types.ContentElemNodeS.eqContentPos(this, obj))? 1 : 0) != 0);
        }

        /// <summary>
        /// Two null parents count as equal and a single null parent as unequal. Otherwise the
        /// result comes from ContentNodeS.eq.
        /// </summary>
        private static bool eqParent(ContentElemNodeS o1, ContentElemNodeS o2) {
            ContentNodeS v1 = o1.getParent();
            ContentNodeS v2 = o2.getParent();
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

        private static bool eqContentPos(ContentElemNodeS o1, ContentElemNodeS o2) {
            int v1 = o1.getContentPos();
            int v2 = o2.getContentPos();
            return ((v1 == v2? 1 : 0) != 0);
        }

        /// <summary>
        /// Nests the parent's own text, for example {parent={ptr=...}, contentPos=2}.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = (new java.lang.StringBuffer());
            sb.append("{");
            sb.append("parent=");
            sb.append(getParent());
            sb.append(", ");
            sb.append("contentPos=");
            sb.append(getContentPos());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// The parent's hash and the position are each offset by their own constant and XORed into
        /// TYPE_HASH. This calls parent.GetHashCode, which relies on the non-null parent guarded in
        /// create and setParent. If the XOR result is 0, TYPE_HASH is stored instead, so the cache
        /// never holds the not-computed marker.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int v = TYPE_HASH;
                v ^= (parent.GetHashCode() + 1975079418);
                v ^= (contentPos + -1829918613);
                this.hash = (((v != 0)? v : TYPE_HASH));
            }
            return this.hash;
        }


    } //end of class ContentElemNodeS
} //end of namespace genrap.geom.search.types
