/*
 * Holds an immutable pair of a Links list and an integer current position. create and the two
 * setters each return a new instance. Equality compares the lists with Links.eq and the positions
 * numerically. The hash, cached after its first use, mixes both fields.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    using System;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using StringBuffer = java.lang.StringBuffer;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Refs : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 2543200;
        private int hash = 0;
        private readonly Links links;
        /// <summary>
        /// No range check ties this position to links, so any int is accepted, including negatives
        /// or values past the list size.
        /// </summary>
        private readonly int current;

        private Refs(Links links, int current)
        {
            this.hash = 0;
            this.links = links;
            this.current = current;
        }

        public static Refs create(Links links, int current)
        {
            // A null Links fails here and in setLinks.
            SchemaException.ensure(links != null);
            SchemaException.ensure((true));
            return new Refs(links, current);
        }

        public virtual Links getLinks()
        {
            return this.links;
        }

        public virtual int getCurrent()
        {
            return this.current;
        }

        /// <summary>
        /// Keeps current as it is, even if the new list is shorter than that position.
        /// </summary>
        public virtual Refs setLinks(Links links)
        {
            SchemaException.ensure(links != null);
            return new Refs(links, this.current);
        }

        public virtual Refs setCurrent(int current)
        {
            SchemaException.ensure((true));
            return new Refs(this.links, current);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is Refs && this.eq((Refs)obj);
        }

        public virtual bool eq(Refs obj)
        {
            return obj != null && (this == obj || (eqLinks(this, obj) && eqCurrent(this, obj)));
        }

        private static bool eqLinks(Refs o1, Refs o2)
        {
            Links v1 = o1.getLinks();
            Links v2 = o2.getLinks();
            // Tolerates null, though create and setLinks never store a null list. Otherwise the
            // lists are compared element by element through Links.eq.
            return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
        }

        private static bool eqCurrent(Refs o1, Refs o2)
        {
            int v1 = o1.getCurrent();
            int v2 = o2.getCurrent();
            return (v1 == v2);
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("links=");
            // Embeds the Links text, for example {links=[{link=a, forward=true}], current=0}.
            buf.append(this.getLinks());
            buf.append(", ");
            buf.append("current=");
            buf.append(this.getCurrent());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int res = TYPE_HASH;
                // Links.GetHashCode delegates to its array, so equal lists give equal terms here.
                res ^= (((System.Object)this.links).GetHashCode() + -1602315159);
                res ^= (this.current + -1276731863);
                // Zero is mapped to TYPE_HASH to keep the cache marker free.
                this.hash = res == 0 ? TYPE_HASH : res;
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
