/*
 * Immutable page-level wrapper pairing an always flag with a required RSGridHeader. It follows
 * RSGridHeader's pattern: create checks for null, the set methods return copies, equality compares
 * fields in order and the hash is cached lazily. Constr and FieldTraverser move values in and out
 * by field index, 0 for always and 1 for header.
 */
using System;

using java.lang;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using genrap.fileformat.types.document;

namespace genrap.fileformat.types.document {
    public partial class RSGridPageHeader : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(RSGridPageHeader));
        public const string TYPE_NAME = "RSGridPageHeader";
        private const int TYPE_HASH = 1054122627;

        private int hash;

        private readonly bool always;

        private readonly RSGridHeader header;


        private RSGridPageHeader(
            bool always,

            RSGridHeader header
        ) {
            this.hash = 0;

            this.always = always;
            this.header = header;
        }


        /// <summary>
        /// Only header is checked for null; always is a value type.
        /// </summary>
        public static RSGridPageHeader create(
            bool always,

            RSGridHeader header
        ) {
            SchemaException.ensure(true);
            SchemaException.ensure(header != null);

            return new RSGridPageHeader(always, header);
        }


        public bool getAlways() {
            return this.always;
        }

        public RSGridHeader getHeader() {
            return this.header;
        }


        public RSGridPageHeader setAlways(
            bool always
        ) {
            SchemaException.ensure(true);
            return new RSGridPageHeader(always, this.header);
        }

        public RSGridPageHeader setHeader(
            RSGridHeader header
        ) {
            SchemaException.ensure(header != null);
            return new RSGridPageHeader(this.always, header);
        }


        public override bool Equals(System.Object obj) {
            return obj is RSGridPageHeader && this.eq((RSGridPageHeader) obj);
        }

        /// <summary>
        /// The cheap flag comparison runs before the recursive header comparison.
        /// </summary>
        public bool eq(RSGridPageHeader obj) {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;

            return
                eqAlways(this, obj) &&
                eqHeader(this, obj);
        }

        private static bool eqAlways(RSGridPageHeader o1, RSGridPageHeader o2) {
            bool x1 = o1.getAlways();
            bool x2 = o2.getAlways();
            return x1 == x2;
        }

        /// <summary>
        /// Null handling matches RSGridHeader's; header.eq then compares cells and both sets of
        /// border lines.
        /// </summary>
        private static bool eqHeader(RSGridPageHeader o1, RSGridPageHeader o2) {
            RSGridHeader x1 = o1.getHeader();
            RSGridHeader x2 = o2.getHeader();
            return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
        }


        public override System.String ToString() {
            StringBuffer sb = new StringBuffer();

            sb.append("{");
            sb.append("always=");
            sb.append(this.getAlways());

            sb.append(", ");
            sb.append("header=");
            sb.append(this.getHeader());

            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// The flag contributes one of two fixed constants, and the header's hash plus an offset is
        /// XORed in. A zero result falls back to TYPE_HASH, so a stored 0 still means uncomputed.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;

                h ^= (this.always ?  1555946335 : -1555946336);
                h ^= this.header.GetHashCode() + 1749232605;

                this.hash = (h != 0 ? h : TYPE_HASH);
            }
            return this.hash;
        }

        public SchemaTraverser traverser() {
            return new SchemaTraverser(new FieldTraverser(this));
        }


        public partial class Constr {
            /// <summary>
            /// Same counter and child-builder state as RSGridHeader.Constr, for two fields.
            /// </summary>
            private int next;
            private bool isDone;

            private SimpleConstr alwaysConstrOrNull;

            private RSGridHeader.Constr headerConstrOrNull;


            private bool alwaysVal;

            private RSGridHeader headerVal;


            public Constr() {
                this.next = 0;
                this.isDone = false;

                this.alwaysConstrOrNull = null;
                this.headerConstrOrNull = null;
            }


            public UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstructor(this));
            }

            /// <summary>
            /// Requires done, which ensures both fields were collected before create checks header
            /// for null.
            /// </summary>
            public RSGridPageHeader dispose() {
                SchemaException.ensure(this.isDone);
                return RSGridPageHeader.create(
                        this.alwaysVal,
                        this.headerVal);
            }
        }


        public class FieldTraverser : StructTraverser {
            public FieldTraverser(RSGridPageHeader target) {
                this.target = target;
            }


            /// <summary>
            /// The flag has no traverser of its own, so it is wrapped with SimpleVal.createBool;
            /// header delegates to RSGridHeader's traverser.
            /// </summary>
            public SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                    return new SchemaTraverser(SimpleVal.createBool(this.target.getAlways()));

                    case 1:
                    return this.target.getHeader().traverser();

                    default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Neither field has a default, so the result is false for every index.
            /// </summary>
            public bool isDefault(int fieldIndex) {
                return false;
            }


            private RSGridPageHeader target;
        }
    }
}
