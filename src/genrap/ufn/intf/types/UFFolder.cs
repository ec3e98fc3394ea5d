/*
 * Describes an immutable folder made of a temporary identifier, a name, a parent entity reference
 * and an array of child attribute references. create and each setter require all four fields to be
 * non-null, and each setter returns a copy with one field replaced. eq compares the four fields in
 * order, and GetHashCode caches a hash built from the same fields, so equal folders get equal
 * hashes.
 */
using com.ms.vjsharp.lang;
using System;
using System.Text;

namespace genrap.ufn.intf.types {

    using schema.runtime.err;
    using UFFolderJ = genrap.ufn.intf.types.UFFolder;

    public class UFFolder : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Hash seed, also stored in place of a computed zero so that the cache marker 0 never
        /// persists.
        /// </summary>
        private const int TYPE_HASH = 1920606815;

        /// <summary>
        /// Filled lazily by GetHashCode, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly String tmpIdent;
        private readonly String name;
        private readonly genrap.odl.intf.types.expr.EntityRef parent;
        /// <summary>
        /// Child references, compared with AttrRefArray.eq and hashed with its GetHashCode.
        /// </summary>
        private readonly AttrRefArray children;

        private UFFolder(String tmpIdent, String name, genrap.odl.intf.types.expr.EntityRef parent, AttrRefArray children) {
            this.hash = 0;
            this.tmpIdent = tmpIdent;
            this.name = name;
            this.parent = parent;
            this.children = children;
        }

        /// <summary>
        /// Rejects any null argument through SchemaException.ensure; an empty children array is
        /// accepted because only null is checked.
        /// </summary>
        public static UFFolder create(String tmpIdent, String name, genrap.odl.intf.types.expr.EntityRef parent, AttrRefArray children) {

            SchemaException.ensure(tmpIdent != null);
            SchemaException.ensure(name != null);
            SchemaException.ensure(parent != null);
            SchemaException.ensure(children != null);

            return new UFFolder(tmpIdent, name, parent, children);
        }

        public String getTmpIdent() {
            return tmpIdent;
        }

        public String getName() {
            return name;
        }

        public genrap.odl.intf.types.expr.EntityRef getParent() {
            return parent;
        }

        public AttrRefArray getChildren() {
            return children;
        }

        public UFFolder setTmpIdent(String tmpIdent) {
            SchemaException.ensure(tmpIdent != null);

            return new UFFolder(tmpIdent, name, parent, children);
        }

        public UFFolder setName(String name) {
            SchemaException.ensure(name != null);

            return new UFFolder(tmpIdent, name, parent, children);
        }

        public UFFolder setParent(genrap.odl.intf.types.expr.EntityRef parent) {
            SchemaException.ensure(parent != null);

            return new UFFolder(tmpIdent, name, parent, children);
        }

        /// <summary>
        /// Replaces the whole children array; to add one child, build the new array first and pass
        /// it here.
        /// </summary>
        public UFFolder setChildren(AttrRefArray children) {
            SchemaException.ensure(children != null);

            return new UFFolder(tmpIdent, name, parent, children);
        }

        public override bool Equals(Object obj) {
            return obj is UFFolder && eq((UFFolder)obj);
        }

        /// <summary>
        /// Returns true for the same instance; otherwise tmpIdent, name, parent and children must
        /// all match, checked in that order.
        /// </summary>
        public bool eq(UFFolderJ obj) {
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            return EqTmpIdent(this, obj) && EqName(this, obj) && EqParent(this, obj) && EqChildren(this, obj);
        }

        private static bool EqTmpIdent(UFFolder o1, UFFolder o2) {
            String v1 = o1.getTmpIdent();
            String v2 = o2.getTmpIdent();
            return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
        }

        private static bool EqName(UFFolder o1, UFFolder o2) {
            String v1 = o1.getName();
            String v2 = o2.getName();
            return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
        }

        private static bool EqParent(UFFolder o1, UFFolder o2) {
            genrap.odl.intf.types.expr.EntityRef v1 = o1.getParent();
            genrap.odl.intf.types.expr.EntityRef v2 = o2.getParent();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Null-safe like the other field comparers, even though create keeps children non-null.
        /// </summary>
        private static bool EqChildren(UFFolder o1, UFFolder o2) {
            AttrRefArray v1 = o1.getChildren();
            AttrRefArray v2 = o2.getChildren();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Produces {tmpIdent=..., name=..., parent=..., children=...} from each part's ToString.
        /// </summary>
        public override String ToString() {
            StringBuilder sb = new StringBuilder();

            sb.Append("{");

            sb.Append("tmpIdent");
            sb.Append("=");
            sb.Append(getTmpIdent());

            sb.Append(", ");

            sb.Append("name");
            sb.Append("=");
            sb.Append(getName());

            sb.Append(", ");

            sb.Append("parent");
            sb.Append("=");
            sb.Append(getParent());

            sb.Append(", ");

            sb.Append("children");
            sb.Append("=");
            sb.Append(getChildren());

            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// Each field's hash plus a per-field constant is XORed into TYPE_HASH; the tmpIdent and
        /// name offsets are the same ones UFExpr and UFExprDialogResult use for fields of those
        /// names.
        /// </summary>
        override public int GetHashCode() {
            if (hash == 0) {
                int h0 = TYPE_HASH;
                h0 ^= StringImpl.hashCode(getTmpIdent()) + 33766505;
                h0 ^= StringImpl.hashCode(getName()) + -605825061;
                h0 ^= getParent().GetHashCode() + 1975079418;
                h0 ^= getChildren().GetHashCode() + 160142159;
                hash = h0 == 0 ? TYPE_HASH : h0;
            }

            return hash;
        }

    }
}
