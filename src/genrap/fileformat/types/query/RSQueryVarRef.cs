/*
 * Wraps a single ValueExprWithText as an immutable schema record, with value equality, a cached
 * hash and two schema accessors. Instances are built either directly through create or setExpr,
 * which both reject null, or field by field through Constr. In Constr, StructConstrImpl steps
 * through the one field and stores the finished child in exprVal on done, after which dispose
 * passes it to create. StructTraverserImpl works in the other direction, exposing field 0 as the
 * traverser of the wrapped expression. The private constructor is reached only through create and
 * setExpr, so expr is never null in a built instance.
 */
using genrap.fileformat.types.expr;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.Text;

namespace genrap.fileformat.types.query
{
    public class RSQueryVarRef : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSQueryVarRef));
        public const string TYPE_NAME = "RSQueryVarRef";
        /// <summary>
        /// Seed for GetHashCode. It is also stored in place of a computed hash of zero, because
        /// zero in hash means not yet computed.
        /// </summary>
        private const int TYPE_HASH = 14843347;

        /// <summary>
        /// Filled lazily by GetHashCode, which is why it is not readonly; zero marks that no hash
        /// has been computed yet.
        /// </summary>
        private int hash;
        private readonly ValueExprWithText expr;

        private RSQueryVarRef(ValueExprWithText expr)
        {
            this.hash = 0;
            this.expr = expr;
        }

        public static RSQueryVarRef create(ValueExprWithText expr)
        {
            SchemaException.ensure(expr != null);
            return new RSQueryVarRef(expr);
        }

        public virtual ValueExprWithText getExpr()
        {
            return this.expr;
        }

        /// <summary>
        /// Returns a new instance instead of changing this one, so existing references and their
        /// cached hash stay valid.
        /// </summary>
        public virtual RSQueryVarRef setExpr(ValueExprWithText expr)
        {
            SchemaException.ensure(expr != null);
            return new RSQueryVarRef(expr);
        }

        public override bool Equals(Object obj)
        {
            bool ret;

            // The type test runs first so the cast cannot fail; null and objects of any other type
            // compare unequal.
            if (!(obj is RSQueryVarRef) || !this.eq((RSQueryVarRef)obj))
            {
                ret = false;
            }
            else
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Checks that two objects of type RSQueryVarRef are equal 
        /// </summary>
        /// <param name="obj">RSQueryVarRef</param>
        /// <returns>bool</returns>
        public virtual bool eq(RSQueryVarRef obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Reference identity skips the field comparison.
            if ((System.Object)this == (System.Object)obj)
            {
                return true;
            }
            return RSQueryVarRef.eqExpr(this, obj);
        }

        private static bool eqExpr(RSQueryVarRef o1, RSQueryVarRef o2)
        {
            ValueExprWithText f1 = o1.getExpr();
            ValueExprWithText f2 = o2.getExpr();
            bool ret;
            // Handles null on either side even though create rejects null. Two nulls are equal and
            // one null is not; otherwise ValueExprWithText.eq decides.
            if (f1 == null)
            {
                if (f2 != null)
                {
                    ret = false;
                }
                else
                {
                    ret = true;
                }
            }
            else if (f2 == null || !f1.eq(f2))
            {
                ret = false;
            }
            else
            {
                ret = true;
            }
            return ret;
        }

        public override String ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            builder.Append("expr=");
            // Uses ValueExprWithText's own text, so the output reads {expr=...}.
            builder.Append(this.getExpr());
            builder.Append("}");

            return builder.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // Mixes the expression's hash, offset by a fixed constant, into the type seed, so
                // equal expressions give equal hashes as eq requires.
                h = h ^ (this.expr.GetHashCode() - 606070971);
                // A zero result could not be told apart from not computed, so TYPE_HASH is stored
                // instead; otherwise the hash would be recomputed on every call.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RSQueryVarRef.StructTraverserImpl(this));
        }

        public static RSQueryVarRef.Constr constructor()
        {
            return new RSQueryVarRef.Constr();
        }

        /// <summary>
        /// Builds an RSQueryVarRef step by step: get asUntyped, call nextFieldConstr once and fill
        /// the returned child constructor, call done, then dispose.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to start; 1 means field 0 has been started and its child
            /// constructor may still be pending.
            /// </summary>
            private int next;

            private bool isDone;

            /// <summary>
            /// Child constructor for the expr field while it is being filled; it is cleared once
            /// its result moves into exprVal.
            /// </summary>
            private ValueExprWithText.Constr exprConstrOrNull;

            private ValueExprWithText exprVal;

            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.exprConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RSQueryVarRef.Constr.StructConstrImpl(this));
            }

            /// <summary>
            /// Throws unless done has run and exprVal holds the disposed child; create then repeats
            /// the null check.
            /// </summary>
            public virtual RSQueryVarRef dispose()
            {
                SchemaException.ensure(this.isDone);
                return RSQueryVarRef.create(this.exprVal);
            }

            public class StructConstrImpl : StructConstr
            {
                private Constr owner;

                /// <summary>
                /// Finishes the field started by the previous step. At 1 the pending expr
                /// constructor is disposed into exprVal, at 0 nothing has started yet, and any
                /// other value is an error.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next)
                    {
                        case 0:
                            break;
                        case 1:
                            SchemaException.ensure(owner.exprConstrOrNull != null);
                            owner.exprVal = owner.exprConstrOrNull.dispose();
                            owner.exprConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual UntypedConstr nextFieldConstr()
                {
                    // The previous field is finished before the counter moves on. A second call
                    // disposes field 0, advances next to 2 and then throws.
                    this.disposePrevious();
                    int current = owner.next;
                    owner.next = current + 1;

                    if (current == 0)
                    {
                        owner.exprConstrOrNull = ValueExprWithText.constructor();
                        return owner.exprConstrOrNull.asUntyped();
                    }
                    throw SchemaException.err();
                }

                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    owner.next = owner.next + 1;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                public virtual void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    // Exactly one field must have been started, so calling done before
                    // nextFieldConstr throws.
                    SchemaException.ensure(owner.next == 1);
                    // Moves the last pending child into exprVal before the build is marked
                    // finished.
                    this.disposePrevious();
                    owner.isDone = true;
                }

                public StructConstrImpl(Constr owner)
                {
                    this.owner = owner;
                }
            }
        }

        public class StructTraverserImpl : StructTraverser
        {
            private RSQueryVarRef owner;

            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                if (fieldIndex == 0)
                {
                    // Field 0 is the only field; any other index throws.
                    return owner.getExpr().traverser();
                }
                throw SchemaException.err();
            }

            public virtual bool isDefault(int fieldIndex)
            {
                // No field of this record has a default value.
                return false;
            }

            public StructTraverserImpl(RSQueryVarRef owner)
            {
                this.owner = owner;
            }
        }
    }
}
