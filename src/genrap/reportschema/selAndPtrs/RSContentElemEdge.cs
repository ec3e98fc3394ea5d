/*
 * Immutable two-case value: tag 0 holds an RSTableEdge and tag 1 an RSGridEdge, both stored in one
 * untyped value slot. createTable and createGrid wrap an edge that is already built, while mkTable
 * and mkGrid build the edge from its parts first. isTable and isGrid test the tag. asTable and
 * asGrid check the tag through SchemaException.ensure before the cast, so asking for the wrong
 * case is caught there rather than by an invalid cast.
 */
using System;


using ocean.common;

using schema.runtime;
using schema.runtime.err;

using schema.runtime.@internal;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;


namespace genrap.reportschema.selAndPtrs {

    public class RSContentElemEdge : ImmObject {

        private const int TYPE_HASH  = 1294917892;
        private int hash;

        private readonly int variant;
        private readonly Object value;

        /// <summary>
        /// Unlike RSChartElemPtr there is no empty case, so every instance holds a non-null value.
        /// </summary>
        private RSContentElemEdge(int variant, Object value) {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSContentElemEdge createTable(RSTableEdge value) {
            return new RSContentElemEdge(0, value);
        }

        public static RSContentElemEdge createGrid(RSGridEdge value) {
            return new RSContentElemEdge(1, value);
        }

        public static RSContentElemEdge mkTable(int row, int col) {
            return createTable(RSTableEdge.create(row, col));
        }

        /// <summary>
        /// Note the argument order: the column comes first, and the row is an RSIterEdge rather
        /// than an int as in mkTable.
        /// </summary>
        public static RSContentElemEdge mkGrid(int col, RSIterEdge row) {
            return createGrid(RSGridEdge.create(col, row));
        }

        public virtual bool isTable() {
            return (variant == 0);
        }

        public virtual RSTableEdge asTable() {
            SchemaException.ensure(isTable());
            return ((RSTableEdge)value);
        }

        public virtual bool isGrid() {
            return (variant == 1);
        }

        public virtual RSGridEdge asGrid() {
            SchemaException.ensure(isGrid());
            return ((RSGridEdge)value);
        }

        public virtual void match() {
            if (isTable()) {
            } else if (isGrid()) {
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Copies the value of the matching case into a local and discards it. Beyond the tag check
        /// inside asTable or asGrid, its only effect is the throw for an unknown tag.
        /// </summary>
        public virtual void matchUnpack() {
            if (isTable()) {
                RSTableEdge f0 = asTable();
            } else if (isGrid()) {
                RSGridEdge f0 = asGrid();
            } else {
                throw Err.errM(this);
            }
        }

        public override String ToString() {
            if (isTable()) {
                return "table(" + asTable() + ")";
            } else if (isGrid()) {
                return "grid(" + asGrid() + ")";
            } else throw SchemaException.err();
        }

        public virtual bool eq(RSContentElemEdge obj) {
            if (obj == null) return false;
            if (this == (object)obj) return true;
            return ((variant == obj.variant && (value == null? (obj.value == null): (obj.value != null && value.Equals(obj.value))))? true: false);
        }

        public override bool Equals(Object obj) {
            return (obj is RSContentElemEdge && eq((RSContentElemEdge)obj));
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // Tag 0 (table) seeds 1601 and tag 1 (grid) seeds 1523. The constructor requires a
                // non-null value, so the TYPE_HASH branch is not taken for instances built here.
                int code = variant * (variant-79) + 1601;
                if (value != null) {
                    code ^= (value.GetHashCode());
                } else {
                    code ^= TYPE_HASH;
                }
                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
    }
}
