/*
 * Two-valued page orientation, portrait (variant 0) or landscape (variant 1), held in one of two
 * shared instances. ToString, VariantTraverserImpl when reading, and VariantConstrImpl when
 * building all use the same names "portrait" and "landscape". A value read out by name can
 * therefore be built back from that name. Neither variant carries a payload, so the typed paths of
 * construction and traversal do not apply.
 */
namespace genrap.fileformatold.types.document {
    using System;
    using schema.runtime;
    using schema.runtime.datatypes;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.constructors;
    using ocean.common;

    public class RSPageOrient : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSPageOrient));
                
        public const System.String TYPE_NAME = "RSPageOrient";
        private const int TYPE_HASH = 2040748245;
        /// <summary>
        /// The factories return these two shared instances instead of allocating new ones. The
        /// private constructor keeps any other code from making further instances.
        /// </summary>
        private static readonly genrap.fileformatold.types.document.RSPageOrient CONST_PORTRAIT = new RSPageOrient(0);
        private static readonly genrap.fileformatold.types.document.RSPageOrient CONST_LANDSCAPE = new RSPageOrient(1);

        private readonly int variant;

        private RSPageOrient(int variant) {this.variant = variant;}

        public static genrap.fileformatold.types.document.RSPageOrient createPortrait() {
            return CONST_PORTRAIT;
        }

        public static genrap.fileformatold.types.document.RSPageOrient createLandscape() {
            return CONST_LANDSCAPE;
        }

        /// <summary>
        /// Does nothing for either known variant and throws via Err.errM otherwise. The only
        /// instances are the two constants above, so the else branch is not reached by them.
        /// </summary>
        public virtual void match() {
            if (isPortrait()) {
            } else if (isLandscape()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isPortrait() {
            return variant == 0;
        }

        public virtual bool isLandscape() {
            return variant == 1;
        }

        public override System.String ToString() {
            if (isPortrait()) {
                return "portrait";
            } else if (isLandscape()) {
                return "landscape";
            } else {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        /// <summary>
        /// Compares variant numbers, not references, so any two instances with the same variant are
        /// equal.
        /// </summary>
        public virtual bool eq(genrap.fileformatold.types.document.RSPageOrient obj) {
            if (obj == null) {
                return false;
            }
            
            return variant == obj.variant;
        }

        public override bool Equals(System.Object obj) {
            return (obj is genrap.fileformatold.types.document.RSPageOrient) && eq((genrap.fileformatold.types.document.RSPageOrient) obj);
        }
        
        /// <summary>
        /// In C#, + binds tighter than ^, so this is (variant * (variant - 79) + 1601) ^ TYPE_HASH.
        /// Portrait gives 1601 ^ TYPE_HASH; landscape gives 1 * (-78) + 1601 = 1523, then ^
        /// TYPE_HASH, so the two hashes differ.
        /// </summary>
        public override int GetHashCode() {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
        }

        public static genrap.fileformatold.types.document.RSPageOrient.Constr constructor() {
            return new Constr();
        }

        /// <summary>
        /// chosen stays -1 until a variant name is given. resultOrNull is set only by done(), and
        /// dispose() refuses to return before that.
        /// </summary>
        public class Constr {
            private int chosen;
            private genrap.fileformatold.types.document.RSPageOrient resultOrNull;

            public Constr() {
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
            }

            public virtual genrap.fileformatold.types.document.RSPageOrient dispose() {
                schema.runtime.err.SchemaException.ensure(resultOrNull != null);

                return resultOrNull;
            }

            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
                private genrap.fileformatold.types.document.RSPageOrient.Constr this_Constr;

                /// <summary>
                /// No variant has a value, so a typed variant is always rejected.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName) {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Accepts one name per builder; a second call fails the chosen == -1 check.
                /// Matching is exact and case-sensitive, and any other name throws. A null name
                /// throws NullReferenceException from the Equals call.
                /// </summary>
                public virtual void untypedVariantConstr(System.String variantName) {
                    schema.runtime.err.SchemaException.ensure(this_Constr.chosen == -1);
                    if (variantName.Equals("portrait")) {
                        this_Constr.chosen = 0;
                    } else if (variantName.Equals("landscape")) {
                        this_Constr.chosen = 1;
                    } else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Maps chosen to the shared instance. Fails if done() already ran, or if no name
                /// was given, because chosen is then still -1 and falls to the default case.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(this_Constr.resultOrNull == null);
                    switch (this_Constr.chosen) {
                        case 0:
                            this_Constr.resultOrNull = RSPageOrient.createPortrait();

                            break;

                        case 1:
                            this_Constr.resultOrNull = RSPageOrient.createLandscape();

                            break;

                        default:

                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                public VariantConstrImpl(genrap.fileformatold.types.document.RSPageOrient.Constr this_Constr) {
                    this.this_Constr = this_Constr;

                    if (this_Constr == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(this_Constr);
                    }
                }
            }
        }

        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
            private genrap.fileformatold.types.document.RSPageOrient this_RSPageOrient;

            /// <summary>
            /// Payload-free variants have nothing to traverse, so the value is always null.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                return null;
            }

            public virtual System.String getVariantName() {
                if (this_RSPageOrient.isPortrait()) {
                    return "portrait";
                } else if (this_RSPageOrient.isLandscape()) {
                    return "landscape";
                } else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }

            public VariantTraverserImpl(genrap.fileformatold.types.document.RSPageOrient this_RSPageOrient) {
                this.this_RSPageOrient = this_RSPageOrient;

                if (this_RSPageOrient == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(this_RSPageOrient);
                }
            }
        }
    }
}
