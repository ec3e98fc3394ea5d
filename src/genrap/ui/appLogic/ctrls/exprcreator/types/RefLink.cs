/*
 * Holds an immutable value pairing a non-null link string with a forward flag, and serves as the
 * element type of Links. The factory and setters enforce the non-null link and return new
 * instances. Equality compares both fields, and the hash is cached after its first use.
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
    public class RefLink : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1545997555;
        /// <summary>
        /// Zero marks the hash as not yet computed.
        /// </summary>
        private int hash = 0;
        private readonly String link;
        private readonly bool forward;

        private RefLink(String link, bool forward)
        {
            this.hash = 0;
            this.link = link;
            this.forward = forward;
        }

        public static RefLink create(String link, bool forward)
        {
            // A null link fails here and in setLink, so getLink never returns null for instances
            // built this way.
            SchemaException.ensure(link != null);
            SchemaException.ensure((true));
            return new RefLink(link, forward);
        }

        public virtual String getLink()
        {
            return this.link;
        }

        public virtual bool getForward()
        {
            return this.forward;
        }

        public virtual RefLink setLink(String link)
        {
            SchemaException.ensure(link != null);
            return new RefLink(link, this.forward);
        }

        /// <summary>
        /// Returns a copy with only the direction changed.
        /// </summary>
        public virtual RefLink setForward(bool forward)
        {
            SchemaException.ensure((true));
            return new RefLink(this.link, forward);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is RefLink && this.eq((RefLink)obj);
        }

        public virtual bool eq(RefLink obj)
        {
            // Two links are equal when the link text, compared with string Equals, and the
            // direction both match.
            return obj != null && (this == obj || (eqLink(this, obj) && eqForward(this, obj)));
        }

        private static bool eqLink(RefLink o1, RefLink o2)
        {
            String v1 = o1.getLink();
            String v2 = o2.getLink();
            return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
        }

        private static bool eqForward(RefLink o1, RefLink o2)
        {
            bool v1 = o1.getForward();
            bool v2 = o2.getForward();
            return (v1 == v2);
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("link=");
            buf.append(this.getLink());
            buf.append(", ");
            buf.append("forward=");
            // Writes the flag as true or false, for example {link=owner, forward=false}.
            buf.append(this.getForward());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int res = TYPE_HASH;
                res ^= (StringImpl.hashCode(this.link) + -605876918);
                // The two constants are bitwise complements of each other (~1214149493 is
                // -1214149494). Flipping forward therefore flips every bit of this term and
                // changes the hash.
                res ^= (this.forward ? 1214149493 : -1214149494);
                // A zero result is replaced with TYPE_HASH so it never matches the uncomputed
                // marker.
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
