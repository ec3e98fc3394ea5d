/*
 * Presents a report's headers and footers, read from an RDOM report root, as EV header/footer
 * nodes. The constructor reads the top and bottom header space from the report schema once and
 * keeps it. The first-page and last-page lookups return null when that page has neither a header
 * nor a footer. The normal lookup always returns a node. Each HeaderFooter keeps a reference to
 * its owner so that, when asked, it can wrap its raw content with the owner's text metrics and
 * context dimension, or fall back to an EmptyContentNode.
 */
using genrap.geom.common;
using genrap.geom.converter.evdom.helpers.types;
using genrap.geom.converter.evdom.intf;
using genrap.geom.converter.evdom.types;
using genrap.geom.data.formating;
using genrap.geom.rdom.intf;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using System;

namespace genrap.geom.converter.evdom.impl {

    [JavaInterfaces("1;genrap/geom/converter/evdom/intf/EVDOM+EVHeadersNode;")]
    public class EVHeadersNodeImpl : EVDOM.EVHeadersNode {
        /*
          * INNER CLASS
          */
        [JavaFlags(0x20)]
        [InnerAttribute]
        [JavaInterfaces("1;genrap/geom/converter/evdom/intf/EVDOM+EVHeaderFooterNode;")]
        public class HeaderFooter : EVDOM.EVHeaderFooterNode {
            /// <summary>
            /// A new EVContentNodeImpl is built on every call rather than cached. It uses the
            /// owner's text metrics and context dimension with an empty selection accessor. A
            /// missing header yields an empty node, so callers never get null here.
            /// </summary>
            public virtual EVDOM.EVContentNode getHeader() {
                RDOM.ContentNode headerOrNull = this.header;
                if (headerOrNull != null) {
                    return new EVContentNodeImpl(headerOrNull, this.owner.tm, ContentSelAccessor.createEmpty(), this.owner.contextDim, null);
                } else {
                    return this.owner.createEmptyContentNode();
                }
            }
            /// <summary>
            /// Mirrors getHeader for the footer: a fresh wrapper each call, or an empty node when
            /// the footer is absent.
            /// </summary>
            public virtual EVDOM.EVContentNode getFooter() {
                RDOM.ContentNode footerOrNull = this.footer;
                if (footerOrNull != null) {
                    return new EVContentNodeImpl(footerOrNull, this.owner.tm, ContentSelAccessor.createEmpty(), this.owner.contextDim, null);
                } else {
                    return this.owner.createEmptyContentNode();
                }
            }

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(0x8002)]
            private EVHeadersNodeImpl owner;
            [JavaFlags(0x10)]
            public readonly RDOM.ContentNode footer;
            [JavaFlags(0x10)]
            public readonly RDOM.ContentNode header;
            public HeaderFooter(EVHeadersNodeImpl owner, RDOM.ContentNode header, RDOM.ContentNode footer) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
                this.header = header;
                this.footer = footer;
            }
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x408001)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
        [JavaInterfaces("1;genrap/geom/converter/evdom/intf/EVDOM+EVContentNode;")]
        [InnerAttribute]
        [JavaFlags(0x20)]
        public class EmptyContentNode : EVDOM.EVContentNode {
            /// <summary>
            /// Always null, so any loop over this node's elements ends at once.
            /// </summary>
            public virtual EVDOM.EVContentElemNode tryGetNext() {
                return null;
            }
            /// <summary>
            /// Always true, which agrees with tryGetNext returning no elements.
            /// </summary>
            public virtual bool isEmpty() {
                return true;
            }

            [JavaFlags(0x8002)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private EVHeadersNodeImpl owner;
            public EmptyContentNode(EVHeadersNodeImpl owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }

            }
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x408001)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Source of the header and footer content looked up by HeadersPtr.
        /// </summary>
        private readonly RDOM.ReportRoot root;
        /// <summary>
        /// Passed unchanged to each content node that HeaderFooter creates.
        /// </summary>
        private readonly TextMetrics tm;
        private readonly Dim contextDim;
        private readonly HeadersSpace space;

        public EVHeadersNodeImpl(RDOM.ReportRoot root, TextMetrics tm, Dim contextDim) {
            this.root = root;
            this.tm = tm;
            this.contextDim = contextDim;
            // Computed once from the schema's header settings, so root and root.getRS() must not
            // be null when the object is constructed.
            this.space = HeadersSpace.create(root.getRS().getHeaders().getTopSpace(), root.getRS().getHeaders().getBottomSpace());
        }
        /// <summary>
        /// Returns null when the first page has neither a header nor a footer.
        /// </summary>
        public virtual EVDOM.EVHeaderFooterNode tryGetFirst() {
            return this.tryGetHeaderNode(HeadersPtr.createFirstPage());
        }
        /// <summary>
        /// Returns null when the last page has neither a header nor a footer.
        /// </summary>
        public virtual EVDOM.EVHeaderFooterNode tryGetLast() {
            return this.tryGetHeaderNode(HeadersPtr.createLastPage());
        }
        /// <summary>
        /// Unlike tryGetFirst and tryGetLast, this never returns null.
        /// </summary>
        public virtual EVDOM.EVHeaderFooterNode getNormal() {
            return this.getNormalHeaderNode();
        }

        public virtual HeadersSpace getSpace() {
            return this.space;
        }
        private EVDOM.EVHeaderFooterNode getNormalHeaderNode() {
            // Uses normal slot 0 for both lookups. If both results are null, the node still exists
            // and returns empty content for both sides.
            return this.convertRSToEVHeaderFooter(this.root.tryGetHeader(HeadersPtr.createNormal(0)), this.root.tryGetFooter(HeadersPtr.createNormal(0)));
        }

        private EVDOM.EVHeaderFooterNode tryGetHeaderNode(HeadersPtr headersPtr) {
            RDOM.ContentNode header = null;
            RDOM.ContentNode footer = null;
            header = this.root.tryGetHeader(headersPtr);
            footer = this.root.tryGetFooter(headersPtr);
            // One present side is enough to create a node; the missing side becomes an empty node
            // when accessed. Null is returned only when both sides are missing.
            if (header != null || footer != null) {
                return this.convertRSToEVHeaderFooter(header, footer);
            } else {
                return null;
            }
        }
        private EVDOM.EVHeaderFooterNode convertRSToEVHeaderFooter(RDOM.ContentNode headerOrNull, RDOM.ContentNode footerOrNull) {
            // Passes this so the inner class can use the owner's state when it builds content
            // nodes.
            return new EVHeadersNodeImpl.HeaderFooter(this, headerOrNull, footerOrNull);
        }
        private EVDOM.EVContentNode createEmptyContentNode() {
            // Returns a new instance on each call; callers do not share one.
            return new EVHeadersNodeImpl.EmptyContentNode(this);
        }
        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(0x408001)]
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
