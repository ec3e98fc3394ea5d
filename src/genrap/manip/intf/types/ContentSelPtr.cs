/*
 * Holds a selection index, a content index and an RSSel selection as one immutable value. Only the
 * selection is checked for null, in create and in setSel; both indexes accept any int. Setters
 * return new copies, equality compares the fields in order, and the hash is computed lazily and
 * cached.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.reportschema.selAndPtrs;

namespace genrap.manip.intf.types {
    /* Gettery i settery:
    selIndex:  getSelIndex  setSelIndex
    contentIndex:  getContentIndex  setContentIndex
    sel:  getSel  setSel
    
    Pomocnicze metody:
    create
    eq
    Equals
    GetHashCode
    ToString
    */

    public class ContentSelPtr: ImmObject {
        const int TYPE_HASH = 458570221;
        /// <summary>
        /// Cached hash. Zero means not yet computed; GetHashCode replaces a zero result so that it
        /// never stores zero.
        /// </summary>
        int hash;

        readonly int selIndex;

        readonly int contentIndex;

        readonly RSSel sel;

        /// <summary>
        /// Private, so the null check on sel in create and setSel is the only way to obtain an
        /// instance.
        /// </summary>
        private ContentSelPtr(int selIndex, int contentIndex, RSSel sel) {
            this.hash = 0;
            this.selIndex = selIndex;
            this.contentIndex = contentIndex;
            this.sel = sel;
        }

        /// <summary>
        /// Negative or out-of-range indexes pass; only a null sel fails here.
        /// </summary>
        public static ContentSelPtr create(int selIndex, int contentIndex, RSSel sel) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(sel != null);
            return new ContentSelPtr(selIndex, contentIndex, sel);
        }

        public virtual int getSelIndex() {
            return this.selIndex;
        }

        public virtual int getContentIndex() {
            return this.contentIndex;
        }

        /// <summary>
        /// Pozycja/selekcja odwolan z wyborami wywolania
        /// </summary>
        public virtual RSSel getSel() {
            return this.sel;
        }

        /// <summary>
        /// Returns a copy with the new selection index; the original stays as it was.
        /// </summary>
        public virtual ContentSelPtr setSelIndex(int selIndex) {
            SchemaException.ensure(true);
            return new ContentSelPtr(selIndex, this.contentIndex, this.sel);
        }

        public virtual ContentSelPtr setContentIndex(int contentIndex) {
            SchemaException.ensure(true);
            return new ContentSelPtr(this.selIndex, contentIndex, this.sel);
        }

        /// <summary>
        /// Keeps the rule that sel is never null across copies.
        /// </summary>
        public virtual ContentSelPtr setSel(RSSel sel) {
            SchemaException.ensure(sel != null);
            return new ContentSelPtr(this.selIndex, this.contentIndex, sel);
        }

        public override bool Equals(Object obj) {
            // Non-ContentSelPtr arguments, including null, give false.
            return obj is ContentSelPtr? this.eq((ContentSelPtr)obj): false;
        }

        public virtual bool eq(ContentSelPtr obj) {
            if (obj == null) {
                return false;
            }
            else if (this == obj) {
                return true;
            }
            else {
                // The two int comparisons run first, so RSSel.eq is called only when both indexes
                // already match.
                return ContentSelPtr.eqSelIndex(this, obj) && ContentSelPtr.eqContentIndex(this, obj) && ContentSelPtr.eqSel(this, obj);
            }
        }

        static bool eqSelIndex(ContentSelPtr o1, ContentSelPtr o2) {
            int v1 = o1.getSelIndex();
            int v2 = o2.getSelIndex();
            return v1 == v2;
        }

        static bool eqContentIndex(ContentSelPtr o1, ContentSelPtr o2) {
            int v1 = o1.getContentIndex();
            int v2 = o2.getContentIndex();
            return v1 == v2;
        }

        static bool eqSel(ContentSelPtr o1, ContentSelPtr o2) {
            RSSel v1 = o1.getSel();
            RSSel v2 = o2.getSel();
            bool result;
            // Null on both sides counts as equal; null on one side counts as unequal; otherwise
            // RSSel.eq decides.
            if (v1 == null) {
                result = v2 == null;
            }
            else {
                result = v2 != null && v1.eq(v2) != false;
            }
            return result;
        }

        public override String ToString() {
            StringBuilder res = new StringBuilder();
            res.Append("{");
            res.Append( "selIndex=");
                // The int cast picks StringBuilder's numeric Append, giving text such as
                // {selIndex=0, contentIndex=2, sel=...}.
                res.Append((int)this.getSelIndex());
                res.Append(", ");
            res.Append( "contentIndex=");
                res.Append((int)this.getContentIndex());
                res.Append(", ");
            res.Append( "sel=");
                res.Append((object)this.getSel());
            res.Append("}");
            return res.ToString();
        }


        
        // generic
        public override int GetHashCode() {
            // Computed on first use and reused afterwards; the fields are readonly, so the value
            // cannot go stale.
            if (this.hash == 0) {
                
                int res = TYPE_HASH;

                res ^= this.selIndex + -333358616;

                res ^= this.contentIndex + -1916668631;

                // sel is guaranteed non-null by create and setSel, so this call has no null guard.
                res ^= this.sel.GetHashCode() + 1227388170;

                
                // A zero result is swapped for TYPE_HASH so that the lazy check above still works.
                this.hash = res != 0? res: TYPE_HASH;
            }
            return this.hash;
        }

    }
}
