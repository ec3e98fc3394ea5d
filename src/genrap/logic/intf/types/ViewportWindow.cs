/*
 * Describes an immutable viewport setting made of a visible page count, a first page number and a
 * go-to-caret flag. Instances come from create. Each set method returns a new copy with one field
 * replaced and the other two carried over, leaving the original untouched. Equality compares all
 * three fields one by one through private helpers. The hash XORs an offset value for each field
 * into a cached result.
 */
namespace genrap.logic.intf.types
{
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    /*
      type ViewportWindow {
        int visiblePages,
        int firstPageNo,
        lay goToCaret:bool
      }
    */
    public class ViewportWindow : ImmObject
    {
        private const int TYPE_HASH = -226756522; // = ViewportWindow.class.getName().hashCode()
        /// <summary>
        /// Cached hash, which stays 0 until GetHashCode first runs.
        /// </summary>
        private int hash;

        private /*ure*/ readonly int visiblePages;
        private /*ure*/ readonly int firstPageNo;
        private /*ure*/ readonly bool goToCaret;

        private ViewportWindow(int visiblePages, int firstPageNo, bool goToCaret)
        {
            this.hash = 0;
            this.visiblePages = visiblePages;
            this.firstPageNo = firstPageNo;
            this.goToCaret = goToCaret;
        }

        public static ViewportWindow create(int visiblePages, int firstPageNo, bool goToCaret)
        {
            SchemaException.ensure(true /*visiblePages >= 1*/);
            SchemaException.ensure(true /*firstPageNo >= 1*/);
            SchemaException.ensure(true /*test(visiblePages <= 5) implies (goToCaret == 0)*/);
            return new ViewportWindow(visiblePages, firstPageNo, goToCaret);
        }

        public virtual int getVisiblePages()
        {
            return this.visiblePages;
        }

        public virtual int getFirstPageNo()
        {
            return this.firstPageNo;
        }

        public virtual bool getGoToCaret()
        {
            return this.goToCaret;
        }

        /// <summary>
        /// Returns a new window rather than changing this one, so callers must use the returned
        /// value; firstPageNo and goToCaret are copied across.
        /// </summary>
        public virtual ViewportWindow setVisiblePages(int visiblePages)
        {
            SchemaException.ensure(true /*visiblePages >= 1*/);
            return new ViewportWindow(visiblePages, this.firstPageNo, this.goToCaret);
        }

        public virtual ViewportWindow setFirstPageNo(int firstPageNo)
        {
            SchemaException.ensure(true /*firstPageNo >= 1*/);
            return new ViewportWindow(this.visiblePages, firstPageNo, this.goToCaret);
        }

        public virtual ViewportWindow setGoToCaret(bool goToCaret)
        {
            SchemaException.ensure(true /*test(visiblePages <= 5) implies (goToCaret == 0)*/);
            return new ViewportWindow(this.visiblePages, this.firstPageNo, goToCaret);
        }

        public override bool Equals(Object obj)
        {
            return ((obj is ViewportWindow) && this.eq(((ViewportWindow)obj)));
        }

        public virtual bool eq(ViewportWindow obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // All three fields must match, and the && chain stops at the first field that differs.
            return ((eqVisiblePages(this, obj) && eqFirstPageNo(this, obj)) && eqGoToCaret(this, obj));
        }

        static private bool eqVisiblePages(ViewportWindow o1, ViewportWindow o2)
        {
            int v1 = o1.getVisiblePages();
            int v2 = o2.getVisiblePages();
            return v1 == v2;
        }

        static private bool eqFirstPageNo(ViewportWindow o1, ViewportWindow o2)
        {
            int v1 = o1.getFirstPageNo();
            int v2 = o2.getFirstPageNo();
            return v1 == v2;
        }

        static private bool eqGoToCaret(ViewportWindow o1, ViewportWindow o2)
        {
            bool v1 = o1.getGoToCaret();
            bool v2 = o2.getGoToCaret();
            return v1 == v2;
        }

        public override String ToString()
        {

            // Produces text such as {visiblePages=3, firstPageNo=1, goToCaret=false}, writing the
            // flag explicitly as true or false.
            return "{" + "visiblePages=" + getVisiblePages() + ", " + "firstPageNo=" + getFirstPageNo() + ", " + "goToCaret=" + (getGoToCaret() ? "true" : "false") + "}";
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                // Each field is offset by its own constant before the XOR. Because the offsets
                // differ, equal values in visiblePages and firstPageNo give different terms and do
                // not cancel each other to zero.
                result ^= ((this.visiblePages + 1315410882));
                result ^= ((this.firstPageNo + -1640495056));
                // The flag contributes one of two different constants, so windows that differ only
                // in goToCaret get different results before the zero check.
                result ^= ((this.goToCaret) ? -58464144 : 58464143);
                // A zero result is swapped for TYPE_HASH so that the cache, which uses 0 to mean
                // not computed, is filled after the first call.
                this.hash = ((result != 0) ? result : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
