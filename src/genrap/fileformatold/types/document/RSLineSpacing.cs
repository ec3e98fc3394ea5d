/*
 * Holds a line-spacing value as an immutable union of three cases: a multiple stored as a boxed
 * double, or an accurate or at-least Length. The private constructor records a variant code (0, 1
 * or 2) next to a non-null value. Each isX/asX pair tests that code and casts the value. Constr
 * builds an instance step by step for the schema runtime: a variant name is picked once, the
 * caller fills that case's sub-constructor, and done assembles the result that dispose hands back.
 * VariantTraverserImpl goes the other way, exposing the stored case's name and value for reading.
 */
using com.ms.vjsharp.lang;
using schema.runtime.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;
using genrap.fileformatold.types.@base;

namespace genrap.fileformatold.types.document
{
    public class RSLineSpacing : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSLineSpacing));
        public const string TYPE_NAME = "RSLineSpacing";
        private const int TYPE_HASH = (-417526610);
        /// <summary>
        /// Lazily cached hash code, where 0 means not yet computed; it is the only field written
        /// after construction.
        /// </summary>
        private int hash;
        /// <summary>
        /// Case tag: 0 is multiple, 1 is accurate and 2 is atLeast. The isX methods and the Constr
        /// switch all rely on this numbering.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Private so that instances come only from the three createX factories, which keep the
        /// variant code and value type paired.
        /// </summary>
        private RSLineSpacing(int variant, object value)
        {
            this.hash = 0;
            // Rejects a null payload, so every instance carries a value.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSLineSpacing createMultiple(double value)
        {
            // The double is boxed in a java.lang.Double so that all three cases share the single
            // object field. asMultiple unboxes it again.
            return new RSLineSpacing(0, new java.lang.Double(value));
        }

        public static RSLineSpacing createAccurate(Length value)
        {
            return new RSLineSpacing(1, value);
        }

        public static RSLineSpacing createAtLeast(Length value)
        {
            return new RSLineSpacing(2, value);
        }

        public virtual bool isMultiple()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// Calling this on an accurate or atLeast instance fails the ensure rather than attempting
        /// a bad cast. The same guard protects asAccurate and asAtLeast.
        /// </summary>
        public virtual double asMultiple()
        {
            SchemaException.ensure(this.isMultiple());
            return ((java.lang.Double) this.value).doubleValue();
        }

        public virtual bool isAccurate()
        {
            return this.variant == 1;
        }

        public virtual Length asAccurate()
        {
            SchemaException.ensure(this.isAccurate());
            return (Length) this.value;
        }

        public virtual bool isAtLeast()
        {
            return this.variant == 2;
        }

        public virtual Length asAtLeast()
        {
            SchemaException.ensure(this.isAtLeast());
            return (Length) this.value;
        }

        /// <summary>
        /// Only checks that the variant is one of the three known codes. For any other code it
        /// throws the error built by Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (this.isMultiple())
            {
            }
            else if (this.isAccurate())
            {
            }
            else if (this.isAtLeast())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Visits the accessor for the current case, so its ensure and cast both run. The returned
        /// value is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isMultiple())
            {
                this.asMultiple();
            }
            else if (this.isAccurate())
            {
                this.asAccurate();
            }
            else if (this.isAtLeast())
            {
                this.asAtLeast();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Renders the case name with its value, for example createMultiple(1.5) gives
        /// "multiple(1.5)". The Length cases print through the Length object's own string form.
        /// </summary>
        public override string ToString()
        {
            if (this.isMultiple()) return (new java.lang.StringBuffer()).append("multiple(").append(this.asMultiple()).append(")").ToString();
            if (this.isAccurate()) return (new java.lang.StringBuffer()).append("accurate(").append((object) this.asAccurate()).append(")").ToString();
            if (this.isAtLeast()) return (new java.lang.StringBuffer()).append("atLeast(").append((object) this.asAtLeast()).append(")").ToString();
            throw SchemaException.err();
        }

        /// <summary>
        /// Two instances are equal when they have the same variant code and their values compare
        /// equal with Equals. The reference check is a shortcut for comparing an instance with
        /// itself.
        /// </summary>
        public virtual bool eq(RSLineSpacing obj)
        {
            if (obj == null) return false;
            if ((object) this == (object) obj) return true;
            if (this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value))))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool Equals(object obj)
        {
            return (obj is RSLineSpacing) && this.eq((RSLineSpacing) obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds the hash from the variant alone: variant 0 gives 0*(0-79)+1601 = 1601,
                // variant 1 gives 1*(1-79)+1601 = 1523, and variant 2 gives 2*(2-79)+1601 = 1447.
                // The value's hash is then XORed in.
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    result = result ^ ((this.value is string) ? StringImpl.hashCode((string) this.value) : ObjectImpl.hashCode(this.value));
                }
                else
                {
                    result = result ^ TYPE_HASH;
                }
                // A computed hash of 0 would look uncomputed and be recalculated on every call, so
                // TYPE_HASH is stored in its place.
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps this instance for read-only schema traversal through VariantTraverserImpl.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Single-use builder. A caller makes exactly one typedVariantConstr call, fills the
        /// returned sub-constructor, calls done, and then calls dispose.
        /// </summary>
        public class Constr
        {
            private SimpleConstr multipleConstr;
            private Length.Constr accurateConstr;
            private Length.Constr atLeastConstr;
            /// <summary>
            /// Variant code picked by typedVariantConstr, or -1 while no variant has been chosen
            /// yet.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Remains null until done builds the instance, which is how dispose tells that
            /// construction has finished.
            /// </summary>
            private RSLineSpacing resultOrNull;

            public Constr()
            {
                this.multipleConstr = null;
                this.accurateConstr = null;
                this.atLeastConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new VariantConstrImpl(this));
            }

            /// <summary>
            /// Fails unless done has already produced the result.
            /// </summary>
            public virtual RSLineSpacing dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            /// <summary>
            /// Adapts the outer Constr to the runtime's VariantConstr interface. It writes the
            /// choice and the sub-constructors straight into the owner's fields.
            /// </summary>
            public class VariantConstrImpl : VariantConstr
            {
                private RSLineSpacing.Constr owner;

                public VariantConstrImpl(RSLineSpacing.Constr owner)
                {
                    this.owner = owner;
                }

                /// <summary>
                /// The guard allows only one choice per builder, so a second call fails. The name
                /// is matched exactly against "multiple", "accurate" and "atLeast", and any other
                /// name throws. The returned UntypedConstr is what the caller fills with that
                /// case's value.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (variantName.Equals("multiple"))
                    {
                        this.owner.chosen = 0;
                        this.owner.multipleConstr = SimpleConstr.create();
                        return new UntypedConstr(this.owner.multipleConstr);
                    }
                    else if (variantName.Equals("accurate"))
                    {
                        this.owner.chosen = 1;
                        this.owner.accurateConstr = Length.constructor();
                        return this.owner.accurateConstr.asUntyped();
                    }
                    else if (variantName.Equals("atLeast"))
                    {
                        this.owner.chosen = 2;
                        this.owner.atLeastConstr = Length.constructor();
                        return this.owner.atLeastConstr.asUntyped();
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }

                public virtual void untypedVariantConstr(string variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    throw SchemaException.err();
                }

                /// <summary>
                /// Guarded so that the result is built at most once. It takes the finished value
                /// out of the sub-constructor for the chosen case and passes it to the matching
                /// factory. If no variant was chosen, chosen is still -1 and the default branch
                /// throws.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen)
                    {
                        case 0:
                            // The multiple case is read from a SimpleConstr as a double. This
                            // mirrors the SimpleVal.createDouble that the traverser produces.
                            this.owner.resultOrNull = RSLineSpacing.createMultiple(this.owner.multipleConstr.dispose().asDouble());
                            break;

                        case 1:
                            this.owner.resultOrNull = RSLineSpacing.createAccurate(this.owner.accurateConstr.dispose());
                            break;

                        case 2:
                            this.owner.resultOrNull = RSLineSpacing.createAtLeast(this.owner.atLeastConstr.dispose());
                            break;

                        default:
                            throw SchemaException.err();
                    }
                }
            }
        }

        /// <summary>
        /// Read-side counterpart of VariantConstrImpl. It reports the same variant names and value
        /// shapes that the builder accepts.
        /// </summary>
        public class VariantTraverserImpl : VariantTraverser
        {
            private RSLineSpacing owner;

            public VariantTraverserImpl(RSLineSpacing owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// A multiple is wrapped as a simple double value. The two Length cases hand off to the
            /// Length object's own traverser.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (this.owner.isMultiple())
                {
                    return new SchemaTraverser(SimpleVal.createDouble(this.owner.asMultiple()));
                }
                else if (this.owner.isAccurate())
                {
                    return this.owner.asAccurate().traverser();
                }
                else if (this.owner.isAtLeast())
                {
                    return this.owner.asAtLeast().traverser();
                }
                else
                {
                    throw SchemaException.err();
                }
            }

            public virtual string getVariantName()
            {
                if (this.owner.isMultiple()) return "multiple";
                if (this.owner.isAccurate()) return "accurate";
                if (this.owner.isAtLeast()) return "atLeast";
                throw SchemaException.err();
            }
        }
    }
}
