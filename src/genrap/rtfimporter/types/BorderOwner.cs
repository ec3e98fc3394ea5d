/*
 * Immutable enumeration of what a border belongs to: a cell, a row or a paragraph. The three
 * values are shared singletons with variant codes 0, 1 and 2. Equality compares the code, and the
 * hash is derived from it on each call.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.rtfimporter.types {
    public class BorderOwner : ImmObject {
        private const int TYPE_HASH = -1892945465;
        private static readonly BorderOwner CONST_CELL = new BorderOwner(0);
        private static readonly BorderOwner CONST_ROW = new BorderOwner(1);
        private static readonly BorderOwner CONST_PAR = new BorderOwner(2);

        private readonly /*byte*/ int variant;

        private BorderOwner(/*byte*/ int variant) {
            this.variant = variant;
        }

        public static BorderOwner createCell() {
            return CONST_CELL;
        }

        public static BorderOwner createRow() {
            return CONST_ROW;
        }

        public static BorderOwner createPar() {
            return CONST_PAR;
        }

        /// <summary>
        /// Raises Err.errM for any code outside 0 to 2; none of the singletons uses such a code.
        /// </summary>
        public virtual void match() {
            if (isCell()) return;
            if (isRow()) return;
            if (isPar()) return;
            throw Err.errM(this);
        }

        public virtual bool isCell() {
            return variant == 0;
        }

        public virtual bool isRow() {
            return variant == 1;
        }

        public virtual bool isPar() {
            return variant == 2;
        }

        public override /*String*/ string ToString() {
            if (isCell()) return "" + ("cell");
            if (isRow()) return "" + ("row");
            if (isPar()) return "" + ("par");
            throw SchemaException.err();
        }

        public virtual bool eq(BorderOwner obj) {
            if (obj == null) return false;
            return this.variant == obj.variant;
        }

        public override bool Equals(System.Object obj) {
            return (obj is BorderOwner) && ((BorderOwner) obj).eq(this);
        }

        public override /*int*/ int GetHashCode() {
            // Evaluated as (variant * (variant - 79) + 1601) ^ TYPE_HASH, which gives 1601, 1523
            // and 1447 before the XOR for cell, row and par.
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }
    }
}
