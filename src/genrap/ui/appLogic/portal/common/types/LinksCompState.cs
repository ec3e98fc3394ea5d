/*
 * Stores a chosen LinkItemOption together with two flags, isSelected and isExternalSelected, as
 * one value. Instances come only from create or the three set methods. Each of these builds a
 * fresh object and leaves the receiver as it was, and every path that sets selected rejects null
 * first. eq compares the three fields, and GetHashCode computes its value once and caches it in
 * hash.
 */
using System;
using System.Text;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.logic.intf.appliers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.ui.appLogic.portal.common.types
{
    public class LinksCompState : ImmObject
    {
        const int TYPE_HASH = 1257796393;
        /// <summary>
        /// Cached hash code; 0 means it has not been computed yet, and GetHashCode relies on that.
        /// </summary>
        int hash;

        readonly LinkItemOption selected;
        readonly bool isSelected;
        readonly bool isExternalSelected;

        LinksCompState(LinkItemOption selected, bool isSelected, bool isExternalSelected): 
            base()
        {
            hash = 0;
            this.selected = selected;
            this.isSelected = isSelected;
            this.isExternalSelected = isExternalSelected;
        }

        public static LinksCompState create(LinkItemOption selected, bool isSelected, bool isExternalSelected)
        {
            // selected must be non-null because GetHashCode calls selected.GetHashCode() without a
            // null check; the two bool arguments need no check.
            SchemaException.ensure(selected != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);

            return new LinksCompState(selected, isSelected, isExternalSelected);
        }

        public virtual LinkItemOption getSelected()
        {
            return selected;
        }

        public virtual Boolean getIsSelected()
        {
            return isSelected;
        }

        public virtual Boolean getIsExternalSelected()
        {
            return isExternalSelected;
        }

        public virtual LinksCompState setSelected(LinkItemOption selected)
        {
            SchemaException.ensure(selected != null);
            return new LinksCompState(selected, isSelected, isExternalSelected);
        }
        public virtual LinksCompState setIsSelected(Boolean isSelected)
        {
            SchemaException.ensure(true);
            return new LinksCompState(selected, isSelected, isExternalSelected);
        }
        public virtual LinksCompState setIsExternalSelected(Boolean isExternalSelected)
        {
            SchemaException.ensure(true);
            return new LinksCompState(selected, isSelected, isExternalSelected);
        }

        #region Adapter Code

        // Methods for Object
        public override bool Equals(Object obj)
        { return (obj is LinksCompState && eq((LinksCompState)obj)); }


        /// <summary>
        /// Returns false for null and true at once for the same reference. Otherwise it compares
        /// selected, then isSelected, then isExternalSelected, and &amp;&amp; stops at the first
        /// mismatch.
        /// </summary>
        public virtual bool eq(LinksCompState obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            bool res = (
                (eqSelected(this, obj) &&
                    (eqIsSelected(this, obj) &&
                        eqIsExternalSelected(this, obj))));
            return res;
        }
        /// <summary>
        /// Null-safe field comparison: two nulls match, a single null does not, and otherwise
        /// LinkItemOption.eq decides.
        /// </summary>
        static bool eqSelected(LinksCompState o1, LinksCompState o2)
        {
            LinkItemOption f1 = (LinkItemOption)o1.getSelected();
            LinkItemOption f2 = (LinkItemOption)o2.getSelected();
            bool cres = (
                (f1 == null) ?
                (f2 == null) :
                (f2 != null && f1.eq(f2)));

            return cres;
        }
        static bool eqIsSelected(LinksCompState o1, LinksCompState o2)
        {
            Boolean f1 = (Boolean)o1.getIsSelected();
            Boolean f2 = (Boolean)o2.getIsSelected();
            bool cres = f1 == f2;

            return cres;
        }
        static bool eqIsExternalSelected(LinksCompState o1, LinksCompState o2)
        {
            Boolean f1 = (Boolean)o1.getIsExternalSelected();
            Boolean f2 = (Boolean)o2.getIsExternalSelected();
            bool cres = f1 == f2;

            return cres;
        }
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("selected=");
            buf.Append(getSelected());
            buf.Append(", ");
            buf.Append("isSelected=");
            buf.Append(getIsSelected() ? "true" : "false");
            buf.Append(", ");
            buf.Append("isExternalSelected=");
            buf.Append(getIsExternalSelected() ? "true" : "false"); buf.Append("}");
            return buf.ToString();
        }

        // Methods for Object
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= (selected.GetHashCode() + unchecked((int)0xEDA727EB));
                // Each flag picks one of two constants that are bitwise complements (0x9AE6BB35
                // plus 0x651944CA is 0xFFFFFFFF), so flipping isSelected inverts every bit of h.
                // The isExternalSelected pair on the next line works the same way.
                h ^= (isSelected) ? unchecked((int)0x9AE6BB35) : unchecked((int)0x651944CA);
                h ^= (isExternalSelected) ? unchecked((int)0x7A4E4E20) : unchecked((int)0x85B1B1DF);
                // If the mix comes out as 0, TYPE_HASH is stored instead, so 0 keeps meaning not
                // computed and a real value is never recomputed on later calls.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
        #endregion
    }
}
