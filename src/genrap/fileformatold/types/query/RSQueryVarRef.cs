/*
 * Holds one ValueExprWithText as an immutable schema value, with value equality, a cached hash and
 * a text form like {expr=...}. Instances come only from create or setExpr, and both reject null,
 * so expr is never null afterwards. The nested Constr builds an instance through the untyped
 * StructConstr protocol. A caller asks FieldsConstr for the one field's constructor, fills it and
 * calls done, and only then may dispose return the result. FieldsTraverser goes the other way,
 * exposing field 0 as the expression's own traverser.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.query {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryVarRef
        : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(RSQueryVarRef));

        public const string TYPE_NAME = "RSQueryVarRef";

        /// <summary>
        /// Seed of the hash, and the value stored in its place when the computed hash comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 14843347;
        /// <summary>
        /// Lazily computed hash. 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private           int hash;
        private readonly  ValueExprWithText expr;

        /// <summary>
        /// Private, so the null checks in create and setExpr are the only way to build an instance.
        /// </summary>
        private RSQueryVarRef(ValueExprWithText expr) {this.hash = 0;this.expr = expr;}

        /// <summary>
        /// Rejects a null expression through SchemaException.ensure before building. This is what
        /// lets GetHashCode call expr.GetHashCode without a null test.
        /// </summary>
        public static RSQueryVarRef create(ValueExprWithText expr) {
            int notNull;
            if(expr == null) {
                notNull = 0;
            }
            else {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            return new RSQueryVarRef(expr);
        }

        public virtual ValueExprWithText getExpr() {return this.expr;}

        /// <summary>
        /// Leaves this instance unchanged. It returns a fresh RSQueryVarRef holding the given
        /// expression, after the same null check as create.
        /// </summary>
        public virtual RSQueryVarRef setExpr(ValueExprWithText expr) {
            int notNull;
            if(expr == null) {
                notNull = 0;
            }
            else {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            return new RSQueryVarRef(expr);
        }

        /// <summary>
        /// True only for another RSQueryVarRef whose expression matches under eq. Any other type,
        /// or null, gives false.
        /// </summary>
        public override bool Equals(object obj) {
            int equal;
            if(!(obj is RSQueryVarRef) || !this.eq((RSQueryVarRef)obj)) {
                equal = 0;
            }
            else {
                equal = 1;
            }

            return equal != 0;
        }

        /// <summary>
        /// Null gives false and the same reference gives true at once. Otherwise the two
        /// expressions are compared with their own eq.
        /// </summary>
        public virtual bool eq(RSQueryVarRef obj) {
            if(obj == null) {
                return false;
            }
            else if((object)this == (object)obj) {
                return true;
            }
            else {
                return eqExpr(this, obj);
            }
        }

        /// <summary>
        /// Two null expressions count as equal, and one null against one non-null as unequal.
        /// Otherwise ValueExprWithText.eq decides.
        /// </summary>
        private static bool eqExpr(RSQueryVarRef o1, RSQueryVarRef o2) {
            ValueExprWithText expr1 = o1.getExpr();
            ValueExprWithText expr2 = o2.getExpr();
            int equal;
            if(expr1 == null) {
                if(expr2 != null) {
                    equal = 0;
                }
                else {
                    equal = 1;
                }
            }
            else if(expr2 != null && expr1.eq(expr2)) {
                equal = 1;
            }
            else {
                equal = 0;
            }

            return equal != 0;
        }

        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("expr=");
            buf.append((object)this.getExpr());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Computed once and cached as h = 14843347 XOR (expr hash + -606070971), with the addition
        /// wrapping in the default unchecked context. For example, an expression hash of 606070971
        /// makes the sum 0, so h = 14843347. A result of 0 is replaced by 14843347 so that 0 keeps
        /// meaning not yet computed.
        /// </summary>
        public override int GetHashCode() {
            if(this.hash == 0) {
                int h = 14843347;
                h ^= this.expr.GetHashCode() + -606070971;
                this.hash = h != 0 ? h : 14843347;
            }

            return this.hash;
        }

        /// <summary>
        /// Exposes the single field to generic schema walkers through FieldsTraverser.
        /// </summary>
        public virtual SchemaTraverser traverser() { return new SchemaTraverser(new RSQueryVarRef.FieldsTraverser(this)); }

        [JavaFlags(25)]
        public static RSQueryVarRef.Constr constructor() {return new RSQueryVarRef.Constr();}

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Mutable builder that collects the expression while FieldsConstr steps through the
        /// fields. next counts the fields started, and isDone marks a finished build.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Index of the next field to start: 0 before the expression field, 1 after it.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Constructor of the field currently being filled, or null when no field is pending.
            /// </summary>
            private ValueExprWithText.Constr exprConstrOrNull;
            private ValueExprWithText exprVal;

            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.exprConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new RSQueryVarRef.Constr.FieldsConstr(this));
            }

            /// <summary>
            /// Valid only after FieldsConstr.done has run. create then checks again that the
            /// disposed expression is not null.
            /// </summary>
            public virtual RSQueryVarRef dispose() {
                SchemaException.ensure(this.isDone);
                return RSQueryVarRef.create(this.exprVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {return ObjectImpl.jloToString(this);}

            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class FieldsConstr : StructConstr {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private RSQueryVarRef.Constr owner;

                /// <summary>
                /// Finishes the field started last. previous is -1 when no field has started, so
                /// nothing happens. A value of 0 means the expression constructor is disposed into
                /// exprVal and cleared. Any other index throws, since the type has one field.
                /// </summary>
                private void disposePrevious() {
                    int previous = this.owner.next - 1;
                    switch(previous) {
                    case -1:
                        break;
                    case 0:
                        int notNull;
                        if(this.owner.exprConstrOrNull == null) {
                            notNull = 0;
                        }
                        else {
                            notNull = 1;
                        }

                        SchemaException.ensure(notNull != 0);
                        this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                        this.owner.exprConstrOrNull = null;
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Flushes any pending field, then hands out a fresh ValueExprWithText constructor
                /// for field 0. A second call disposes the first field and then throws, because
                /// next is already 1.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch(this.owner.next++) {
                    case 0:
                        this.owner.exprConstrOrNull = ValueExprWithText.constructor();
                        return this.owner.exprConstrOrNull.asUntyped();
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// The only field is required, so this always throws, after flushing the pending
                /// field and advancing next.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch(this.owner.next++) {
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// No field has a default, so skipping one is always an error.
                /// </summary>
                public virtual void skipNextDefField() {throw SchemaException.err();}

                /// <summary>
                /// Requires that done has not run yet and that exactly one field was started (next
                /// == 1). Only then is the expression disposed and the builder marked complete,
                /// which dispose checks.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.owner.isDone);
                    int allFields;
                    if(this.owner.next == 1) {
                        allFields = 1;
                    }
                    else {
                        allFields = 0;
                    }

                    SchemaException.ensure(allFields != 0);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldsConstr(RSQueryVarRef.Constr owner) {
                    this.owner = owner;
                    if(owner == null) {
                        ObjectImpl.getClass(owner);
                    }
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {return ObjectImpl.jloToString(this);}
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class FieldsTraverser : StructTraverser {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RSQueryVarRef owner;

            /// <summary>
            /// Field 0 is the expression. Any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch(fieldIndex) {
                case 0:
                    return this.owner.getExpr().traverser();
                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// No field of this type has a default value, so this gives false for every index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {return false;}

            public FieldsTraverser(RSQueryVarRef owner) {
                this.owner = owner;
                if(owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {return ObjectImpl.jloToString(this);}
        }
    }
}
