/*
 * Holds an immutable five-field value (two strings, two RelQty values and an optional EqConds)
 * together with two schema accessors for it. Instances come from create or from the copying
 * setters, which reject null for every field except conds. FieldTraverser reads the fields out by
 * index 0 to 4. Constr builds an instance by receiving the same five fields in the same order
 * through FieldConstr, finishing each field's nested constructor before the next one begins. Only
 * after done has been called does Constr.dispose hand the collected values to create.
 */
namespace genrap.fileformat.types.erschema {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.fileformat.types.expr;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using System;
    using System.ComponentModel;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelCompact : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(RelCompact));
        public const String TYPE_NAME = "RelCompact";
        private const int TYPE_HASH = 761579626;
        /// <summary>
        /// Zero marks the hash as not yet computed; GetHashCode never stores zero here, so once
        /// computed the value is kept for later calls.
        /// </summary>
        private int hash;
        private readonly String ent1;
        private readonly String ent2;
        private readonly RelQty qty1;
        private readonly RelQty qty2;
        /// <summary>
        /// May be null; create and setConds accept null here, and the equality, hash and traverser
        /// code each handle that case.
        /// </summary>
        private readonly EqConds conds;

        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : StructTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RelCompact owner;

            /// <summary>
            /// Strings are wrapped as simple values, while the nested RelQty and EqConds values
            /// supply their own traversers. Any index outside 0 to 4 raises a schema error.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                        return new SchemaTraverser(SimpleVal.createString(owner.getEnt1()));
                    }

                    case 1: {
                        return new SchemaTraverser(SimpleVal.createString(owner.getEnt2()));
                    }

                    case 2: {
                        return owner.getQty1().traverser();
                    }

                    case 3: {
                        return owner.getQty2().traverser();
                    }

                    case 4: {
                        // An absent conds yields null instead of a traverser, so callers must
                        // check for null at index 4.
                        return (owner.tryGetConds() != null ? owner.tryGetConds().traverser() : null);
                    }

                    default: {
                        throw SchemaException.err();
                    }
                }
            }

            /// <summary>
            /// No field of this type has a default value, so every index reports false; this
            /// matches FieldConstr.skipNextDefField, which always fails.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            public FieldTraverser(RelCompact value) {
                this.owner = value;
                if (value == null) {
                    ObjectImpl.getClass(value);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Count of fields begun so far, from 0 to 5; the field at index next minus 1 is the
            /// one whose nested constructor may still be open.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Each of these holds the open nested constructor for its field and is cleared once
            /// that constructor is disposed into the matching value field below.
            /// </summary>
            private SimpleConstr ent1ConstrOrNull;
            private SimpleConstr ent2ConstrOrNull;
            private RelQty.Constr qty1ConstrOrNull;
            private RelQty.Constr qty2ConstrOrNull;
            private EqConds.Constr condsConstrOrNull;
            /// <summary>
            /// Finished field values, filled in by disposePrevious as the sequence moves past each
            /// field.
            /// </summary>
            private String ent1Val;
            private String ent2Val;
            private RelQty qty1Val;
            private RelQty qty2Val;
            private EqConds condsVal;

            [JavaFlags(32)]
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : StructConstr {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private RelCompact.Constr owner;

                /// <summary>
                /// Finishes the field begun most recently by disposing its nested constructor and
                /// storing the result. For example, after nextFieldConstr has opened field 2, next
                /// is 3, so this runs case 2, stores qty1Val and clears qty1ConstrOrNull.
                /// </summary>
                private void disposePrevious() {
                    switch (owner.next - 1) {
                        // next is 0 when no field has been begun yet, so there is nothing to
                        // finish.
                        case -1: {
                            break;
                        }

                        case 0: {
                            SchemaException.ensure(owner.ent1ConstrOrNull != null);
                            owner.ent1Val = owner.ent1ConstrOrNull.dispose().asString();
                            owner.ent1ConstrOrNull = null;
                            break;
                        }

                        case 1: {
                            SchemaException.ensure(owner.ent2ConstrOrNull != null);
                            owner.ent2Val = owner.ent2ConstrOrNull.dispose().asString();
                            owner.ent2ConstrOrNull = null;
                            break;
                        }

                        case 2: {
                            SchemaException.ensure(owner.qty1ConstrOrNull != null);
                            owner.qty1Val = owner.qty1ConstrOrNull.dispose();
                            owner.qty1ConstrOrNull = null;
                            break;
                        }

                        case 3: {
                            SchemaException.ensure(owner.qty2ConstrOrNull != null);
                            owner.qty2Val = owner.qty2ConstrOrNull.dispose();
                            owner.qty2ConstrOrNull = null;
                            break;
                        }

                        case 4: {
                            // The conds field may have been skipped, leaving no constructor open.
                            // In that case condsVal already holds null from skipNextOptField.
                            if (owner.condsConstrOrNull != null) {
                                owner.condsVal = owner.condsConstrOrNull.dispose();
                                owner.condsConstrOrNull = null;
                            }
                            break;
                        }

                        // Reached only when next is above 5, that is, after more than five fields
                        // were requested.
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Closes the previous field first, then opens a nested constructor for the field
                /// at index next and advances the counter. Each returned constructor must therefore
                /// be filled before the following call.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    // Because of the post-increment, the switch sees the index of the field being
                    // opened while next already counts that field as begun.
                    switch (owner.next++) {
                        case 0: {
                            owner.ent1ConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.ent1ConstrOrNull);
                        }

                        case 1: {
                            owner.ent2ConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.ent2ConstrOrNull);
                        }

                        case 2: {
                            owner.qty1ConstrOrNull = RelQty.constructor();
                            return owner.qty1ConstrOrNull.asUntyped();
                        }

                        case 3: {
                            owner.qty2ConstrOrNull = RelQty.constructor();
                            return owner.qty2ConstrOrNull.asUntyped();
                        }

                        case 4: {
                            owner.condsConstrOrNull = EqConds.constructor();
                            return owner.condsConstrOrNull.asUntyped();
                        }

                        default: {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Only field 4 (conds) is optional, so skipping is accepted only when next is 4; a
                /// skip at any other position raises a schema error.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (owner.next++) {
                        case 4: {
                            owner.condsVal = null;
                            break;
                        }

                        default: {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// No field here has a default, so skipping a field by default is never allowed.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Fails unless all five fields have been opened or skipped, and fails on a second
                /// call through the isDone check.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(owner.isDone != true);
                    SchemaException.ensure(owner.next == 5);
                    // Finishes field 4, which no later nextFieldConstr call would dispose. Without
                    // this step condsVal would stay unset whenever conds was constructed rather
                    // than skipped.
                    this.disposePrevious();
                    owner.isDone = true;
                }

                public FieldConstr(RelCompact.Constr constr) {
                    this.owner = constr;
                    if (constr == null) {
                        ObjectImpl.getClass(constr);
                    }
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }

            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.ent1ConstrOrNull = null;
                this.ent2ConstrOrNull = null;
                this.qty1ConstrOrNull = null;
                this.qty2ConstrOrNull = null;
                this.condsConstrOrNull = null;
            }

            /// <summary>
            /// Wraps a fresh FieldConstr around this Constr so that generic schema code can fill it
            /// without knowing the concrete type.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new RelCompact.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Fails unless done has run. The stored values go to create, which checks again that
            /// the four required fields are non-null; each call builds a new instance from the same
            /// stored values.
            /// </summary>
            public virtual RelCompact dispose() {
                SchemaException.ensure(this.isDone);
                return RelCompact.create(this.ent1Val, this.ent2Val, this.qty1Val, this.qty2Val, this.condsVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        [JavaFlags(25)]
        public static RelCompact.Constr constructor() {
            return new RelCompact.Constr();
        }

        /// <summary>
        /// Stores the references as given without checks; create and the setters perform the null
        /// checks before calling this.
        /// </summary>
        private RelCompact(String ent1, String ent2, RelQty qty1, RelQty qty2, EqConds conds) {
            this.hash = 0;
            this.ent1 = ent1;
            this.ent2 = ent2;
            this.qty1 = qty1;
            this.qty2 = qty2;
            this.conds = conds;
        }

        /// <summary>
        /// Public entry for new instances: ent1, ent2, qty1 and qty2 must be non-null or a schema
        /// error is raised, while condsOrNull may be null.
        /// </summary>
        public static RelCompact create(String ent1, String ent2, RelQty qty1, RelQty qty2, EqConds condsOrNull) {
            SchemaException.ensure(ent1 != null);
            SchemaException.ensure(ent2 != null);
            SchemaException.ensure(qty1 != null);
            SchemaException.ensure(qty2 != null);
            return new RelCompact(ent1, ent2, qty1, qty2, condsOrNull);
        }

        public virtual String getEnt1() {
            return this.ent1;
        }

        public virtual String getEnt2() {
            return this.ent2;
        }

        public virtual RelQty getQty1() {
            return this.qty1;
        }

        public virtual RelQty getQty2() {
            return this.qty2;
        }

        public virtual EqConds tryGetConds() {
            return this.conds;
        }

        /// <summary>
        /// Each setter copies the other four fields into a new instance, whose hash starts at zero
        /// and is computed afresh on first use.
        /// </summary>
        public virtual RelCompact setEnt1(String ent1) {
            SchemaException.ensure(ent1 != null);
            return new RelCompact(ent1, this.ent2, this.qty1, this.qty2, this.conds);
        }

        public virtual RelCompact setEnt2(String ent2) {
            SchemaException.ensure(ent2 != null);
            return new RelCompact(this.ent1, ent2, this.qty1, this.qty2, this.conds);
        }

        public virtual RelCompact setQty1(RelQty qty1) {
            SchemaException.ensure(qty1 != null);
            return new RelCompact(this.ent1, this.ent2, qty1, this.qty2, this.conds);
        }

        public virtual RelCompact setQty2(RelQty qty2) {
            SchemaException.ensure(qty2 != null);
            return new RelCompact(this.ent1, this.ent2, this.qty1, qty2, this.conds);
        }

        /// <summary>
        /// Accepts null, which leaves the copy without a conds value.
        /// </summary>
        public virtual RelCompact setConds(EqConds condsOrNull) {
            return new RelCompact(this.ent1, this.ent2, this.qty1, this.qty2, condsOrNull);
        }

        public override bool Equals(Object obj) {
            // Null and objects of any other type compare unequal; otherwise the field-by-field
            // check in eq decides.
            return (obj is RelCompact) && this.eq((RelCompact)obj);
        }

        public virtual bool eq(RelCompact obj) {
            if (obj == null) {
                return false;
            }
            // The same reference is equal without comparing any fields.
            if ((Object)this == (Object)obj) {
                return true;
            }
            // Fields are compared in declaration order, and the chain stops at the first mismatch.
            return ((RelCompact.eqEnt1(this, obj) && RelCompact.eqEnt2(this, obj)) && RelCompact.eqQty1(this, obj) && RelCompact.eqQty2(this, obj) && RelCompact.eqConds(this, obj));
        }

        private static bool eqEnt1(RelCompact o1, RelCompact o2) {
            String v1 = o1.getEnt1();
            String v2 = o2.getEnt1();
            // Two null strings count as equal and a null against a non-null counts as unequal;
            // otherwise the string contents are compared.
            return ((Object)v1 == null ? (Object)v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2));
        }

        private static bool eqEnt2(RelCompact o1, RelCompact o2) {
            String v1 = o1.getEnt2();
            String v2 = o2.getEnt2();
            return ((Object)v1 == null ? (Object)v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2));
        }

        private static bool eqQty1(RelCompact o1, RelCompact o2) {
            RelQty v1 = o1.getQty1();
            RelQty v2 = o2.getQty1();
            return ((Object)v1 == null ? (Object)v2 == null : v2 != null && v1.eq(v2));
        }

        private static bool eqQty2(RelCompact o1, RelCompact o2) {
            RelQty v1 = o1.getQty2();
            RelQty v2 = o2.getQty2();
            return ((Object)v1 == null ? (Object)v2 == null : v2 != null && v1.eq(v2));
        }

        private static bool eqConds(RelCompact o1, RelCompact o2) {
            EqConds v1 = o1.tryGetConds();
            EqConds v2 = o2.tryGetConds();
            // Two absent conds values compare equal, and an absent value never equals a present
            // one.
            return ((Object)v1 == null ? (Object)v2 == null : v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// Produces text of the form {ent1=..., ent2=..., qty1=..., qty2=..., conds=...}, using
        /// each nested value's own string form.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("ent1=");
            sb.append(this.getEnt1());
            sb.append(", ");
            sb.append("ent2=");
            sb.append(this.getEnt2());
            sb.append(", ");
            sb.append("qty1=");
            sb.append((Object)this.getQty1());
            sb.append(", ");
            sb.append("qty2=");
            sb.append((Object)this.getQty2());
            sb.append(", ");
            sb.append("conds=");
            sb.append((Object)this.tryGetConds());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Combines per-field hashes by XOR, each offset by its own constant, starting from the
        /// same value as TYPE_HASH. The result is cached in hash, so the fields are read only on
        /// the first call per instance.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = 761579626;
                h ^= (StringImpl.hashCode(this.ent1)) + -606080522;
                h ^= (StringImpl.hashCode(this.ent2)) + -606080521;
                // qty1 and qty2 are dereferenced without a check because create and the setters
                // reject null for them.
                h ^= (this.qty1.GetHashCode()) + -605717109;
                h ^= (this.qty2.GetHashCode()) + -605717108;
                // When conds is absent, its constant is still mixed in on its own.
                h ^= (this.conds != null ? this.conds.GetHashCode() + -1610448319 : -1610448319);
                // A computed value of 0 would look uncomputed and be recalculated on every call,
                // so it is replaced by the seed constant.
                this.hash = (h != 0 ? h : 761579626);
            }
            return this.hash;
        }

        /// <summary>
        /// Returns a traverser over a new FieldTraverser bound to this instance; FieldTraverser
        /// defines the index order.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new RelCompact.FieldTraverser(this));
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
