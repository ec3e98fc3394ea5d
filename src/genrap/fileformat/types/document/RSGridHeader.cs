/*
 * Immutable grid header made of a cells value plus horizontal and vertical border lines, all three
 * required to be non-null. Instances come from create or from Constr.dispose after field-by-field
 * construction, and the set methods return new instances instead of mutating. Equality compares
 * the three fields in order through their eq methods. The hash is computed lazily and cached in
 * the only mutable field.
 */
using System;

using java.lang;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using genrap.fileformat.types.document;

namespace genrap.fileformat.types.document {
    public partial class RSGridHeader : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(RSGridHeader));
        public const string TYPE_NAME = "RSGridHeader";
        /// <summary>
        /// Seed for GetHashCode, also used as its fallback when the mixed value comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1237915284;

        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly RSCells cells;

        private readonly RSBorderLines horizBorders;

        private readonly RSBorderLines vertBorders;


        /// <summary>
        /// Performs no checks; create and the set methods reject null before calling it.
        /// </summary>
        private RSGridHeader(
            RSCells cells,

            RSBorderLines horizBorders,

            RSBorderLines vertBorders
        ) {
            this.hash = 0;

            this.cells = cells;
            this.horizBorders = horizBorders;
            this.vertBorders = vertBorders;
        }


        /// <summary>
        /// Checked entry point: any null argument fails ensure with a SchemaException.
        /// </summary>
        public static RSGridHeader create(
            RSCells cells,

            RSBorderLines horizBorders,

            RSBorderLines vertBorders
        ) {
            SchemaException.ensure(cells != null);
            SchemaException.ensure(horizBorders != null);
            SchemaException.ensure(vertBorders != null);

            return new RSGridHeader(cells, horizBorders, vertBorders);
        }


        public RSCells getCells() {
            return this.cells;
        }

        public RSBorderLines getHorizBorders() {
            return this.horizBorders;
        }

        public RSBorderLines getVertBorders() {
            return this.vertBorders;
        }


        /// <summary>
        /// Returns a copy that shares the other two fields; the original instance is unchanged.
        /// </summary>
        public RSGridHeader setCells(
            RSCells cells
        ) {
            SchemaException.ensure(cells != null);
            return new RSGridHeader(cells, this.horizBorders, this.vertBorders);
        }

        public RSGridHeader setHorizBorders(
            RSBorderLines horizBorders
        ) {
            SchemaException.ensure(horizBorders != null);
            return new RSGridHeader(this.cells, horizBorders, this.vertBorders);
        }

        public RSGridHeader setVertBorders(
            RSBorderLines vertBorders
        ) {
            SchemaException.ensure(vertBorders != null);
            return new RSGridHeader(this.cells, this.horizBorders, vertBorders);
        }


        public override bool Equals(System.Object obj) {
            return obj is RSGridHeader && this.eq((RSGridHeader) obj);
        }

        /// <summary>
        /// Reference-equal instances return true at once; otherwise fields are compared in order,
        /// stopping at the first mismatch.
        /// </summary>
        public bool eq(RSGridHeader obj) {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;

            return
                eqCells(this, obj) &&
                eqHorizBorders(this, obj) &&
                eqVertBorders(this, obj);
        }

        /// <summary>
        /// Two nulls count as equal and a single null as unequal; otherwise RSCells.eq decides.
        /// </summary>
        private static bool eqCells(RSGridHeader o1, RSGridHeader o2) {
            RSCells x1 = o1.getCells();
            RSCells x2 = o2.getCells();
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }

        private static bool eqHorizBorders(RSGridHeader o1, RSGridHeader o2) {
            RSBorderLines x1 = o1.getHorizBorders();
            RSBorderLines x2 = o2.getHorizBorders();
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }

        private static bool eqVertBorders(RSGridHeader o1, RSGridHeader o2) {
            RSBorderLines x1 = o1.getVertBorders();
            RSBorderLines x2 = o2.getVertBorders();
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }


        public override System.String ToString() {
            StringBuffer sb = new StringBuffer();

            sb.append("{");
            sb.append("cells=");
            sb.append(this.getCells());

            sb.append(", ");
            sb.append("horizBorders=");
            sb.append(this.getHorizBorders());

            sb.append(", ");
            sb.append("vertBorders=");
            sb.append(this.getVertBorders());

            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Each field's hash plus a fixed offset is XORed into TYPE_HASH. A result of 0 is replaced
        /// by TYPE_HASH, because storing 0 would leave hash looking uncomputed and the mix would
        /// rerun on every call.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;

                h ^= this.cells.GetHashCode() + -1610747903;
                h ^= this.horizBorders.GetHashCode() + -1911902021;
                h ^= this.vertBorders.GetHashCode() + 1679522822;

                this.hash = (h != 0 ? h : TYPE_HASH);
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps a FieldTraverser over this instance so the runtime can read fields by index.
        /// </summary>
        public SchemaTraverser traverser() {
            return new SchemaTraverser(new FieldTraverser(this));
        }


        public partial class Constr {
            /// <summary>
            /// Index of the next field to start; disposePrevious reads next - 1 to find the field
            /// just filled.
            /// </summary>
            private int next;
            private bool isDone;

            /// <summary>
            /// Child constructor of the field being built; null before that field starts and after
            /// its value is moved into cellsVal.
            /// </summary>
            private RSCells.Constr cellsConstrOrNull;

            private RSBorderLines.Constr horizBordersConstrOrNull;

            private RSBorderLines.Constr vertBordersConstrOrNull;


            /// <summary>
            /// Collected field values, set one at a time by disposePrevious and read by dispose.
            /// </summary>
            private RSCells cellsVal;

            private RSBorderLines horizBordersVal;

            private RSBorderLines vertBordersVal;


            public Constr() {
                this.next = 0;
                this.isDone = false;

                this.cellsConstrOrNull = null;
                this.horizBordersConstrOrNull = null;
                this.vertBordersConstrOrNull = null;
            }


            public UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstructor(this));
            }

            /// <summary>
            /// Valid only after done; create then rechecks that every collected value is non-null.
            /// </summary>
            public RSGridHeader dispose() {
                SchemaException.ensure(this.isDone);
                return RSGridHeader.create(
                        this.cellsVal,
                        this.horizBordersVal,
                        this.vertBordersVal);
            }
        }
    }
}
