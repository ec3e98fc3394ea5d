/*
 * Holds an immutable pair of a ValueExpr and a string name, with field-by-field equality and a
 * lazily cached hash. New values come from create or the two setters, which reject nulls and
 * return fresh instances. The nested Constr builds a value one field at a time. Its
 * StructConstrImpl hands out a sub-builder for the expression and then one for the name, finishing
 * each when the next is requested. done finishes the last field, and only then can dispose produce
 * the value. StructTraverserImpl does the reverse, exposing the fields of an existing value by
 * index.
 */
namespace genrap.fileformat.types.ufn {
    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class ExprWithName : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ExprWithName));
        public const string TYPE_NAME = "ExprWithName";
        const int TYPE_HASH = -1871349338;
        /// <summary>
        /// Zero means the hash has not been computed yet. This is the only field written after
        /// construction, filled on the first GetHashCode call.
        /// </summary>
        int hash;
        private readonly genrap.fileformat.types.expr.ValueExpr expr;
        private readonly string name;
        /// <summary>
        /// Private, so every instance passes through create, a setter or Constr.dispose, and each
        /// of these checks both fields for null first.
        /// </summary>
        private ExprWithName(genrap.fileformat.types.expr.ValueExpr expr, string name) : base() {
            this.hash = 0;
            this.expr = expr;
            this.name = name;
        }
        /// <summary>
        /// Both arguments must be non-null, which is what lets GetHashCode read the fields without
        /// null checks.
        /// </summary>
        public static ExprWithName create(genrap.fileformat.types.expr.ValueExpr expr, string name) {
            schema.runtime.err.SchemaException.ensure((expr != null));
            schema.runtime.err.SchemaException.ensure((name != null));
            return new ExprWithName(expr, name);
        }
        public virtual genrap.fileformat.types.expr.ValueExpr getExpr() {
            return this.expr;
        }
        public virtual string getName() {
            return this.name;
        }
        /// <summary>
        /// Returns a new instance with the changed field. The original is left unchanged.
        /// </summary>
        public virtual ExprWithName setExpr(genrap.fileformat.types.expr.ValueExpr expr) {
            schema.runtime.err.SchemaException.ensure((expr != null));
            return new ExprWithName(expr, this.name);
        }
        public virtual ExprWithName setName(string name) {
            schema.runtime.err.SchemaException.ensure((name != null));
            return new ExprWithName(this.expr, name);
        }
        public override bool Equals(object obj) {
            // The type test also rejects null, so eq only ever sees an ExprWithName here.
            return (obj is ExprWithName && this.eq(((ExprWithName)obj)) ? true : false);
        }
        public virtual bool eq(ExprWithName obj) {
            if (obj == null) {
                return false;
            }
            // A reference match skips the field comparison, including the nested expression
            // compare.
            if (((object)this == (object)obj)) {
                return true;
            }
            // The null branches in the field helpers never fire for instances made through create,
            // but they keep eq total.
            return ((eqExpr(this, obj) && eqName(this, obj)) ? true : false);
        }
        private static bool eqExpr(ExprWithName o1, ExprWithName o2) {
            genrap.fileformat.types.expr.ValueExpr v1 = o1.getExpr();
            genrap.fileformat.types.expr.ValueExpr v2 = o2.getExpr();
            // Compares the expressions structurally through ValueExpr.eq. Two nulls count as
            // equal.
            return ((v1 == null) ? (v2 == null) : (v2 != null && v1.eq(v2))) ? true : false;
        }
        private static bool eqName(ExprWithName o1, ExprWithName o2) {
            string v1 = o1.getName();
            string v2 = o2.getName();
            // Compares the names by content, not by reference, so two separately built but equal
            // strings match.
            return ((v1 == null) ? (v2 == null) : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2))) ? true : false;
        }
        public override string ToString() {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            b.Append("{");
            b.Append("expr=");
            // Appends the expression's own ToString. For a name of foo the result reads {expr=...,
            // name=foo}.
            b.Append(this.getExpr());
            b.Append(", ");
            b.Append("name=");
            b.Append(this.getName());
            b.Append("}");
            return b.ToString();
        }
        /// <summary>
        /// Cached the same way as in ExprFormat. Each field hash is shifted by its own constant
        /// before the XOR, so swapping equal-hashing fields does not cancel out. A computed zero is
        /// replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h_ = TYPE_HASH;
                // Reads expr without a null check, which relies on the non-null rule that create
                // enforces.
                h_ = h_ ^ (this.expr.GetHashCode() + -606070971);
                h_ = h_ ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061);
                // Storing a zero would leave the cache looking empty, so the hash would be
                // recomputed on every call.
                this.hash = (h_ == 0 ? TYPE_HASH : h_);
            }
            return this.hash;
        }
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            // Wraps a StructTraverserImpl over this instance. No field is read until tryGetField
            // asks for it.
            return new schema.runtime.accessors.traversers.SchemaTraverser(new ExprWithName.StructTraverserImpl(this));
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static ExprWithName.Constr constructor() {
            // Each call gives a fresh builder. A builder cannot be reused after done, because
            // nothing clears isDone.
            return new ExprWithName.Constr();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(((System.Object)this));
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() : base() {
                this.next = 0;
                this.isDone = false;
                this.exprConstrOrNull = null;
                this.nameConstrOrNull = null;
            }
            /// <summary>
            /// Index of the next field to hand out. The field before it, next-1, is the one still
            /// being built.
            /// </summary>
            private int next;
            /// <summary>
            /// Set only by done. dispose refuses to build a value until it is true.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Non-null only while the expression is being built, from the nextFieldConstr call
            /// that creates it until disposePrevious finishes it.
            /// </summary>
            private genrap.fileformat.types.expr.ValueExpr.Constr exprConstrOrNull;
            private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
            /// <summary>
            /// Hold the finished field values that disposePrevious stores and dispose passes to
            /// create.
            /// </summary>
            private genrap.fileformat.types.expr.ValueExpr exprVal;
            private string nameVal;
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                // Each call makes a new StructConstrImpl, but all of them share this builder's
                // position and values, so progress made through one is seen by the others.
                return new schema.runtime.accessors.constructors.UntypedConstr(new ExprWithName.Constr.StructConstrImpl(this));
            }
            public virtual ExprWithName dispose() {
                // Can be called repeatedly after done. Each call returns a new instance built from
                // the same stored values.
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return ExprWithName.create(this.exprVal, this.nameVal);
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((System.Object)this));
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
                [com.ms.vjsharp.cor.JavaFlags(unchecked((int)0x8002))]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                ExprWithName.Constr owner;
                /// <summary>
                /// Finishes the field that was handed out last. A value of -1 means no field has
                /// been handed out yet.
                /// </summary>
                private void disposePrevious() {
                    // Example: after the first nextFieldConstr call, next is 1, so case 0 finishes
                    // the expression. After the second call, next is 2, so case 1 finishes the
                    // name.
                    switch ((this.owner.next - 1)) {
                    case -1:
                        break;
                    case 0:
                        // Fails if the expression sub-builder was never created. That happens when
                        // the field was skipped rather than requested.
                        schema.runtime.err.SchemaException.ensure((this.owner.exprConstrOrNull != null));
                        this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                        this.owner.exprConstrOrNull = null;
                        break;
                    case 1:
                        schema.runtime.err.SchemaException.ensure((this.owner.nameConstrOrNull != null));
                        // The name sub-builder yields a simple value, which is turned back into a
                        // string here.
                        this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
                        this.owner.nameConstrOrNull = null;
                        break;
                    default:
                        // Reached when next has passed 2. That happens only after an extra field
                        // request, which has itself already thrown.
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    // The switch sees the old value, and next is already advanced when the
                    // sub-builder is returned. Example: the first call switches on 0 and leaves
                    // next at 1, so the open field is next-1.
                    switch (this.owner.next++) {
                    // The new sub-builder is kept on the owner so that the next disposePrevious
                    // can finish it and store the expression.
                    case 0: this.owner.exprConstrOrNull = genrap.fileformat.types.expr.ValueExpr.constructor(); return this.owner.exprConstrOrNull.asUntyped();
                    case 1: this.owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create(); return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.nameConstrOrNull);
                    default:
                        // A third request lands here, but next has still been incremented, so
                        // later calls fail in disposePrevious.
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Both fields are required, so skipping one always throws. The previous field is
                /// still disposed first.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    // next moves past the skipped field before the throw, so the builder's
                    // position changes even though the call fails.
                    this.owner.next++;
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Neither field has a default value, so this always throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Requires both fields to have been requested. The last one, the name, is finished
                /// here before the builder is marked as done.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    // next equal to 2 means both fields were handed out. The name is still open at
                    // this point, and disposePrevious finishes it through case 1.
                    schema.runtime.err.SchemaException.ensure((this.owner.next == 2));
                    this.disposePrevious();
                    // Set only after the name is stored, so dispose never sees a half-filled
                    // builder.
                    this.owner.isDone = true;
                }
                public StructConstrImpl(ExprWithName.Constr owner) : base() {
                    this.owner = owner;
                    if (owner == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(((System.Object)this));
                    return base.MemberwiseClone();
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(unchecked((int)0x8002))]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            ExprWithName owner;
            /// <summary>
            /// Index 0 is the expression and index 1 is the name. Any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                // Delegates to the expression's own traverser, so the nested structure is walked
                // through ValueExpr's accessor.
                case 0: return this.owner.getExpr().traverser();
                // Wraps the name as a simple string value. This mirrors the builder side, where
                // asString turns the value back into a string.
                case 1: return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getName()));
                default:
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// No field has a default, so every field is reported as present.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public StructTraverserImpl(ExprWithName owner) : base() {
                this.owner = owner;
                if (owner == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((System.Object)this));
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
