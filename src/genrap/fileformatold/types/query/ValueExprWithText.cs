/*
 * Holds an immutable pair of a source text string and a ValueExpr, with value equality, a cached
 * hash and two schema-runtime hooks. Instances come only from create, setText or setExpr, and each
 * of these passes a non-null check to SchemaException.ensure before calling the private
 * constructor, so text and expr are never null in a built instance. traverser exposes the two
 * fields by index (0 text, 1 expr) to a SchemaTraverser. Constr rebuilds an instance field by
 * field through FieldConstr, which must receive the fields in that same order before done and
 * dispose can succeed.
 */
namespace genrap.fileformatold.types.query
{
    using System.ComponentModel;
    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValueExprWithText : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Schema descriptor for this type, created once when the type is loaded and shared by all
        /// instances.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ValueExprWithText));

        public const string TYPE_NAME = "ValueExprWithText";

        /// <summary>
        /// Seed for GetHashCode, which also writes the same literal inline, and the fallback value
        /// stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1584231449;

        /// <summary>
        /// Lazily filled hash cache. Zero means not yet computed, which is why GetHashCode never
        /// stores zero.
        /// </summary>
        private int hash;

        private readonly string text;

        private readonly ValueExpr expr;

        /// <summary>
        /// Private so that every instance passes through the null checks in create, setText or
        /// setExpr. The constructor itself assigns without checking.
        /// </summary>
        private ValueExprWithText(string text, ValueExpr expr)
        {
            this.hash = 0;
            this.text = text;
            this.expr = expr;
        }

        /// <summary>
        /// Checks text first and then expr, so a call with both null fails on the text check, and
        /// the object is allocated only after both checks.
        /// </summary>
        public static ValueExprWithText create(string text, ValueExpr expr)
        {
            int x;

            if (text == null)
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            schema.runtime.err.SchemaException.ensure(x != 0);

            int y;

            if (expr == null)
            {
                y = 0;
            }
            else
            {
                y = 1;
            }

            schema.runtime.err.SchemaException.ensure(y != 0);

            return new ValueExprWithText(text, expr);
        }

        public virtual string getText()
        {
            return this.text;
        }

        public virtual ValueExpr getExpr()
        {
            return this.expr;
        }

        /// <summary>
        /// Returns a new instance with the replaced text and the same expr reference. The receiver
        /// is left unchanged, so callers must use the return value.
        /// </summary>
        public virtual ValueExprWithText setText(string text)
        {
            int x;

            if (text == null)
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            schema.runtime.err.SchemaException.ensure(x != 0);
            return new ValueExprWithText(text, this.expr);
        }

        /// <summary>
        /// Returns a new instance that keeps this text and takes the given non-null expr. The
        /// receiver is not modified.
        /// </summary>
        public virtual ValueExprWithText setExpr(ValueExpr expr)
        {
            int x;

            if (expr == null)
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            schema.runtime.err.SchemaException.ensure(x != 0);
            return new ValueExprWithText(this.text, expr);
        }

        /// <summary>
        /// The is test also rejects null, so Equals(null) returns false without reaching eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            int x;

