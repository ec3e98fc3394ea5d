/*
 * An immutable node that holds five required parts: an outer value expression, a for-expression
 * iterator, an inner value expression, a comparison kind and a many-kind. It offers a
 * null-checking factory, copy-on-write setters, field-by-field equality, a lazily cached hash and
 * a string form. Construction from a stream goes through Constr. asUntyped wraps it in
 * StructConstrImpl, whose nextFieldConstr hands out child constructors in the fixed order 0 to 4
 * and finishes each previous child before opening the next. done checks that all five were opened,
 * and Constr.dispose then builds the node through create. Traverser reads the same five fields
 * back by the same indices, so the index order in the constructor and the traverser must stay
 * aligned.
 */
using genrap.fileformat.types.expr;
using schema.runtime.datatypes;

namespace genrap.fileformat.types.expr
{
    public class CmpManyWithRefExpr : ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(CmpManyWithRefExpr));
        public const string TYPE_NAME = "CmpManyWithRefExpr";
        /// <summary>
        /// Seeds the hash mix, and is also stored in place of a mixed result that comes out as 0.
        /// </summary>
        private const int TYPE_HASH = 130727837;
        /// <summary>
        /// Hash cache where 0 means "not computed yet". It is the only non-readonly field, and the
        /// value fields never change, so a cached value stays valid for the life of the instance.
        /// </summary>
        private int hash;
        private readonly ValueExpr valueExpr;
        private readonly ForExprVal iter;
        private readonly ValueExpr expr;
        private readonly CmpExprKind cmpKind;
        private readonly CmpManyKind kind;

        /// <summary>
        /// Does no checks itself. Every shown path reaches it through create or a setter, each of
        /// which rejects null arguments first.
        /// </summary>
        private CmpManyWithRefExpr(
            ValueExpr valueExpr,
            ForExprVal iter,
            ValueExpr expr,
            CmpExprKind cmpKind,
            CmpManyKind kind)
        {
            hash = 0;
            this.valueExpr = valueExpr;
            this.iter = iter;
            this.expr = expr;
            this.cmpKind = cmpKind;
            this.kind = kind;
        }

        public static CmpManyWithRefExpr create(
            ValueExpr valueExpr,
            ForExprVal iter,
            ValueExpr expr,
            CmpExprKind cmpKind,
            CmpManyKind kind)
        {
            // Each of the five parts is checked in turn through SchemaException.ensure, so the
            // first null argument stops creation before any object exists.
            schema.runtime.err.SchemaException.ensure(valueExpr != null);

            schema.runtime.err.SchemaException.ensure(iter != null);

            schema.runtime.err.SchemaException.ensure(expr != null);

            schema.runtime.err.SchemaException.ensure(cmpKind != null);

            schema.runtime.err.SchemaException.ensure(kind != null);

            return new CmpManyWithRefExpr(valueExpr, iter, expr, cmpKind, kind);
        }

        public virtual ValueExpr getValueExpr()
        {
            return valueExpr;
        }

        public virtual ForExprVal getIter()
        {
            return iter;
        }

        public virtual ValueExpr getExpr()
        {
            return this.expr;
        }

        public virtual CmpExprKind getCmpKind()
        {
            return cmpKind;
        }

        public virtual CmpManyKind getKind()
        {
            return kind;
        }

        /// <summary>
        /// Like every setter here, it leaves this instance untouched and returns a new one with one
        /// part replaced. The new instance starts with hash 0 and computes its own hash on first
        /// use.
        /// </summary>
        public virtual CmpManyWithRefExpr setValueExpr(ValueExpr valueExpr)
        {
            schema.runtime.err.SchemaException.ensure(valueExpr != null);

            return new CmpManyWithRefExpr(valueExpr, iter, this.expr, cmpKind, kind);
        }

        public virtual CmpManyWithRefExpr setIter(ForExprVal iter)
        {
            schema.runtime.err.SchemaException.ensure(iter != null);

            return new CmpManyWithRefExpr(valueExpr, iter, this.expr, cmpKind, kind);
        }

        public virtual CmpManyWithRefExpr setExpr(ValueExpr expr)
        {
            schema.runtime.err.SchemaException.ensure(expr != null);

            return new CmpManyWithRefExpr(valueExpr, iter, expr, cmpKind, kind);
        }

        public virtual CmpManyWithRefExpr setCmpKind(CmpExprKind cmpKind)
        {
            schema.runtime.err.SchemaException.ensure(cmpKind != null);

            return new CmpManyWithRefExpr(valueExpr, iter, this.expr, cmpKind, kind);
        }

        public virtual CmpManyWithRefExpr setKind(CmpManyKind kind)
        {
            schema.runtime.err.SchemaException.ensure(kind != null);

            return new CmpManyWithRefExpr(valueExpr, iter, this.expr, cmpKind, kind);
        }

        public override bool Equals(object obj)
        {
            // A null argument or any other type fails the type test and yields false without
            // calling eq.
            return ((obj is CmpManyWithRefExpr) && this.eq((CmpManyWithRefExpr)obj)) ? true : false;
        }

        public virtual bool eq(CmpManyWithRefExpr obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Same reference means equal without comparing any parts.
            if ((object)this == (object)obj)
            {
                return true;
            }

            // Compares the parts in declaration order and stops at the first mismatch, so costly
            // nested comparisons of later parts are skipped when an earlier part already differs.
            return eqValueExpr(this, obj) && eqIter(this, obj) && eqExpr(this, obj) && eqCmpKind(this, obj) && eqKind(this, obj) ? true : false;
        }

        private static bool eqValueExpr(CmpManyWithRefExpr o1, CmpManyWithRefExpr o2)
        {
            ValueExpr y = o1.getValueExpr();
            ValueExpr expr2 = o2.getValueExpr();
            // Null-aware comparison: two nulls are equal, exactly one null is unequal, and
            // otherwise the decision goes to the part's own eq. The four helpers below follow the
            // same pattern.
            return (y == null) ? (expr2 == null) : (((expr2 != null) && y.eq(expr2)) ? true : false);
        }

        private static bool eqIter(CmpManyWithRefExpr o1, CmpManyWithRefExpr o2)
        {
            ForExprVal y = o1.getIter();
            ForExprVal expr2 = o2.getIter();
            return (y == null) ? (expr2 == null) : (((expr2 != null) && y.eq(expr2)) ? true : false);
        }

        private static bool eqExpr(CmpManyWithRefExpr o1, CmpManyWithRefExpr o2)
        {
            ValueExpr y = o1.getExpr();
            ValueExpr expr2 = o2.getExpr();
            return (y == null) ? (expr2 == null) : (((expr2 != null) && y.eq(expr2)) ? true : false);
        }

        private static bool eqCmpKind(CmpManyWithRefExpr o1, CmpManyWithRefExpr o2)
        {
            CmpExprKind y = o1.getCmpKind();
            CmpExprKind expr2 = o2.getCmpKind();
            return (y == null) ? (expr2 == null) : (((expr2 != null) && y.eq(expr2)) ? true : false);
        }

        private static bool eqKind(CmpManyWithRefExpr o1, CmpManyWithRefExpr o2)
        {
            CmpManyKind y = o1.getKind();
            CmpManyKind expr2 = o2.getKind();
            return (y == null) ? (expr2 == null) : (((expr2 != null) && y.eq(expr2)) ? true : false);
        }

        public override string ToString()
        {
            // Produces text such as {valueExpr=..., iter=..., expr=..., cmpKind=..., kind=...}.
            // Each part is appended as an object, so its own string form is used.
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("valueExpr=").append((object)this.getValueExpr());
            buffer.append(", ");
            buffer.append("iter=").append((object)this.getIter());
            buffer.append(", ");
            buffer.append("expr=").append((object)this.getExpr());
            buffer.append(", ");
            buffer.append("cmpKind=").append((object)this.getCmpKind());
            buffer.append(", ");
            buffer.append("kind=").append((object)this.getKind());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashCode = TYPE_HASH;
                // Each part's hash is offset by a per-part constant before being XORed in, so
                // equal hashes in different parts do not simply cancel each other. The additions
                // can overflow, which in the default unchecked context wraps instead of throwing.
                hashCode ^= this.valueExpr.GetHashCode() + -2419786;
                hashCode ^= this.iter.GetHashCode() + -605955992;
                hashCode ^= this.expr.GetHashCode() + -606070971;
                hashCode ^= this.cmpKind.GetHashCode() + -1508770134;
                hashCode ^= this.kind.GetHashCode() + -605906716;

                // If the five XORs happen to cancel to 0, TYPE_HASH is stored instead, so a 0
                // result does not leave the cache looking empty and force a recompute on every
                // call.
                hash = (hashCode != 0) ? hashCode : TYPE_HASH;
            }
            return hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            // Exposes the five parts to schema-driven walkers through a Traverser bound to this
            // instance.
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new Traverser(this));
        }

        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// A single-use builder filled one field at a time through StructConstrImpl. next counts
        /// the fields opened so far, and isDone is set once done succeeds.
        /// </summary>
        public class Constr
        {
            private int next = 0;
            private bool isDone = false;
            /// <summary>
            /// Each child constructor reference is non-null only while its field is open. When the
            /// field is finished, the child's result moves into the matching value field below and
            /// the reference is cleared.
            /// </summary>
            private ValueExpr.Constr valueExprConstrOrNull = null;
            private ForExprVal.Constr iterConstrOrNull = null;
            private ValueExpr.Constr exprConstrOrNull = null;
            private CmpExprKind.Constr cmpKindConstrOrNull = null;
            private CmpManyKind.Constr kindConstrOrNull = null;
            private ValueExpr valueExprVal;
            private ForExprVal iterVal;
            private ValueExpr exprVal;
            private CmpExprKind cmpKindVal;
            private CmpManyKind kindVal;

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new StructConstrImpl(this));
            }

            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
            {
                private readonly Constr owner;

                private void disposePrevious()
                {
                    // next - 1 is the index of the field opened last, and -1 means none has been
                    // opened yet. For example, after nextFieldConstr opens field 2, next is 3, so
                    // case 2 finishes the inner expression.
                    switch ((this.owner.next - 1))
                    {
                        case -1:
                            return;

                        case 0:
                            schema.runtime.err.SchemaException.ensure(this.owner.valueExprConstrOrNull != null);
                            // Finishing the child turns it into the stored value. Clearing the
                            // reference makes a second finish of the same field fail the ensure
                            // above instead of disposing twice.
                            this.owner.valueExprVal = this.owner.valueExprConstrOrNull.dispose();
                            this.owner.valueExprConstrOrNull = null;
                            return;

                        case 1:
                            schema.runtime.err.SchemaException.ensure(this.owner.iterConstrOrNull != null);
                            this.owner.iterVal = this.owner.iterConstrOrNull.dispose();
                            this.owner.iterConstrOrNull = null;
                            return;

                        case 2:
                            schema.runtime.err.SchemaException.ensure(this.owner.exprConstrOrNull != null);
                            this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                            this.owner.exprConstrOrNull = null;
                            return;

                        case 3:
                            schema.runtime.err.SchemaException.ensure(this.owner.cmpKindConstrOrNull != null);
                            this.owner.cmpKindVal = this.owner.cmpKindConstrOrNull.dispose();
                            this.owner.cmpKindConstrOrNull = null;
                            return;

                        case 4:
                            schema.runtime.err.SchemaException.ensure(this.owner.kindConstrOrNull != null);
                            this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
                            this.owner.kindConstrOrNull = null;
                            return;
                    }
                    // Reached when next - 1 is 5 or more, that is, after the switch has run past
                    // the fifth field.
                    throw schema.runtime.err.SchemaException.err();
                }

                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    // The previous child must be finished before a new one replaces the counter
                    // position. Without this step its value would never reach the value fields.
                    this.disposePrevious();
                    // Post-increment: the switch opens the field at the current index while next
                    // moves on. A sixth call finishes field 4, then finds no case for 5 and
                    // throws.
                    switch (this.owner.next++)
                    {
                        case 0:
                            this.owner.valueExprConstrOrNull = ValueExpr.constructor();
                            return this.owner.valueExprConstrOrNull.asUntyped();

                        case 1:
                            this.owner.iterConstrOrNull = ForExprVal.constructor();
                            return this.owner.iterConstrOrNull.asUntyped();

                        case 2:
                            this.owner.exprConstrOrNull = ValueExpr.constructor();
                            return this.owner.exprConstrOrNull.asUntyped();

                        case 3:
                            this.owner.cmpKindConstrOrNull = CmpExprKind.constructor();
                            return this.owner.cmpKindConstrOrNull.asUntyped();

                        case 4:
                            this.owner.kindConstrOrNull = CmpManyKind.constructor();
                            return this.owner.kindConstrOrNull.asUntyped();
                    }
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// None of the five fields is optional. This finishes the previous field and
                /// advances next, then fails for every index.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// No field has a default value, so skipping to a default always fails.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }

                public virtual void done()
                {
                    // Requires a first call to done and exactly five opened fields, then finishes
                    // field 4, the many-kind, which no later nextFieldConstr call would have
                    // finished.
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ true);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 5);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public StructConstrImpl(Constr owner)
                {
                    this.owner = owner;
                }
            }

            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.valueExprConstrOrNull = null;
                this.iterConstrOrNull = null;
                this.exprConstrOrNull = null;
                this.cmpKindConstrOrNull = null;
                this.kindConstrOrNull = null;
            }

            public virtual CmpManyWithRefExpr dispose()
            {
                // Allowed only after done. create then rechecks that none of the five collected
                // values is null.
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return CmpManyWithRefExpr.create(this.valueExprVal, this.iterVal, this.exprVal, this.cmpKindVal, this.kindVal);
            }
        }

        public class Traverser : schema.runtime.accessors.traversers.StructTraverser
        {
            private readonly CmpManyWithRefExpr owner;

            /// <summary>
            /// The indices match the order used by nextFieldConstr: 0 is the outer value
            /// expression, 1 the iterator, 2 the inner expression, 3 the comparison kind and 4 the
            /// many-kind. Any other index fails.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return this.owner.getValueExpr().traverser();

                    case 1:
                        return this.owner.getIter().traverser();

                    case 2:
                        return this.owner.getExpr().traverser();

                    case 3:
                        return this.owner.getCmpKind().traverser();

                    case 4:
                        return this.owner.getKind().traverser();
                }
                throw schema.runtime.err.SchemaException.err();
            }

            public virtual bool isDefault(int fieldIndex)
            {
                // Every field reports non-default, which matches skipNextDefField refusing to skip
                // a field to its default.
                return false;
            }

            public Traverser(CmpManyWithRefExpr owner)
            {
                this.owner = owner;
            }
        }
    }
}
