/*
 * Pairs an LPage with an LBreak in one immutable record. Both parts are required: create, setPage
 * and setNextBreak check for null. Each set method returns a new record that keeps the other part
 * unchanged. eq compares the page and then the break through their own eq methods. GetHashCode
 * mixes both parts' hashes and caches the result in the only mutable field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using genrap.geom.intf.types;

namespace genrap.geom.layout.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PageAndBreak : schema.runtime.datatypes.ImmObject
    {
        private const System.Int32 TYPE_HASH = 1682807095;

        /// <summary>
        /// Stays 0 until the first GetHashCode call. A computed 0 is replaced with TYPE_HASH so it
        /// is cached like any other value.
        /// </summary>
        private System.Int32 hash;
        private readonly genrap.geom.intf.types.LPage page;
        private readonly genrap.geom.intf.types.LBreak nextBreak;

        private PageAndBreak(genrap.geom.intf.types.LPage page, genrap.geom.intf.types.LBreak nextBreak) : base()
        {
            this.hash = 0;
            this.page = page;
            this.nextBreak = nextBreak;
        }

        public static PageAndBreak create(genrap.geom.intf.types.LPage page, genrap.geom.intf.types.LBreak nextBreak)
        {
            // Both checks run before construction, so every record from create has a page and a
            // break.
            SchemaException.ensure(!(page == null));
            SchemaException.ensure(!(nextBreak == null));
            return new PageAndBreak(page, nextBreak);
        }

        public virtual genrap.geom.intf.types.LPage getPage() 
        {
            return page;
        }
        public virtual genrap.geom.intf.types.LBreak getNextBreak() 
        {
            return nextBreak;
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'page' field.
        //
        public virtual PageAndBreak setPage(genrap.geom.intf.types.LPage page) {
            SchemaException.ensure(!(page == null));
            // The replacement page is checked and combined with the receiver's nextBreak; the
            // receiver stays as it was.
            return new PageAndBreak(page, nextBreak);
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'nextBreak' field.
        //
        public virtual PageAndBreak setNextBreak(genrap.geom.intf.types.LBreak nextBreak) {
            SchemaException.ensure(!(nextBreak == null));
            return new PageAndBreak(page, nextBreak);
        }
        //
        // Equality test.
        //
        public override System.Boolean Equals(System.Object obj) 
        {
            return (((obj is PageAndBreak) && eq((PageAndBreak) obj)) ? true : false);
        }
        //
        // Equality test, working also for nulls.
        //
        public virtual System.Boolean eq(PageAndBreak obj) 
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            else
            {
                // && short-circuits: when the pages differ, the breaks are not compared.
                return PageAndBreak.eqPage(this, obj) && PageAndBreak.eqNextBreak(this, obj);
            }
        }

        private static System.Boolean eqPage(PageAndBreak o1, PageAndBreak o2) 
        {
            genrap.geom.intf.types.LPage a = o1.getPage();
            genrap.geom.intf.types.LPage b = o2.getPage();
            // Null-aware like every helper here. For records built by create or the setters
            // neither side is null, so this reduces to a.eq(b).
            return ((((a == null)) ? ((b == null)) : (((b != null)) && a.eq(b))) ? true : false);
        }

        private static System.Boolean eqNextBreak(PageAndBreak o1, PageAndBreak o2) 
        {
            genrap.geom.intf.types.LBreak a = o1.getNextBreak();
            genrap.geom.intf.types.LBreak b = o2.getNextBreak();
            return ((((a == null)) ? ((b == null)) : (((b != null)) && a.eq(b))) ? true : false);
        }
        //
        // Convert the object to a string representation.
        //
        public override System.String ToString() 
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("page="); 
            sb.append(getPage());
            sb.append(", ");
            sb.append("nextBreak="); 
            // The output has the form "{page=..., nextBreak=...}", with each part shown through
            // its own ToString.
            sb.append(getNextBreak());
            sb.append("}");
            return sb.ToString();
        }
        //
        // Hash code function.
        //
        public override System.Int32 GetHashCode() 
        {
            if (hash == 0)
            {
                System.Int32 m = TYPE_HASH;
                // Each part adds its own fixed offset before the XOR. The calls need no null check
                // because create and the setters keep both fields non-null.
                m ^= page.GetHashCode()+-605765665;
                m ^= nextBreak.GetHashCode()+1954099836;
                hash = ((m != 0)?m:TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // A shallow copy follows a discarded ObjectImpl.clone call, so page, nextBreak and the
            // cached hash are shared with the source.
            return ((PageAndBreak) base.MemberwiseClone());
        }
    }
}
