/*
 * Pairs an optional link title with an optional RptLinkDest as an immutable value. Unlike the
 * command types beside it, neither create nor the setters check for null, so either field may be
 * absent. Equality, ToString and the cached hash each handle null explicitly.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using genrap.reportschema;

namespace genrap.logic.intf.appliers
{
    public class LinkModifier : ImmObject
    {
        public static LinkModifier create(String titleOrNull, RptLinkDest destOrNull)
        {
            return new LinkModifier(titleOrNull, destOrNull);
        }

        /// <summary>
        /// The try prefix marks that the result may be null.
        /// </summary>
        public virtual String tryGetTitle()
        {
            return title;
        }

        public virtual RptLinkDest tryGetDest()
        {
            return dest;
        }

        /// <summary>
        /// Returns a copy with the title replaced, null included, and the destination kept.
        /// </summary>
        public virtual LinkModifier setTitle(String titleOrNull)
        {
            return new LinkModifier(titleOrNull, dest);
        }

        public virtual LinkModifier setDest(RptLinkDest destOrNull)
        {
            return new LinkModifier(title, destOrNull);
        }

        public override bool Equals(Object obj)
        {
            return obj is LinkModifier && eq((LinkModifier) obj);
        }

        public virtual bool eq(LinkModifier obj)
        {
			if (obj == null) return false;

			if (ReferenceEquals(this, obj)) return true;

            return EqTitle(this, obj) && EqDest(this, obj);
        }

        /// <summary>
        /// Titles compare by contents with ordinal String.Equals; a null title equals only another
        /// null title.
        /// </summary>
        private static bool EqTitle(LinkModifier o1, LinkModifier o2)
        {
            String v1 = o1.tryGetTitle();
            String v2 = o2.tryGetTitle();
            return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
        }

        private static bool EqDest(LinkModifier o1, LinkModifier o2)
        {
            RptLinkDest v1 = o1.tryGetDest();
            RptLinkDest v2 = o2.tryGetDest();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Null fields print as the word null, e.g. {title=null, dest=null}; the cast to object
        /// lets ?? combine an RptLinkDest with a string.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("title=");
            buf.Append(tryGetTitle() ?? "null");
            buf.Append(", ");
            buf.Append("dest=");
            buf.Append((object) tryGetDest() ?? "null");
            buf.Append("}");
            return buf.ToString();
        }

        private const int TYPE_HASH = 702402833;

        private int hash = 0;

        private readonly String title;

        private readonly RptLinkDest dest;

        private LinkModifier(String title, RptLinkDest dest)
        {
            this.title = title;
            this.dest = dest;
        }

        /// <summary>
        /// A null field adds just its offset, as if its hash were 0, so a null title and a title
        /// hashing to 0 give the same term; eq still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashCode = TYPE_HASH;
                hashCode ^= (title != null ? title.GetHashCode() + -1594921208 : -1594921208);
                hashCode ^= (dest != null ? dest.GetHashCode() + -606118926 : -606118926);
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

    }
}
