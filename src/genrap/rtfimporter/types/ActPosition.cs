/*
 * Immutable enumeration of nine positions: the document body, four header variants and four footer
 * variants (plain, f, l and r). Each position is a single shared instance returned by its createX
 * method. The isX methods and ToString map the variant numbers 0 to 8 back to names. Equality
 * compares only the variant number, and the hash is derived directly from it each time, without
 * caching.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.rtfimporter.types {
    public class ActPosition : ImmObject {
        private const int TYPE_HASH = -1511560261;
        private static readonly ActPosition CONST_DOCUMENT = new ActPosition(0);
        private static readonly ActPosition CONST_HEADER = new ActPosition(1);
        private static readonly ActPosition CONST_HEADERF = new ActPosition(2);
        private static readonly ActPosition CONST_HEADERL = new ActPosition(3);
        private static readonly ActPosition CONST_HEADERR = new ActPosition(4);
        private static readonly ActPosition CONST_FOOTER = new ActPosition(5);
        private static readonly ActPosition CONST_FOOTERF = new ActPosition(6);
        private static readonly ActPosition CONST_FOOTERL = new ActPosition(7);
        private static readonly ActPosition CONST_FOOTERR = new ActPosition(8);

        /// <summary>
        /// Variant codes: 0 is document; 1 to 4 are header, headerf, headerl and headerr; 5 to 8
        /// are footer, footerf, footerl and footerr.
        /// </summary>
        private readonly /*byte*/ int variant;

        private ActPosition(/*byte*/ int variant) {
            this.variant = variant;
        }

        public static ActPosition createDocument() {
            return CONST_DOCUMENT;
        }

        public static ActPosition createHeader() {
            return CONST_HEADER;
        }

        public static ActPosition createHeaderf() {
            return CONST_HEADERF;
        }

        public static ActPosition createHeaderl() {
            return CONST_HEADERL;
        }

        public static ActPosition createHeaderr() {
            return CONST_HEADERR;
        }

        public static ActPosition createFooter() {
            return CONST_FOOTER;
        }

        public static ActPosition createFooterf() {
            return CONST_FOOTERF;
        }

        public static ActPosition createFooterl() {
            return CONST_FOOTERL;
        }

        public static ActPosition createFooterr() {
            return CONST_FOOTERR;
        }

        /// <summary>
        /// Succeeds for every variant from 0 to 8 and raises Err.errM otherwise; the singletons
        /// here use exactly those nine codes.
        /// </summary>
        public virtual void match() {
            if (isDocument()) return;
            if (isHeader()) return;
            if (isHeaderf()) return;
            if (isHeaderl()) return;
            if (isHeaderr()) return;
            if (isFooter()) return;
            if (isFooterf()) return;
            if (isFooterl()) return;
            if (isFooterr()) return;
            throw Err.errM(this);
        }

        public virtual bool isDocument() {
            return variant == 0;
        }

        public virtual bool isHeader() {
            return variant == 1;
        }

        public virtual bool isHeaderf() {
            return variant == 2;
        }

        public virtual bool isHeaderl() {
            return variant == 3;
        }

        public virtual bool isHeaderr() {
            return variant == 4;
        }

        public virtual bool isFooter() {
            return variant == 5;
        }

        public virtual bool isFooterf() {
            return variant == 6;
        }

        public virtual bool isFooterl() {
            return variant == 7;
        }

        public virtual bool isFooterr() {
            return variant == 8;
        }

        /// <summary>
        /// Returns the lowercase names used by the create and is methods; for example variant 6
        /// prints as footerf.
        /// </summary>
        public override /*String*/ string ToString() {
            if (isDocument()) return "" + ("document");
            if (isHeader()) return "" + ("header");
            if (isHeaderf()) return "" + ("headerf");
            if (isHeaderl()) return "" + ("headerl");
            if (isHeaderr()) return "" + ("headerr");
            if (isFooter()) return "" + ("footer");
            if (isFooterf()) return "" + ("footerf");
            if (isFooterl()) return "" + ("footerl");
            if (isFooterr()) return "" + ("footerr");
            throw SchemaException.err();
        }

        /// <summary>
        /// Comparing a single integer needs no reference shortcut; equal positions obtained from
        /// the factories are also the same instance.
        /// </summary>
        public virtual bool eq(ActPosition obj) {
            if (obj == null) return false;
            return this.variant == obj.variant;
        }

        public override bool Equals(System.Object obj) {
            return (obj is ActPosition) && ((ActPosition) obj).eq(this);
        }

        public override /*int*/ int GetHashCode() {
            // Addition binds tighter than XOR, so this is (variant * (variant - 79) + 1601) ^
            // TYPE_HASH. Variant 0 gives 1601 ^ TYPE_HASH and variant 1 gives 1523 ^ TYPE_HASH,
            // and the result is distinct for all nine codes.
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }
    }
}
