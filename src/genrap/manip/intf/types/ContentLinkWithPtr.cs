/*
 * Holds a content link, a report content pointer and an integer link index as one immutable value.
 * Instances are built only through create, which rejects a null link or pointer through
 * SchemaException.ensure. Each set method returns a new instance with one field replaced and the
 * other two copied over, so an existing instance is never changed. Equality compares all three
 * fields, handing the link and the pointer to their own eq methods. The hash is computed once from
 * the same three fields and then cached.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.intf.types {
    /* Gettery i settery:
    link:  getLink  setLink
    contentPtr:  getContentPtr  setContentPtr
    linkIndex:  getLinkIndex  setLinkIndex
    
    Pomocnicze metody:
    create
    eq
    Equals
    GetHashCode
    ToString
    */

    public class ContentLinkWithPtr: ImmObject {
        const int TYPE_HASH = 1606631637;
        /// <summary>
        /// Cached hash code. Zero means it has not been computed yet, and GetHashCode never stores
        /// zero, so this lazy check stays reliable.
        /// </summary>
        int hash;

        readonly RSContentLink link;

        readonly RSReportContPtr contentPtr;

        readonly int linkIndex;

        /// <summary>
        /// Private, so that the null checks in create and in the setters run before any instance
        /// exists. The hash starts at zero to mark it as not yet computed.
        /// </summary>
        private ContentLinkWithPtr(RSContentLink link, RSReportContPtr contentPtr, int linkIndex) {
            this.hash = 0;
            this.link = link;
            this.contentPtr = contentPtr;
            this.linkIndex = linkIndex;
        }

        public static ContentLinkWithPtr create(RSContentLink link, RSReportContPtr contentPtr, int linkIndex) {
            SchemaException.ensure(link != null);
            SchemaException.ensure(contentPtr != null);
            SchemaException.ensure(true);
            return new ContentLinkWithPtr(link, contentPtr, linkIndex);
        }

        /// <summary>
        /// Link-odwolanie-podstawa
        /// </summary>
        public virtual RSContentLink getLink() {
            return this.link;
        }

        public virtual RSReportContPtr getContentPtr() {
            return this.contentPtr;
        }

        public virtual int getLinkIndex() {
            return this.linkIndex;
        }

        /// <summary>
        /// Rejects null just as create does, so link is non-null in every instance reached through
        /// create and the setters.
        /// </summary>
        public virtual ContentLinkWithPtr setLink(RSContentLink link) {
            SchemaException.ensure(link != null);
            return new ContentLinkWithPtr(link, this.contentPtr, this.linkIndex);
        }

        public virtual ContentLinkWithPtr setContentPtr(RSReportContPtr contentPtr) {
            SchemaException.ensure(contentPtr != null);
            return new ContentLinkWithPtr(this.link, contentPtr, this.linkIndex);
        }

        public virtual ContentLinkWithPtr setLinkIndex(int linkIndex) {
            SchemaException.ensure(true);
            return new ContentLinkWithPtr(this.link, this.contentPtr, linkIndex);
        }

        public override bool Equals(Object obj) {
            // Any object that is not a ContentLinkWithPtr, including null, is unequal; otherwise
            // the typed eq decides.
            return obj is ContentLinkWithPtr? this.eq((ContentLinkWithPtr)obj): false;
        }

        public virtual bool eq(ContentLinkWithPtr obj) {
            if (obj == null) {
                return false;
            }
            else if (this == obj) {
                return true;
            }
            else {
                // Fields are compared in declaration order, and && stops at the first mismatch, so
                // later eq calls are skipped.
                return ContentLinkWithPtr.eqLink(this, obj) && ContentLinkWithPtr.eqContentPtr(this, obj) && ContentLinkWithPtr.eqLinkIndex(this, obj);
            }
        }

        static bool eqLink(ContentLinkWithPtr o1, ContentLinkWithPtr o2) {
            RSContentLink v1 = o1.getLink();
            RSContentLink v2 = o2.getLink();
            bool result;
            // Two nulls count as equal and one null counts as unequal; two non-null links are
            // compared by RSContentLink.eq.
            if (v1 == null) {
                result = v2 == null;
            }
            else {
                result = v2 != null && v1.eq(v2) != false;
            }
            return result;
        }

        static bool eqContentPtr(ContentLinkWithPtr o1, ContentLinkWithPtr o2) {
            RSReportContPtr v1 = o1.getContentPtr();
            RSReportContPtr v2 = o2.getContentPtr();
            bool result;
            if (v1 == null) {
                result = v2 == null;
            }
            else {
                result = v2 != null && v1.eq(v2) != false;
            }
            return result;
        }

        static bool eqLinkIndex(ContentLinkWithPtr o1, ContentLinkWithPtr o2) {
            int v1 = o1.getLinkIndex();
            int v2 = o2.getLinkIndex();
            return v1 == v2;
        }

        public override String ToString() {
            StringBuilder res = new StringBuilder();
            res.Append("{");
            res.Append( "link=");
                // The cast to object makes StringBuilder use the value's own ToString, giving text
                // such as {link=..., contentPtr=..., linkIndex=3}.
                res.Append((object)this.getLink());
                res.Append(", ");
            res.Append( "contentPtr=");
                res.Append((object)this.getContentPtr());
                res.Append(", ");
            res.Append( "linkIndex=");
                res.Append((int)this.getLinkIndex());
            res.Append("}");
            return res.ToString();
        }


        
        // generic
        public override int GetHashCode() {
            // The first call computes and caches the hash; later calls return the cached value,
            // which stays correct because the fields never change.
            if (this.hash == 0) {
                
                int res = TYPE_HASH;

                // Each field's hash is shifted by its own constant before it is XORed in. link is
                // never null after create or setLink, so no null check is needed here.
                res ^= this.link.GetHashCode() + -605876918;

                res ^= this.contentPtr.GetHashCode() + -1829918459;

                res ^= this.linkIndex + -881071704;

                
                // If the XOR comes out as zero, TYPE_HASH is stored instead, because a stored zero
                // would make every later call recompute.
                this.hash = res != 0? res: TYPE_HASH;
            }
            return this.hash;
        }

    }
}
