/*
 * Holds an immutable value that is one of three variants, auto, range carrying an RSRange payload,
 * or unknownVariant, stored as an int tag plus an optional payload. The payload-less variants come
 * from shared instances, while each range is a new instance. Readers branch with the is/as pairs,
 * ToString, or a SchemaTraverser whose adapter reports the variant name and any nested traverser.
 * Writers build a value through Constr, whose adapter takes exactly one variant choice, then done,
 * then dispose. Equality and the cached hash code both combine the tag with the payload.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformat.types.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSValueRange : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSValueRange));
        public const string TYPE_NAME = "RSValueRange";
        /// <summary>
        /// Mixed into the hash of payload-less variants, and used in place of a computed hash that
        /// comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -1393967251;
        /// <summary>
        /// Lazily filled hash cache, where 0 means not yet computed, which is why GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash;
        /// <summary>
        /// Shared instances returned by createAuto and createUnknownVariant, so the reference check
        /// in eq settles most comparisons of these variants at once.
        /// </summary>
        private static readonly RSValueRange CONST_AUTO = new RSValueRange(0);
        private static readonly RSValueRange CONST_UNKNOWNVARIANT = new RSValueRange(2);
        /// <summary>
        /// Tag: 0 is auto, 1 is range, 2 is unknownVariant. Constr.chosen and the switch in done
        /// use the same numbers.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        private RSValueRange(int variant)
            : base() {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Requires a non-null payload, so a range instance always has a value, while the
        /// one-argument constructor leaves it null.
        /// </summary>
        private RSValueRange(int variant, object value)
            : base() {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSValueRange createAuto() {
            return RSValueRange.CONST_AUTO;
        }

        /// <summary>
        /// Allocates a new instance on every call, so two ranges built from equal RSRange values
        /// are Equals but not the same reference.
        /// </summary>
        public static RSValueRange createRange(RSRange value) {
            return new RSValueRange(1, value);
        }

        public static RSValueRange createUnknownVariant() {
            return RSValueRange.CONST_UNKNOWNVARIANT;
        }

        public static RSValueRange mkRange(double min, double max) {
            return RSValueRange.createRange(RSRange.create(min, max));
        }

        public virtual bool isAuto() {
            return this.variant == 0;
        }

        public virtual bool isRange() {
            return this.variant == 1;
        }

        /// <summary>
        /// Requires the range variant, so calling it on auto or unknownVariant fails the check
        /// instead of returning null.
        /// </summary>
        public virtual RSRange asRange() {
            schema.runtime.err.SchemaException.ensure(this.isRange());
            return (RSRange)this.value;
        }

        public virtual bool isUnknownVariant() {
            return this.variant == 2;
        }

        /// <summary>
        /// Checks that the tag is one of the three known variants, throwing through Err.errM
        /// otherwise, without touching the payload.
        /// </summary>
        public virtual void match() {
            if (this.isAuto()) {
            } else if (!this.isRange()) {
                if (!this.isUnknownVariant()) {
                    throw ocean.common.Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Same check as match, but for a range it also reads the payload through asRange and its
        /// cast.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isAuto()) {
            } else if (this.isRange()) {
                this.asRange();
            } else if (!this.isUnknownVariant()) {
                throw ocean.common.Err.errM(this);
            }
        }

        public override string ToString() {
            if (this.isAuto()) return "auto";
            if (this.isRange()) {
                // Wraps the payload's own text, giving "range(" followed by the RSRange's ToString
                // and ")".
                return new java.lang.StringBuffer().append("range(").append((object)this.asRange()).append(")").ToString();
            }
            if (this.isUnknownVariant()) return "unknownVariant";
            // Reached only for a tag outside 0 to 2.
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(RSValueRange obj) {
            if (obj == null) return false;
            if ((object)this == (object)obj) return true;
            // Payloads are compared with Equals, so RSRange's own equality decides whether two
            // ranges match; a null payload equals only another null payload.
            return this.variant == obj.variant
                && (this.value != null ? obj.value != null && this.value.Equals(obj.value) : obj.value == null);
        }

        public override bool Equals(object obj) {
            return obj is RSValueRange && this.eq((RSValueRange)obj);
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // Seeds from the tag: auto gives 0*(0-79)+1601 = 1601, range gives 1*(-78)+1601 =
                // 1523, unknownVariant gives 2*(-77)+1601 = 1447.
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    int current = result;
                    object valueObject = this.value;
                    // A range hash is the seed XORed with the payload's hash, which keeps it
                    // consistent with eq comparing payloads by Equals.
                    result = current ^ (valueObject is string ? StringImpl.hashCode((string)valueObject) : ObjectImpl.hashCode(valueObject));
                } else {
                    result ^= TYPE_HASH;
                }
                // A zero result is replaced so the cache check above does not recompute it on
                // every call.
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }

        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new RSValueRange.VariantTraverserAdapter(this));
        }

        public static RSValueRange.Constr constructor() {
            return new RSValueRange.Constr();
        }

        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builder used through asUntyped: one call to typedVariantConstr or untypedVariantConstr
        /// picks the variant, done builds the result, and dispose returns it.
        /// </summary>
        public class Constr {
            private RSRange.Constr rangeConstr;
            /// <summary>
            /// -1 means no variant chosen yet; 0 to 2 match the RSValueRange tag values.
            /// </summary>
            private int chosen;
            private RSValueRange resultOrNull;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.rangeConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new RSValueRange.Constr.VariantConstrAdapter(this));
            }

            public virtual RSValueRange dispose() {
                // Requires that done has already run; before that resultOrNull is still null.
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            public new virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.InnerAttribute]
            public class VariantConstrAdapter : VariantConstr {

                [EditorBrowsable(EditorBrowsableState.Never)]
                private RSValueRange.Constr constr;

                /// <summary>
                /// Only "range" takes a payload, so it records tag 1 and returns a fresh RSRange
                /// builder that the caller must fill before calling done. Any other name, or a
                /// second choice, fails.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure(this.constr.chosen == -1);
                    if (StringImpl.equals(variantName, (object)"range")) {
                        this.constr.chosen = 1;
                        this.constr.rangeConstr = RSRange.constructor();
                        return this.constr.rangeConstr.asUntyped();
                    }
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Accepts only the payload-less names, "auto" giving tag 0 and "unknownVariant"
                /// giving tag 2, and like the typed path allows a single choice per builder.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure(this.constr.chosen == -1);
                    if (StringImpl.equals(variantName, (object)"auto")) {
                        this.constr.chosen = 0;
                    } else {
                        if (!StringImpl.equals(variantName, (object)"unknownVariant")) {
                            throw schema.runtime.err.SchemaException.err();
                        }
                        this.constr.chosen = 2;
                    }
                }

                /// <summary>
                /// Runs at most once per builder. For range it calls dispose on the nested RSRange
                /// builder, which must therefore already be complete. With no variant chosen it
                /// reaches the default case and throws.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(this.constr.resultOrNull == null);
                    switch (this.constr.chosen) {
                        case 0:
                            this.constr.resultOrNull = RSValueRange.createAuto();
                            break;
                        case 1:
                            this.constr.resultOrNull = RSValueRange.createRange(this.constr.rangeConstr.dispose());
                            break;
                        case 2:
                            this.constr.resultOrNull = RSValueRange.createUnknownVariant();
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                public VariantConstrAdapter(RSValueRange.Constr constr)
                    : base() {
                    this.constr = constr;
                }

                public new virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [com.ms.vjsharp.cor.InnerAttribute]
        public class VariantTraverserAdapter : VariantTraverser {

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RSValueRange owner;

            /// <summary>
            /// Returns the nested traverser only for range; auto and unknownVariant carry no
            /// payload and yield null.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                if (this.owner.isAuto()) return null;
                if (this.owner.isRange()) {
                    return this.owner.asRange().traverser();
                }
                if (this.owner.isUnknownVariant()) return null;
                throw schema.runtime.err.SchemaException.err();
            }

            /// <summary>
            /// Reports the same strings that the Constr adapter accepts, so a traversed value can
            /// be rebuilt by passing its name back to the builder.
            /// </summary>
            public virtual string getVariantName() {
                if (this.owner.isAuto()) return "auto";
                if (this.owner.isRange()) return "range";
                if (this.owner.isUnknownVariant()) return "unknownVariant";
                throw schema.runtime.err.SchemaException.err();
            }

            public VariantTraverserAdapter(RSValueRange owner)
                : base() {
                this.owner = owner;
            }

            public new virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
