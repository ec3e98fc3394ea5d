/*
 * Holds an immutable pair of an ExprFormat and a BreakSymbolFormat, both non-null, with value
 * equality, a cached hash and a readable string form. When building through Constr, the break
 * symbol can be left out: skipNextDefField fills it with DEFAULT_BREAKSYMBOL_VALUE.
 * FieldTraverser.isDefault reports when a stored break symbol equals that default. Building runs
 * field 0 (format), then field 1 (break symbol, either built or skipped), then done and dispose;
 * the setters return modified copies.
 */
using System;
using System.Text;
using javaimpl = com.ms.vjsharp.lang.ObjectImpl;
namespace genrap.fileformat.types.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Formatting : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Formatting));
        public const String TYPE_NAME = "Formatting";
        private const int TYPE_HASH = -1976740987;
        private int hash;
        private readonly ExprFormat format;
        private readonly BreakSymbolFormat breakSymbol;
        /// <summary>
        /// Shared default for the break symbol. It is read both when Constr skips field 1 and when
        /// FieldTraverser.isDefault compares an instance against it.
        /// </summary>
        private static readonly BreakSymbolFormat DEFAULT_BREAKSYMBOL_VALUE = BreakSymbolFormat.createDefault();
        private Formatting(ExprFormat format, BreakSymbolFormat breakSymbol){
            this.hash = 0;
            this.format = format;
            this.breakSymbol = breakSymbol;
        }
        /// <summary>
        /// The break symbol must be passed explicitly even here; the default is filled in only by
        /// Constr.skipNextDefField.
        /// </summary>
        public static Formatting create(ExprFormat format, BreakSymbolFormat breakSymbol){
            schema.runtime.err.SchemaException.ensure(format != null);
            schema.runtime.err.SchemaException.ensure(breakSymbol != null);
            return new Formatting(format, breakSymbol);
        }
        public virtual ExprFormat getFormat(){
            return this.format;
        }
        public virtual BreakSymbolFormat getBreakSymbol(){
            return this.breakSymbol;
        }
        /// <summary>
        /// Returns a new Formatting that keeps the other field, leaving this instance unchanged;
        /// setBreakSymbol works the same way.
        /// </summary>
        public virtual Formatting setFormat(ExprFormat format){
            schema.runtime.err.SchemaException.ensure(format != null);
            return new Formatting(format, this.breakSymbol);
        }
        public virtual Formatting setBreakSymbol(BreakSymbolFormat breakSymbol){
            schema.runtime.err.SchemaException.ensure(breakSymbol != null);
            return new Formatting(this.format, breakSymbol);
        }
        public override bool Equals(Object obj){
            return obj is Formatting && this.eq((Formatting)obj);
        }
        /// <summary>
        /// Equal only when both format and break symbol are equal by their own eq. A null argument
        /// gives false and the same reference gives true without comparing fields.
        /// </summary>
        public virtual bool eq(Formatting obj){
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return Formatting.eqFormat(this, obj) && Formatting.eqBreakSymbol(this, obj);
        }
        private static bool eqFormat(Formatting o1, Formatting o2){
            ExprFormat v1 = o1.getFormat();
            ExprFormat v2 = o2.getFormat();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        private static bool eqBreakSymbol(Formatting o1, Formatting o2){
            BreakSymbolFormat v1 = o1.getBreakSymbol();
            BreakSymbolFormat v2 = o2.getBreakSymbol();
            if (v1 == null) {
                return v2 == null;
            } else {
                return v2 != null && v1.eq(v2);
            }
        }
        public override String ToString(){
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("format=");
            sb.Append(getFormat());
            sb.Append(", ");
            sb.Append("breakSymbol=");
            sb.Append(getBreakSymbol());
            sb.Append("}");
            return sb.ToString();
        }
        /// <summary>
        /// Combines TYPE_HASH by XOR with each field's hash plus a fixed offset, then caches the
        /// result. Because 0 marks an empty cache, a computed 0 is stored as TYPE_HASH so later
        /// calls do not recompute.
        /// </summary>
        public override int GetHashCode(){
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h = h ^ (format.GetHashCode() + 1701724487);
                h = h ^ (breakSymbol.GetHashCode() + 910608423);
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        /// <summary>
        /// Exposes the fields as index 0 (format) and index 1 (break symbol), matching Constr's
        /// order.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser(){
            return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Formatting.Constr constructor(){
            return new Formatting.Constr();
        }
        /// <summary>
        /// Builder for a generic reader. Its second field can be built through a sub-constructor or
        /// skipped to take the shared default.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Number of fields already started or skipped; next - 1 is the field that
            /// disposePrevious must finalize.
            /// </summary>
            private int next;
            private bool isDone;
            private ExprFormat.Constr formatConstrOrNull;
            private BreakSymbolFormat.Constr breakSymbolConstrOrNull;
            private ExprFormat formatVal;
            private BreakSymbolFormat breakSymbolVal;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr(){
                this.next = 0;
                this.isDone = false;
                this.formatConstrOrNull = null;
                this.breakSymbolConstrOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped(){
                return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
            }
            /// <summary>
            /// Fails unless done has run, since done is the step that finalizes the break symbol
            /// field.
            /// </summary>
            public virtual Formatting dispose(){
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return Formatting.create(this.formatVal, this.breakSymbolVal);
            }
            public override String ToString(){
                return javaimpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private Formatting.Constr owner;
                public FieldConstr(Formatting.Constr owner){
                    this.owner = owner;
                }
                /// <summary>
                /// Finalizes the field numbered next - 1. Format is required, so a missing
                /// sub-constructor fails ensure. For the break symbol, a null sub-constructor is
                /// accepted because skipNextDefField stores the default directly without creating
                /// one. Example: after skipNextDefField, next is 2, so done reaches case 1, finds
                /// no sub-constructor and keeps the default.
                /// </summary>
                private void disposePrevious(){
                    switch (this.owner.next - 1) {
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure(this.owner.formatConstrOrNull != null);
                            this.owner.formatVal = this.owner.formatConstrOrNull.dispose();
                            this.owner.formatConstrOrNull = null;
                            break;
                        case 1:
                            if (this.owner.breakSymbolConstrOrNull != null) {
                                this.owner.breakSymbolVal = this.owner.breakSymbolConstrOrNull.dispose();
                                this.owner.breakSymbolConstrOrNull = null;
                            }
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Finalizes the previous field, then starts a fresh sub-constructor for the next
                /// index: 0 gives an ExprFormat constructor and 1 a BreakSymbolFormat constructor.
                /// Any later index throws after next has already been advanced.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr(){
                    int v;
                    this.disposePrevious();
                    v = this.owner.next;
                    this.owner.next = v + 1;
                    switch (v) {
                        case 0:
                            this.owner.formatConstrOrNull = ExprFormat.constructor();
                            return this.owner.formatConstrOrNull.asUntyped();
                        case 1:
                            this.owner.breakSymbolConstrOrNull = BreakSymbolFormat.constructor();
                            return this.owner.breakSymbolConstrOrNull.asUntyped();
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// The switch has only a default case, so this always throws after finalizing the
                /// previous field and advancing next.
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
                /// Lets the reader omit the break symbol. With next at 1, it first finalizes
                /// format, moves next to 2 and stores DEFAULT_BREAKSYMBOL_VALUE directly, leaving
                /// breakSymbolConstrOrNull null. At index 0 this throws, because format has no
                /// default here.
                /// </summary>
                public virtual void skipNextDefField(){
                    int v;
                    this.disposePrevious();
                    v = this.owner.next;
                    this.owner.next = v + 1;
                    switch (v) {
                        case 1:
                            this.owner.breakSymbolVal = Formatting.DEFAULT_BREAKSYMBOL_VALUE;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                /// <summary>
                /// Needs exactly two fields started or skipped and no earlier done. It then
                /// finalizes the break symbol if it was built rather than defaulted, and marks the
                /// builder complete.
                /// </summary>
                public virtual void done(){
                    bool b = true;
                    // isDone ^ true equals !isDone, so this rejects a repeated call to done.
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
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private Formatting owner;
            public FieldTraverser(Formatting owner){
                this.owner = owner;
            }
            /// <summary>
            /// Returns a traverser over the field at the given index, 0 for format and 1 for break
            /// symbol; other indices throw.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex){
                switch (fieldIndex) {
                    case 0:
                        return this.owner.getFormat().traverser();
                    case 1:
                        return this.owner.getBreakSymbol().traverser();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// True only for field 1 when the stored break symbol equals DEFAULT_BREAKSYMBOL_VALUE
            /// by eq; field 0 is never reported as default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex){
                return fieldIndex == 1 && (DEFAULT_BREAKSYMBOL_VALUE != null ? DEFAULT_BREAKSYMBOL_VALUE.eq(this.owner.getBreakSymbol()) : this.owner.getBreakSymbol() == null);
            }
            public override String ToString(){
                return javaimpl.jloToString(this);
            }
        }
    }
}
