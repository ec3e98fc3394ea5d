/*
 * Represents a legend position, either right or left, stored as an integer variant where 0 means
 * right and 1 means left. The two values are static instances returned by createRight and
 * createLeft, so equal positions are also the same object. The traverser reports the variant by
 * name with no payload. Constr takes a variant name, and done then picks the matching instance for
 * dispose.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.document {
    public class RSChartLegendPos : ImmObject
    {
        public static readonly Schema SCHEMA = new SchemaForRSChartLegendPos();

        public String getSchemaTypeName() {
            return TYPE_NAME;
        }
        public Schema getSchema() {
            return SCHEMA;
        }

        public const String TYPE_NAME = "RSChartLegendPos";
        private const int TYPE_HASH = 1240543594;


        /// <summary>
        /// The private constructor is called only in these two initializers within the class.
        /// </summary>
        private static readonly RSChartLegendPos CONST_RIGHT = new RSChartLegendPos(0) ;
        private static readonly RSChartLegendPos CONST_LEFT = new RSChartLegendPos(1) ;
        private readonly int variant;

        private RSChartLegendPos(int variant) {
            this.variant = variant;
        }

        public static RSChartLegendPos createRight() {
            return CONST_RIGHT;
        }
        public static RSChartLegendPos createLeft() {
            return CONST_LEFT;
        }
        
        /// <summary>
        /// Does nothing for right or left; any other variant throws the error built by Err.errM.
        /// </summary>
        public void match() {
            if (this.isRight()) {}
            else if (this.isLeft()) {}
            else throw Err.errM(this);
        }
        public bool isRight() {
            return variant == 0;
        }
        public bool isLeft() {
            return variant == 1;
        }

        public override String ToString() {
            if (this.isRight()) return "right";
            if (this.isLeft()) return "left";
            throw SchemaException.err();
        }

        public bool eq(RSChartLegendPos obj) {
            return (obj != null)
                && variant == obj.variant;
        }
        public override bool Equals(Object obj) {
            return (obj is RSChartLegendPos) && eq((RSChartLegendPos) obj);
        }

        /// <summary>
        /// By operator precedence this is (variant * (variant - 79) + 1601) ^ TYPE_HASH. Right (0)
        /// gives 1601 ^ TYPE_HASH, and left (1) gives -78 + 1601 = 1523, so 1523 ^ TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        public SchemaTraverser traverser() {
            return new SchemaTraverser(new RSChartLegendPosTraverser(this));
        }

        private sealed class RSChartLegendPosTraverser : VariantTraverser {
            private RSChartLegendPos it;
            public RSChartLegendPosTraverser(RSChartLegendPos it) {
                this.it = it;
            }
            /// <summary>
            /// Neither variant carries a value, so there is no inner traverser to return.
            /// </summary>
            public SchemaTraverser tryGetValue() {
                return null;
            }
            public String getVariantName() {
                if (it.isRight()) return "right";
                if (it.isLeft()) return "left";
                throw SchemaException.err();
            }
        }
        

        public static RSChartLegendPos.Constr constructor() {
            return new RSChartLegendPos.Constr();
        }
        /// <summary>
        /// chosen stays -1 until a variant name is accepted; resultOrNull is filled by done and
        /// read by dispose.
        /// </summary>
        public class Constr {
            private int chosen = -1;
            private RSChartLegendPos resultOrNull = null;
            
            public Constr() {}
            
            public UntypedConstr asUntyped() {
                return new UntypedConstr(new ConstrForRSChartLegendPos(this));
            }

            public RSChartLegendPos dispose() {
                SchemaException.ensure(resultOrNull != null);
                return resultOrNull;
            }

            private sealed class ConstrForRSChartLegendPos : VariantConstr {
                private RSChartLegendPos.Constr it;
                public ConstrForRSChartLegendPos(RSChartLegendPos.Constr it) {
                    this.it = it;
                }
                /// <summary>
                /// Always throws, since no variant takes a typed payload.
                /// </summary>
                public UntypedConstr typedVariantConstr(String variantName) {
                    throw SchemaException.err();
                }
                /// <summary>
                /// A variant may be chosen only once: "right" maps to 0, "left" maps to 1, and any
                /// other name throws.
                /// </summary>
                public void untypedVariantConstr(String variantName) {
                    SchemaException.ensure(it.chosen == -1);
                    if (variantName.Equals("right")) {
                        it.chosen = 0;
                    } else if (variantName.Equals("left")) {
                        it.chosen = 1;
                    }
                    else {
                        throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Runs once, because a second call finds resultOrNull already set; it throws if no
                /// variant was chosen.
                /// </summary>
                public void done() {
                    SchemaException.ensure(it.resultOrNull == null);
                    switch (it.chosen) {
                        case 0: it.resultOrNull = RSChartLegendPos.createRight(); break;
                        case 1: it.resultOrNull = RSChartLegendPos.createLeft(); break;
                        default: throw SchemaException.err();
                    }
                }
            }
        }
    }
}
