/*
 * Pairs an operand ValueExpr with the UnaryExprKind applied to it, as an immutable value whose
 * setters return new copies. create and both setters reject null fields, so ToString and
 * GetHashCode can use the fields without null checks. The nested Constr builds an instance field
 * by field in a fixed order, expr at index 0 and then kind at index 1, through StructConstrHelper;
 * TraverseHelper reads fields by the same indices. A build finishes with done, which collects the
 * last field, followed by dispose, which passes both values to create.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.fileformatold.types.query {
    public class UnaryValueExpr : ImmObject {

        public const String TYPE_NAME = "UnaryValueExpr";
        private const int TYPE_HASH = 1939224247;

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UnaryValueExpr));

        /// <summary>
        /// A lazily computed hash, where zero means not yet computed.
        /// </summary>
        private int hash;

        private readonly ValueExpr expr;
        private readonly UnaryExprKind kind;

        /// <summary>
        /// Does no checking of its own; every path that reaches it (create and the two setters) has
        /// already rejected null.
        /// </summary>
        private UnaryValueExpr(
            ValueExpr expr,
            UnaryExprKind kind) {
           this.expr = expr;
           this.kind = kind;
        }

        public static UnaryValueExpr create(
            ValueExpr expr,
            UnaryExprKind kind) {
            SchemaException.ensure(expr != null);
            SchemaException.ensure(kind != null);
            return new UnaryValueExpr(
                expr,
                kind);
        }

        public virtual ValueExpr getExpr() { return expr; }
        public virtual UnaryExprKind getKind() { return kind; }

        /// <summary>
        /// Leaves this instance unchanged and returns a new one with the given expr and the current
        /// kind.
        /// </summary>
        public virtual UnaryValueExpr setExpr(ValueExpr expr) {
            SchemaException.ensure(expr != null);
            return new UnaryValueExpr(
                expr,
                kind);
        }

        /// <summary>
        /// Leaves this instance unchanged and returns a new one with the current expr and the given
        /// kind.
        /// </summary>
        public virtual UnaryValueExpr setKind(UnaryExprKind kind) {
            SchemaException.ensure(kind != null);
            return new UnaryValueExpr(
                expr,
                kind);
        }

        public override bool Equals(System.Object obj) {
            return obj is UnaryValueExpr && eq((UnaryValueExpr) obj);
        }

        /// <summary>
        /// Equal when both fields are equal under their own eq methods; the reference check skips
        /// that work for the same instance.
        /// </summary>
        public virtual bool eq(UnaryValueExpr obj) {
            return obj != null
                && (this == obj || eqExpr(this, obj) && eqKind(this, obj));
        }

        private static bool eqExpr(UnaryValueExpr o1, UnaryValueExpr o2) {
            ValueExpr f1 = o1.getExpr();
            ValueExpr f2 = o2.getExpr();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        private static bool eqKind(UnaryValueExpr o1, UnaryValueExpr o2) {
            UnaryExprKind f1 = o1.getKind();
            UnaryExprKind f2 = o2.getKind();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        public override System.String ToString() {
            var res = new java.lang.StringBuffer();
            res.append("{");
            res.append("expr=");
            res.append(getExpr());
            res.append(", ");
            res.append("kind=");
            res.append(getKind());
            res.append("}");
            return res.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash offset by a constant specific to
        /// that field. A result of zero is swapped for TYPE_HASH so the cached value never means
        /// "not computed".
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int hash = TYPE_HASH;
                hash ^= expr.GetHashCode() + -606070971;
                hash ^= kind.GetHashCode() + -605906716;
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
            return hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new TraverseHelper(this));
        }

        public static Constr constructor() {
            return new Constr();
        }

        public class Constr {
            /// <summary>
            /// next is the index of the field that will be started next, and isDone is set once
            /// done has run.
            /// </summary>
            private Int32 next = 0;
            private bool isDone = false;

            private ValueExpr.Constr exprConstrOrNull = null;
            private UnaryExprKind.Constr kindConstrOrNull = null;

            private ValueExpr exprVal;
            private UnaryExprKind kindVal;

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrHelper(this));
            }

            public class StructConstrHelper : schema.runtime.accessors.constructors.StructConstr {
                private Constr constr;

                /// <summary>
                /// Collects the field started by the previous nextFieldConstr call, found as
                /// next-1. A value of -1 means no field has been started yet, so there is nothing
                /// to collect.
                /// </summary>
                private void disposePrevious() {
                    switch (constr.next - 1) {
                    case -1:
                        break;
                    case 0:
                        SchemaException.ensure(constr.exprConstrOrNull != null);
                        constr.exprVal = constr.exprConstrOrNull.dispose();
                        constr.exprConstrOrNull = null;
                        break;
                    case 1:
                        SchemaException.ensure(constr.kindConstrOrNull != null);
                        constr.kindVal = constr.kindConstrOrNull.dispose();
                        constr.kindConstrOrNull = null;
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Trace: the first call (next 0) collects nothing, starts expr and sets next to 1.
                /// The second call stores expr into exprVal, starts kind and sets next to 2. A
                /// third call collects kind and then throws on index 2.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    switch (constr.next++) {
                    case 0:
                        constr.exprConstrOrNull = ValueExpr.constructor();
                        return constr.exprConstrOrNull.asUntyped();
                    case 1:
                        constr.kindConstrOrNull = UnaryExprKind.constructor();
                        return constr.kindConstrOrNull.asUntyped();
                    default:
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Neither field is optional, so this call ends in SchemaException.err.
                /// </summary>
                public virtual void skipNextOptField() {
                    disposePrevious();
                    constr.next++;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Requires that both fields have been started (next is 2) and that done has not
                /// already run. It collects the kind field, which no later nextFieldConstr call
                /// would collect.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!constr.isDone);
                    SchemaException.ensure(constr.next == 2);
                    disposePrevious();
                    constr.isDone = true;
                }

                public StructConstrHelper(Constr constr) {
                    this.constr = constr;
                }
            }

            /// <summary>
            /// Valid only after done. create checks once more that both collected values are
            /// non-null.
            /// </summary>
            public virtual UnaryValueExpr dispose() {
                SchemaException.ensure(isDone);
                return UnaryValueExpr.create(
                        exprVal,
                        kindVal);
            }

            public Constr() {
            }
        }

        public class TraverseHelper : schema.runtime.accessors.traversers.StructTraverser {

            private UnaryValueExpr obj;

            /// <summary>
            /// The indices match the field order used by Constr: 0 is expr and 1 is kind.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(Int32 fieldIndex) {
                switch (fieldIndex) {
                case 0:
                    return obj.getExpr().traverser();
                case 1:
                    return obj.getKind().traverser();
                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Neither field has a default value, so no field is reported as default.
            /// </summary>
            public virtual bool isDefault(Int32 fieldIndex) {
                return false;
            }

            public TraverseHelper(UnaryValueExpr obj) {
                this.obj = obj;
            }
        }
    }
}
