/*
 * Holds an immutable pair of a name and an expression text, both required to be non-null. Changes
 * go through setName and setExprText, which return new instances. Equality compares both strings
 * by value, and the hash is computed once and cached.
 */
using com.ms.vjsharp.lang;
using System;
using System.Text;

namespace genrap.ufn.intf.types {

    using schema.runtime.err;
    using UFExprDialogResultJ = genrap.ufn.intf.types.UFExprDialogResult;

    public class UFExprDialogResult : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = 1679126219;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly String name;
        private readonly String exprText;

        private UFExprDialogResult(String name, String exprText) {
            this.hash = 0;
            this.name = name;
            this.exprText = exprText;
        }

        /// <summary>
        /// Both strings must be non-null; an empty string passes the check because only null is
        /// tested.
        /// </summary>
        public static UFExprDialogResult create(String name, String exprText) {

            SchemaException.ensure(name != null);
            SchemaException.ensure(exprText != null);

            return new UFExprDialogResult(name, exprText);
        }

        public String getName() {
            return name;
        }

        public String getExprText() {
            return exprText;
        }

        /// <summary>
        /// Returns a new result with the name replaced; the receiver is unchanged.
        /// </summary>
        public UFExprDialogResult setName(String name) {
            SchemaException.ensure(name != null);

            return new UFExprDialogResult(name, exprText);
        }

        public UFExprDialogResult setExprText(String exprText) {
            SchemaException.ensure(exprText != null);

            return new UFExprDialogResult(name, exprText);
        }

        public override bool Equals(Object obj) {
            return obj is UFExprDialogResult && eq((UFExprDialogResult)obj);
        }

        /// <summary>
        /// The same instance is equal; otherwise name and exprText must both match by
        /// String.Equals, which is case-sensitive.
        /// </summary>
        public bool eq(UFExprDialogResultJ obj) {
            if (obj == null) {
                return false;
            }

            if (this == obj) {
                return true;
            }

            return EqName(this, obj) && EqExprText(this, obj);
        }

        private static bool EqName(UFExprDialogResult o1, UFExprDialogResult o2) {
            String v1 = o1.getName();
            String v2 = o2.getName();
            return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
        }

        private static bool EqExprText(UFExprDialogResult o1, UFExprDialogResult o2) {
            String v1 = o1.getExprText();
            String v2 = o2.getExprText();
            return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
        }

        /// <summary>
        /// Renders as {name=..., exprText=...} using the raw strings.
        /// </summary>
        public override String ToString() {
            StringBuilder sb = new StringBuilder();

            sb.Append("{");

            sb.Append("name");
            sb.Append("=");
            sb.Append(getName());

            sb.Append(", ");

            sb.Append("exprText");
            sb.Append("=");
            sb.Append(getExprText());

            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// XORs each string hash, offset by a field-specific constant, into TYPE_HASH; a zero
        /// result is replaced by TYPE_HASH so the zero test above still means not computed.
        /// </summary>
        override public int GetHashCode() {
            if (hash == 0) {
                int h0 = TYPE_HASH;
                h0 ^= StringImpl.hashCode(getName()) + -605825061;
                h0 ^= StringImpl.hashCode(getExprText()) + 871409170;
                hash = h0 == 0 ? TYPE_HASH : h0;
            }

            return hash;
        }

    }
}