            if (!(obj is ValueExprWithText) || !this.eq((ValueExprWithText)obj))
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            return x != 0;
        }

        /// <summary>
        /// Short-circuits on reference identity, then requires both field comparisons to succeed.
        /// Text is compared first, so expr.eq runs only when the texts match.
        /// </summary>
        public virtual bool eq(ValueExprWithText obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                if ((object)this == (object)obj)
                {
                    return true;
                }

                int x;

                if (!ValueExprWithText.eqText(this, obj) || !ValueExprWithText.eqExpr(this, obj))
                {
                    x = 0;
                }
                else
                {
                    x = 1;
                }

                return x != 0;
            }
        }

        /// <summary>
        /// Treats two null texts as equal and a single null as unequal. Two non-null texts are
        /// compared with StringImpl.equals.
        /// </summary>
        private static bool eqText(ValueExprWithText o1, ValueExprWithText o2)
        {
            string text1 = o1.getText();
            string text2 = o2.getText();
            int x;

            if (text1 == null)
            {
                if (text2 != null)
                {
                    x = 0;
                }
                else
                {
                    x = 1;
                }
            }
            else if (text2 == null || !com.ms.vjsharp.lang.StringImpl.equals(text1, (object)text2))
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            return x != 0;
        }

        /// <summary>
        /// Same null handling as eqText, but non-null values are compared with ValueExpr.eq, so how
        /// deep the comparison goes depends on that type's own eq.
        /// </summary>
        private static bool eqExpr(ValueExprWithText o1, ValueExprWithText o2)
        {
            ValueExpr expr1 = o1.getExpr();
            ValueExpr expr2 = o2.getExpr();
            int x;

            if (expr1 == null)
            {
                if (expr2 != null)
                {
                    x = 0;
                }
                else
                {
                    x = 1;
                }
            }
            else if (expr2 == null || !expr1.eq(expr2))
            {
                x = 0;
            }
            else
            {
                x = 1;
            }

            return x != 0;
        }

        /// <summary>
        /// Produces text such as {text=a+b, expr=...}, where the expr part is that object's own
        /// string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("text=");
            stringBuffer.append(this.getText());
            stringBuffer.append(", ");
            stringBuffer.append("expr=");
            stringBuffer.append((object)this.getExpr());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// XORs the type seed with the text hash and the expr hash, each shifted by its own
        /// constant, and caches the result in hash so later calls skip the computation.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = 1584231449;
                num ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + -605642115;
                // expr is non-null in every instance built through create, setText or setExpr, so
                // this call needs no null guard.
                num ^= this.expr.GetHashCode() + -606070971;

                int x;

                // A zero result would look like an empty cache and force recomputation on every
                // call, so it is replaced by the seed. For example, a mix that cancels to 0 is
                // cached as 1584231449.
                if (num != 0)
                {
                    x = 1;
                }
                else
                {
                    x = 0;
                }
                

                if (x != 0)
                {
                    this.hash = num;
                }
                else
                {
                    this.hash = 1584231449;
                }
            }

            return this.hash;
        }

        /// <summary>
        /// Wraps a new FieldTraverser over this instance, so each call starts an independent
        /// traversal.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new ValueExprWithText.FieldTraverser(this));
        }

        /// <summary>
        /// Returns a fresh builder. Each Constr serves one build, because its done can succeed only
        /// once.
        /// </summary>
        [JavaFlags(25)]
        public static ValueExprWithText.Constr constructor()
        {
            return new ValueExprWithText.Constr();
        }

        /// <summary>
        /// Calls ObjectImpl.clone and discards its result, then returns the shallow field copy made
        /// by base.MemberwiseClone.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Index-based view of the owner's two fields for the schema runtime. It keeps no cursor,
        /// so fields can be requested in any order and more than once.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ValueExprWithText owner;

            /// <summary>
            /// Index 0 yields the text wrapped as a string SimpleVal. Index 1 delegates to the
            /// expr's own traverser, so nested values are walked recursively. Any other index,
            /// negatives included, raises SchemaException.err().
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                int x = fieldIndex;
                switch (x)
                {
                    case 0:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getText()));
                    case 1:
                        return this.owner.getExpr().traverser();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /// <summary>
            /// Always false, so neither field is reported as holding a default value and both are
            /// treated as present.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldTraverser(ValueExprWithText owner)
            {
                this.owner = owner;

                if (owner == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(null);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Mutable builder that assembles the two fields in order. next counts the fields started
        /// so far. textConstrOrNull and exprConstrOrNull hold the sub-builder of the field being
        /// filled, and textVal and exprVal receive the finished results. Expected sequence:
        /// asUntyped, nextFieldConstr twice, done, then dispose.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private int next;
            private bool isDone;
            private schema.runtime.accessors.constructors.SimpleConstr textConstrOrNull;
            private ValueExpr.Constr exprConstrOrNull;
            private string textVal;
            private ValueExpr exprVal;

            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.textConstrOrNull = null;
                this.exprConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new ValueExprWithText.Constr.FieldConstr(this));
            }

            /// <summary>
            /// Allowed only after done. create then checks both values again, so the result is
            /// validated a second time even though the builder already required both fields.
            /// </summary>
            public virtual ValueExprWithText dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return ValueExprWithText.create(this.textVal, this.exprVal);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Drives its owner Constr for the schema runtime. All progress state lives in the
            /// owner, so several FieldConstr objects obtained from asUntyped share one counter.
            /// </summary>
            [JavaFlags(32)]
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private ValueExprWithText.Constr owner;

                /// <summary>
                /// Finishes the field started last, found from next - 1. A value of -1 means
                /// nothing was started yet, 0 stores the text and 1 stores the expr. Each branch
                /// requires the sub-builder to be present and clears it afterwards.
                /// </summary>
                private void disposePrevious()
                {
                    int x = this.owner.next - 1;

                    switch (x)
                    {
                        case -1:
                            break;
                        case 0:
                            int y;

                            if (this.owner.textConstrOrNull == null)
                            {
                                y = 0;
                            }
                            else
                            {
                                y = 1;
                            }

                            schema.runtime.err.SchemaException.ensure(y != 0);
                            // asString turns the finished simple value into the string kept in
                            // textVal.
                            this.owner.textVal = this.owner.textConstrOrNull.dispose().asString();
                            this.owner.textConstrOrNull = null;
                            break;
                        case 1:
                            int z;

                            if (this.owner.exprConstrOrNull == null)
                            {
                                z = 0;
                            }
                            else
                            {
                                z = 1;
                            }

                            schema.runtime.err.SchemaException.ensure(z != 0);
                            this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                            this.owner.exprConstrOrNull = null;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Closes the previous field before opening the next, so a field's value is read
                /// only after the caller has finished with it. Trace: the first call opens text
                /// (next goes from 0 to 1). The second stores text and opens expr (1 to 2). A third
                /// stores expr, moves next to 3 and then throws in the default branch.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    ValueExprWithText.Constr.FieldConstr fieldConstr = this;
                    fieldConstr.disposePrevious();
                    int x;
                    // Post-increment: y receives the old value, which selects the field being
                    // opened.
                    this.owner.next = (x = this.owner.next) + 1;
                    int y = x;

                    switch (y)
                    {
                        case 0:
                            this.owner.textConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.textConstrOrNull);
                        case 1:
                            this.owner.exprConstrOrNull = ValueExpr.constructor();
                            return this.owner.exprConstrOrNull.asUntyped();
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes the pending field and advances next, then always throws, so neither
                /// field can be skipped. next stays incremented when the exception leaves.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    ValueExprWithText.Constr.FieldConstr fieldConstr = this;
                    fieldConstr.disposePrevious();
                    ++this.owner.next;
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Always throws, so no field of this type can be skipped as a default.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// isDone XOR true holds only while isDone is false, so a second done fails. next
                /// must be exactly 2, meaning both fields were opened, before the expr is stored
                /// and the builder is marked done.
                /// </summary>
                public virtual void done()
                {
                    bool x = true;
                    ValueExprWithText.Constr.FieldConstr fieldConstr = this;
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ x);
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 2 ? 1 : 0) != 0);
                    fieldConstr.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldConstr(ValueExprWithText.Constr owner)
                {
                    this.owner = owner;

                    if (owner == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(null);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
