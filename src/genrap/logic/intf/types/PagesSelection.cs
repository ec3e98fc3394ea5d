/*
 * Immutable wrapper around one required Pages value. create and setPages check it with
 * SchemaException.ensure, and setPages returns a new instance instead of changing this one.
 * Equality defers to Pages.eq, and GetHashCode caches a mix of TYPE_HASH with the Pages hash.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.logic.intf.types
{
    public class PagesSelection : ImmObject
    {
        /// <summary>
        /// Unchecked; reached only after create or setPages has validated pages.
        /// </summary>
        private PagesSelection(Pages pages)
        {
            this.pages = pages;
        }

        public static PagesSelection create(Pages pages)
        {
            SchemaException.ensure(pages != null);
            return new PagesSelection(pages);
        }

        public virtual Pages getPages()
        {
            return pages;
        }

        public virtual PagesSelection setPages(Pages pages)
        {
            SchemaException.ensure(pages != null);
            return new PagesSelection(pages);
        }

        public override Boolean Equals(Object obj)
        {
            return obj is PagesSelection && eq((PagesSelection)obj);
        }

        public virtual bool eq(PagesSelection obj)
        {
            if (obj == null)
                return false;
            if ((Object)this == (Object)obj)
                return true;
            return eqPages(this, obj);
        }

        static private bool eqPages(PagesSelection o1, PagesSelection o2)
        {
            Pages _obj1 = o1.getPages();
            Pages _obj2 = o2.getPages();
            // Two nulls count as equal and one null as unequal; otherwise Pages.eq decides.
            return (_obj1 == null) ? (_obj2 == null) : (_obj2 != null && _obj1.eq(_obj2));
        }

        /** {@inheritDoc} */
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("pages=");
            sb.append((Object)getPages());
            sb.append("}");
            return sb.ToString();
        }

        private const int TYPE_HASH = -1714361784;
        private int hash = 0;
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int result = TYPE_HASH;
                // pages is dereferenced directly because it cannot be null, and the added constant
                // offsets its hash before the XOR with the seed.
                result ^= pages.GetHashCode() + -1598866316;
                // A zero mix is replaced by TYPE_HASH so the cache field is filled on the first
                // call.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /** {@inheritDoc} */
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private readonly Pages pages/*#,required*/;
    }

}
