/*
 * Holds an immutable relation record: two entity name strings, two RelQty quantities and an
 * optional EqConds, together with a builder and a field traverser. Records come from create, which
 * rejects null names and quantities, and each set method returns a modified copy. The Constr
 * builder takes the five fields in the fixed order ent1, ent2, qty1, qty2, conds through
 * FieldsConstr, which finishes each child constructor before handing out the next.
 * RelCompactXTraverser reads the fields back by the same indexes 0 to 4. Equality compares all
 * five fields, and the hash code is computed once and cached.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.types;
using java.lang;
using ocean.common;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace genrap.fileformatold.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelCompact : ImmObject
    {
        /// <summary>
        /// Schema descriptor built from this type and shared by all instances.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(RelCompact));
        public const System.String TYPE_NAME = "RelCompact";

        /// <summary>
        /// Starting value for the hash mix, and also the value stored when the mix comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 761579626;

        /// <summary>
        /// Cached hash code; 0 means "not computed yet". Every constructor resets it, so copies
        /// made by the set methods compute their own.
        /// </summary>
        private int hash;

        private readonly System.String ent1;
        private readonly System.String ent2;
        private readonly RelQty qty1;
        private readonly RelQty qty2;
        /// <summary>
        /// The only field that may be null; every other field is checked non-null before any
        /// constructor call in this file.
        /// </summary>
        private readonly EqConds conds;

        /// <summary>
        /// Does no validation, so callers must check the required fields first, as create and the
        /// set methods do.
        /// </summary>
        private RelCompact(System.String ent1, System.String ent2, RelQty qty1, RelQty qty2, EqConds conds)
        {
            {
                this.hash = 0;
                this.ent1 = ent1;
                this.ent2 = ent2;
                this.qty1 = qty1;
                this.qty2 = qty2;
                this.conds = conds;
            }
        }

        /// <summary>
        /// Only condsOrNull may be null; the other four arguments are checked with
        /// SchemaException.ensure before the instance is built.
        /// </summary>
        public static RelCompact create(System.String ent1, System.String ent2, RelQty qty1, RelQty qty2, EqConds condsOrNull)
        {
            SchemaException.ensure(ent1 != null);
            SchemaException.ensure(ent2 != null);
            SchemaException.ensure(qty1 != null);
            SchemaException.ensure(qty2 != null);
            return new RelCompact(ent1, ent2, qty1, qty2, condsOrNull);
        }

        public virtual System.String getEnt1()
        {
            return this.ent1;
        }

        public virtual System.String getEnt2()
        {
            return this.ent2;
        }

        public virtual RelQty getQty1()
        {
            return this.qty1;
        }

        public virtual RelQty getQty2()
        {
            return this.qty2;
        }

        public virtual EqConds tryGetConds()
        {
            return this.conds;
        }

        /// <summary>
        /// Like the other set methods, this leaves the current instance unchanged and returns a new
        /// one that shares the other four field values.
        /// </summary>
        public virtual RelCompact setEnt1(System.String ent1)
        {
            SchemaException.ensure(ent1 != null);
            return new RelCompact(ent1, this.ent2, this.qty1, this.qty2, this.conds);
        }

        public virtual RelCompact setEnt2(System.String ent2)
        {
            SchemaException.ensure(ent2 != null);
            return new RelCompact(this.ent1, ent2, this.qty1, this.qty2, this.conds);
        }

        public virtual RelCompact setQty1(RelQty qty1)
        {
            SchemaException.ensure(qty1 != null);
            return new RelCompact(this.ent1, this.ent2, qty1, this.qty2, this.conds);
        }

        public virtual RelCompact setQty2(RelQty qty2)
        {
            SchemaException.ensure(qty2 != null);
            return new RelCompact(this.ent1, this.ent2, this.qty1, qty2, this.conds);
        }

        /// <summary>
        /// Accepts null, so it can clear the conditions as well as replace them.
        /// </summary>
        public virtual RelCompact setConds(EqConds condsOrNull)
        {
            return new RelCompact(this.ent1, this.ent2, this.qty1, this.qty2, condsOrNull);
        }

        /// <summary>
        /// Anything that is not a RelCompact, including null, compares unequal without calling eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is RelCompact && this.eq((RelCompact)obj);
        }

        public virtual bool eq(RelCompact obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Fields are compared in declaration order and the chain stops at the first mismatch.
            return RelCompact.eqEnt1(this, obj) && RelCompact.eqEnt2(this, obj) && RelCompact.eqQty1(this, obj) && RelCompact.eqQty2(this, obj) && RelCompact.eqConds(this, obj);
        }

        /// <summary>
        /// Null-aware string comparison: two nulls are equal, one null is unequal, otherwise
        /// StringImpl.equals decides. The helpers for ent2 and the quantities follow the same
        /// pattern.
        /// </summary>
        private static bool eqEnt1(RelCompact o1, RelCompact o2)
        {
            System.String v1 = o1.getEnt1();
            System.String v2 = o2.getEnt1();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (v2 == null || !StringImpl.equals(v1, v2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqEnt2(RelCompact o1, RelCompact o2)
        {
            System.String v1 = o1.getEnt2();
            System.String v2 = o2.getEnt2();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (v2 == null || !StringImpl.equals(v1, v2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqQty1(RelCompact o1, RelCompact o2)
        {
            RelQty v1 = o1.getQty1();
            RelQty v2 = o2.getQty1();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (v2 == null || !v1.eq(v2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqQty2(RelCompact o1, RelCompact o2)
        {
            RelQty v1 = o1.getQty2();
            RelQty v2 = o2.getQty2();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (v2 == null || !v1.eq(v2))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The null branches matter here, because conds is optional: a record without conds never
        /// equals one with conds, even if every other field matches.
        /// </summary>
        private static bool eqConds(RelCompact o1, RelCompact o2)
        {
            EqConds v1 = o1.tryGetConds();
            EqConds v2 = o2.tryGetConds();
            if (v1 == null)
            {
                if (v2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (v2 == null || !v1.eq(v2))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Produces text of the form {ent1=..., ent2=..., qty1=..., qty2=..., conds=...}, with the
        /// quantities and conds shown through their own string forms.
        /// </summary>
        public override System.String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("ent1=");
            sb.append(this.getEnt1());
            sb.append(", ");
            sb.append("ent2=");
            sb.append(this.getEnt2());
            sb.append(", ");
            sb.append("qty1=");
            sb.append((object)this.getQty1());
            sb.append(", ");
            sb.append("qty2=");
            sb.append((object)this.getQty2());
            sb.append(", ");
            sb.append("conds=");
            sb.append((object)this.tryGetConds());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Each field's hash is offset by its own constant before the XOR. Without the offsets, two
        /// records with the names swapped (ent1 "A", ent2 "B" against ent1 "B", ent2 "A") would
        /// hash alike, and equal names would cancel out. A missing conds still adds a fixed
        /// constant. qty1 and qty2 are used without a null check because create and the setters
        /// forbid null there.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int tmp = TYPE_HASH;
                tmp ^= StringImpl.hashCode(this.ent1) - 606080522;
                tmp ^= StringImpl.hashCode(this.ent2) - 606080521;
                tmp ^= this.qty1.GetHashCode() - 605717109;
                tmp ^= this.qty2.GetHashCode() - 605717108;
                tmp ^= this.conds != null ? this.conds.GetHashCode() - 1610448319 : -1610448319;
                // A zero result is replaced by TYPE_HASH so that the cache never holds 0.
                // Otherwise such a record would look uncomputed and be rehashed on every call.
                this.hash = tmp != 0 ? tmp : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps a struct traverser over this record so callers can read fields by index.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser((StructTraverser)new RelCompactXTraverser(this));
        }

        /// <summary>
        /// Returns a new, empty builder; each builder produces one record.
        /// </summary>
        [JavaFlags(25)]
        public static RelCompact.Constr constructor()
        {
            return new RelCompact.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the field that nextFieldConstr or skipNextOptField will take next, from 0
            /// to 5. The field handed out most recently is next - 1.
            /// </summary>
            private int next;
            /// <summary>
            /// Set only by done; dispose refuses to build until it is true.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Child constructors for the fields in progress. Each one is non-null only between
            /// being handed out and being finished by disposePrevious.
            /// </summary>
            private SimpleConstr ent1ConstrOrNull;
            private SimpleConstr ent2ConstrOrNull;
            private RelQty.Constr qty1ConstrOrNull;
            private RelQty.Constr qty2ConstrOrNull;
            private EqConds.Constr condsConstrOrNull;
            /// <summary>
            /// Values of the finished fields, filled by disposePrevious and read by dispose.
            /// </summary>
            private System.String ent1Val;
            private System.String ent2Val;
            private RelQty qty1Val;
            private RelQty qty2Val;
            private EqConds condsVal;

            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.ent1ConstrOrNull = null;
                this.ent2ConstrOrNull = null;
                this.qty1ConstrOrNull = null;
                this.qty2ConstrOrNull = null;
                this.condsConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                // The FieldsConstr works directly on this builder's fields, so progress made
                // through the untyped view is what dispose later sees.
                return new UntypedConstr((StructConstr)new RelCompact.Constr.FieldsConstr(this));
            }

            /// <summary>
            /// Requires done to have run; create then checks once more that the four required
            /// values are non-null.
            /// </summary>
            public virtual RelCompact dispose()
            {
                SchemaException.ensure(this.isDone);
                return RelCompact.create(this.ent1Val, this.ent2Val, this.qty1Val, this.qty2Val, this.condsVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute()]
            public class FieldsConstr : StructConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private RelCompact.Constr owner;

                /// <summary>
                /// Finishes the child constructor handed out by the previous call, chosen by next -
                /// 1. For example, after field 2 (qty1) was handed out, next is 3, so the next call
                /// stores qty1Val and releases the child. Case -1 covers the first call, when
                /// nothing has been handed out yet.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            {
                                break;
                            }

                        case 0:
                            {
                                SchemaException.ensure(this.owner.ent1ConstrOrNull != null);
                                // The string child yields a simple value, which is converted to
                                // the name string.
                                this.owner.ent1Val = this.owner.ent1ConstrOrNull.dispose().asString();
                                this.owner.ent1ConstrOrNull = null;
                                break;
                            }

                        case 1:
                            {
                                SchemaException.ensure(this.owner.ent2ConstrOrNull != null);
                                this.owner.ent2Val = this.owner.ent2ConstrOrNull.dispose().asString();
                                this.owner.ent2ConstrOrNull = null;
                                break;
                            }

                        case 2:
                            {
                                SchemaException.ensure(this.owner.qty1ConstrOrNull != null);
                                this.owner.qty1Val = this.owner.qty1ConstrOrNull.dispose();
                                this.owner.qty1ConstrOrNull = null;
                                break;
                            }

                        case 3:
                            {
                                SchemaException.ensure(this.owner.qty2ConstrOrNull != null);
                                this.owner.qty2Val = this.owner.qty2ConstrOrNull.dispose();
                                this.owner.qty2ConstrOrNull = null;
                                break;
                            }

                        case 4:
                            {
                                // The conds child may be absent because skipNextOptField advances
                                // past index 4 without creating one. In that case condsVal keeps
                                // the null set by the skip.
                                if (this.owner.condsConstrOrNull != null)
                                {
                                    this.owner.condsVal = this.owner.condsConstrOrNull.dispose();
                                    this.owner.condsConstrOrNull = null;
                                }
                                break;
                            }

                        default:
                            {
                                // Reached when next - 1 is above 4, that is, on a call after all
                                // five fields have been taken.
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// The previous field is finished first, then a child for the current index is
                /// created. The post-increment switches on the old value of next, so the first call
                /// returns the ent1 child and leaves next at 1.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    {
                        switch (this.owner.next++)
                        {
                            case 0:
                                {
                                    // Both entity names are built as simple values and turned into
                                    // strings when finished.
                                    this.owner.ent1ConstrOrNull = SimpleConstr.create();
                                    return new UntypedConstr(this.owner.ent1ConstrOrNull);
                                }

                            case 1:
                                {
                                    this.owner.ent2ConstrOrNull = SimpleConstr.create();
                                    return new UntypedConstr(this.owner.ent2ConstrOrNull);
                                }

                            case 2:
                                {
                                    // The quantities and the conditions use their own types'
                                    // builders, exposed in untyped form.
                                    this.owner.qty1ConstrOrNull = RelQty.constructor();
                                    return this.owner.qty1ConstrOrNull.asUntyped();
                                }

                            case 3:
                                {
                                    this.owner.qty2ConstrOrNull = RelQty.constructor();
                                    return this.owner.qty2ConstrOrNull.asUntyped();
                                }

                            case 4:
                                {
                                    this.owner.condsConstrOrNull = EqConds.constructor();
                                    return this.owner.condsConstrOrNull.asUntyped();
                                }

                            default:
                                {
                                    throw SchemaException.err();
                                }
                        }
                    }
                }

                /// <summary>
                /// Only the conds field (index 4) may be skipped. Skipping it sets condsVal to
                /// null; skipping any required field throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    {
                        switch (this.owner.next++)
                        {
                            case 4:
                                {
                                    this.owner.condsVal = null;
                                    break;
                                }

                            default:
                                {
                                    throw SchemaException.err();
                                }
                        }
                    }
                }

                /// <summary>
                /// No field of this record has a default value, so this call always throws,
                /// consistent with isDefault returning false.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Needs all five fields to have been taken (next == 5) and done not to have been
                /// called already. The final disposePrevious finishes field 4; only then is the
                /// builder marked done for dispose.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 5);
                    this.disposePrevious();
                    {
                        this.owner.isDone = true;
                    }
                }

                public FieldsConstr(RelCompact.Constr a)
                {
                    this.owner = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override System.String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute()]
        public class RelCompactXTraverser : StructTraverser
        {
            /// <summary>
            /// Record whose fields this traverser exposes.
            /// </summary>
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RelCompact target;

            /// <summary>
            /// Uses the same index order as the builder. Names are wrapped as simple string values,
            /// quantities and conds give their own traversers, and a missing conds yields null
            /// rather than a traverser.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        {
                            return new SchemaTraverser(SimpleVal.createString(this.target.getEnt1()));
                        }

                    case 1:
                        {
                            return new SchemaTraverser(SimpleVal.createString(this.target.getEnt2()));
                        }

                    case 2:
                        {
                            return this.target.getQty1().traverser();
                        }

                    case 3:
                        {
                            return this.target.getQty2().traverser();
                        }

                    case 4:
                        {
                            return this.target.tryGetConds() == null ? null : this.target.tryGetConds().traverser();
                        }

                    default:
                        {
                            throw SchemaException.err();
                        }
                }
            }

            /// <summary>
            /// No field has a default value, so this is false for every index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public RelCompactXTraverser(RelCompact a)
            {
                this.target = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
