/*
 * Holds an immutable pair of an Expr and a Formatting, both required to be non-null, with value
 * equality, a cached hash and a readable string form. Instances come from create, from the two
 * setters that copy one field over, or from the nested Constr. A schema-driven reader fills Constr
 * through its FieldConstr in a fixed order: field 0 (expr), then field 1 (formatting), then done,
 * then dispose to get the value. FieldTraverser goes the other way, exposing the same two fields
 * under the same indices so a generic walker can read an instance back out.
 */
using System;
using System.Text;
using javaimpl = com.ms.vjsharp.lang.ObjectImpl;
namespace genrap.fileformat.types.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FormatExpr : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(FormatExpr));
        public const String TYPE_NAME = "FormatExpr";
        private const int TYPE_HASH = -1978126676;
        /// <summary>
        /// Cached hash code. The value 0 means the hash has not been computed yet, which is why
        /// GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly Expr expr;
        private readonly Formatting formatting;
        private FormatExpr(Expr expr, Formatting formatting){
            this.hash = 0;
            this.expr = expr;
            this.formatting = formatting;
        }
        /// <summary>
        /// The public way to build from parts; SchemaException.ensure rejects a null field here, so
        /// the private constructor never receives one.
        /// </summary>
        public static FormatExpr create(Expr expr, Formatting formatting){
            schema.runtime.err.SchemaException.ensure(expr != null);
            schema.runtime.err.SchemaException.ensure(formatting != null);
            return new FormatExpr(expr, formatting);
        }
        public virtual Expr getExpr(){
            return this.expr;
        }
        public virtual Formatting getFormatting(){
            return this.formatting;
        }
        /// <summary>
        /// Returns a new instance instead of changing this one, so earlier holders of this value
        /// still see the old expr; setFormatting works the same way.
        /// </summary>
        public virtual FormatExpr setExpr(Expr expr){
            schema.runtime.err.SchemaException.ensure(expr != null);
            return new FormatExpr(expr, this.formatting);
        }
        public virtual FormatExpr setFormatting(Formatting formatting){
            schema.runtime.err.SchemaException.ensure(formatting != null);
            return new FormatExpr(this.expr, formatting);
        }
        public override bool Equals(Object obj){
            return obj is FormatExpr && this.eq((FormatExpr)obj);
        }
        /// <summary>
        /// Compares field by field through each component's own eq. A null argument gives false and
        /// the same reference gives true, both before any field is compared.
        /// </summary>
        public virtual bool eq(FormatExpr obj){
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return FormatExpr.eqExpr(this, obj) && FormatExpr.eqFormatting(this, obj);
        }
        /// <summary>
        /// Treats two nulls as equal and a single null as unequal, so eq is never called on a null
        /// value.
        /// </summary>
        private static bool eqExpr(FormatExpr o1, FormatExpr o2){
            Expr v1 = o1.getExpr();
            Expr v2 = o2.getExpr();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        private static bool eqFormatting(FormatExpr o1, FormatExpr o2){
            Formatting v1 = o1.getFormatting();
            Formatting v2 = o2.getFormatting();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        public override String ToString(){
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("expr=");
            sb.Append(getExpr());
            sb.Append(", ");
            sb.Append("formatting=");
            sb.Append(getFormatting());
            sb.Append("}");
            return sb.ToString();
        }
        /// <summary>
        /// Computed lazily from TYPE_HASH and each field's hash, each shifted by a fixed constant
        /// before being XORed in. If the result happens to be 0 it is replaced by TYPE_HASH,
        /// because a stored 0 would look uncomputed and force a recomputation on every call.
        /// </summary>
        public override int GetHashCode(){
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h = h ^ (this.expr.GetHashCode() - 606070971);
                h = h ^ (formatting.GetHashCode() - 1769695051);
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        /// <summary>
        /// Wraps a FieldTraverser over this instance; field indices match Constr's order, 0 for
        /// expr and 1 for formatting.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser(){
            return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static FormatExpr.Constr constructor(){
            return new FormatExpr.Constr();
        }
        /// <summary>
        /// Mutable builder for a generic reader. It receives field values in index order through
        /// its FieldConstr and yields a FormatExpr only after done has succeeded.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Count of fields whose sub-constructor has been handed out. next - 1 is the index of
            /// the field still waiting to be finalized by disposePrevious.
            /// </summary>
            private int next;
            private bool isDone;
            private Expr.Constr exprConstrOrNull;
            private Formatting.Constr formattingConstrOrNull;
            private Expr exprVal;
            private Formatting formattingVal;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr(){
                this.next = 0;
                this.isDone = false;
                this.exprConstrOrNull = null;
                this.formattingConstrOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped(){
                return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
            }
            /// <summary>
            /// Valid only after done, because done is the step that turns the last sub-constructor
            /// into formattingVal; an earlier call fails the isDone check.
            /// </summary>
            public virtual FormatExpr dispose(){
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return FormatExpr.create(this.exprVal, this.formattingVal);
            }
            public override String ToString(){
                return javaimpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private FormatExpr.Constr owner;
                public FieldConstr(FormatExpr.Constr owner){
                    this.owner = owner;
                }
                /// <summary>
                /// Finalizes the field handed out most recently, found as next - 1. With next at 0
                /// nothing is pending; at 1 the expr sub-constructor is disposed into exprVal; at 2
                /// the formatting one is disposed into formattingVal. Each slot is cleared
                /// afterwards, so reaching the same case again fails ensure instead of disposing
                /// twice.
                /// </summary>
                private void disposePrevious(){
                    switch (this.owner.next - 1) {
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure(this.owner.exprConstrOrNull != null);
                            this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                            this.owner.exprConstrOrNull = null;
                            break;
                        case 1:
                            schema.runtime.err.SchemaException.ensure(this.owner.formattingConstrOrNull != null);
                            this.owner.formattingVal = this.owner.formattingConstrOrNull.dispose();
                            this.owner.formattingConstrOrNull = null;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Finishes the previous field before starting the next, so values are built
                /// strictly in order. Trace: the first call sees next 0, disposes nothing, sets
                /// next to 1 and returns a fresh Expr constructor. The second call disposes that
                /// into exprVal, sets next to 2 and returns a Formatting constructor. A third call
                /// throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr(){
                    int v;
                    this.disposePrevious();
                    v = this.owner.next;
                    this.owner.next = v + 1;
                    switch (v) {
                        case 0:
                            this.owner.exprConstrOrNull = Expr.constructor();
                            return this.owner.exprConstrOrNull.asUntyped();
                        case 1:
                            this.owner.formattingConstrOrNull = Formatting.constructor();
                            return this.owner.formattingConstrOrNull.asUntyped();
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// The switch has only a default case, so every call throws after the previous
                /// field is finalized and next is advanced. No field here can be skipped as
                /// optional.
                /// </summary>
                public virtual void skipNextOptField(){
                    int v;
                    this.disposePrevious();
                    v = this.owner.next;
                    this.owner.next = v + 1;
                    switch (v) {
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Throws at once, so neither field can be skipped in favour of a default.
                /// </summary>
                public virtual void skipNextDefField(){
                    throw schema.runtime.err.SchemaException.err();
                }
                /// <summary>
                /// Requires that both fields have been started (next == 2) and that done has not
                /// run before. It then finalizes the formatting field and marks the builder
                /// complete so dispose may run.
                /// </summary>
                public virtual void done(){
                    bool b = true;
                    // isDone ^ true is true only while isDone is false, so a second call to done
                    // fails here.
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ b);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 2);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public override String ToString(){
                    return javaimpl.jloToString(this);
                }
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private FormatExpr owner;
            public FieldTraverser(FormatExpr owner){
                this.owner = owner;
            }
            /// <summary>
            /// Maps a field index to a traverser over that field's value, in the same order as the
            /// constructor; any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex){
                switch (fieldIndex) {
                    case 0:
                        return this.owner.getExpr().traverser();
                    case 1:
                        return this.owner.getFormatting().traverser();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// Always false: no field of FormatExpr is reported as holding a default value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex){
                return false;
            }
            public override String ToString(){
                return javaimpl.jloToString(this);
            }
        }
    }
}
