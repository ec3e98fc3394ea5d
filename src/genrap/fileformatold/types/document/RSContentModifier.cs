/*
 * Holds an immutable record of four required parts: a title string, an Expr, an RSCondSel and an
 * RSStyleModifier. Instances are built only through create or the set methods, each of which
 * rejects null, so every instance has all four fields set. Equality compares the four fields
 * pairwise, and the hash is computed once and cached. The nested Constr builds an instance field
 * by field through a FieldConstr, which must be driven in field order (title, expr, selection,
 * modifier) and then finished. FieldTraverser exposes the same four fields by index 0 to 3, in the
 * same order, for generic reading.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.types;
namespace genrap.fileformatold.types.document { 
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public  class RSContentModifier : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(RSContentModifier));
        public const string TYPE_NAME = "RSContentModifier";
        /// <summary>
        /// Seed for GetHashCode, and also its fallback value when the mixed hash comes out as zero.
        /// </summary>
        const int TYPE_HASH = (int)688707055;
        /// <summary>
        /// Lazily filled hash cache; zero means not yet computed, which GetHashCode relies on.
        /// </summary>
        int hash;
        readonly string title_;
        readonly Expr expr_;
        readonly RSCondSel selection_;
        readonly RSStyleModifier modifier_;
        /// <summary>
        /// Private, so every instance goes through create or a set method and therefore passes
        /// their null checks.
        /// </summary>
        RSContentModifier(string title, Expr expr, RSCondSel selection, RSStyleModifier modifier) {
            this.hash = 0;
            this.title_ = title;
            this.expr_ = expr;
            this.selection_ = selection;
            this.modifier_ = modifier;
        }
        /// <summary>
        /// Public way to build an instance directly; any null argument fails SchemaException.ensure
        /// before construction.
        /// </summary>
        public static RSContentModifier create(string title, Expr expr, RSCondSel selection, RSStyleModifier modifier) {
            SchemaException.ensure(title != null);
            SchemaException.ensure(expr != null);
            SchemaException.ensure(selection != null);
            SchemaException.ensure(modifier != null);
            return new RSContentModifier(title, expr, selection, modifier);
        }
        public virtual string getTitle() {
            return this.title_;
        }
        public virtual Expr getExpr() {
            return this.expr_;
        }
        public virtual RSCondSel getSelection() {
            return this.selection_;
        }
        public virtual RSStyleModifier getModifier() {
            return this.modifier_;
        }
        /// <summary>
        /// The set methods never change this instance: each checks its argument and returns a new
        /// one that shares the other three fields and starts with a zero hash cache.
        /// </summary>
        public virtual RSContentModifier setTitle(string title) {
            SchemaException.ensure(title != null);
            return new RSContentModifier(title, this.expr_, this.selection_, this.modifier_);
        }
        public virtual RSContentModifier setExpr(Expr expr) {
            SchemaException.ensure(expr != null);
            return new RSContentModifier(this.title_, expr, this.selection_, this.modifier_);
        }
        public virtual RSContentModifier setSelection(RSCondSel selection) {
            SchemaException.ensure(selection != null);
            return new RSContentModifier(this.title_, this.expr_, selection, this.modifier_);
        }
        public virtual RSContentModifier setModifier(RSStyleModifier modifier) {
            SchemaException.ensure(modifier != null);
            return new RSContentModifier(this.title_, this.expr_, this.selection_, modifier);
        }
        public override bool Equals(object obj) {
            if (((obj is RSContentModifier) 
                        && this.eq(((RSContentModifier)(obj))))) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reference identity short-circuits to true; otherwise all four field comparisons must
        /// succeed, and the || chain stops at the first field that differs.
        /// </summary>
        public virtual bool eq(RSContentModifier obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((((!(RSContentModifier.eqTitle(this, obj)) 
                        || !(RSContentModifier.eqExpr(this, obj))) 
                        || !(RSContentModifier.eqSelection(this, obj))) 
                        || !(RSContentModifier.eqModifier(this, obj)))) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The four eq helpers share one pattern: two nulls count as equal and one null as unequal;
        /// otherwise the values are compared, with string Equals for the title and each type's own
        /// eq for the other fields.
        /// </summary>
        static bool eqTitle(RSContentModifier o1, RSContentModifier o2) {
            string f1 = o1.getTitle();
            string f2 = o2.getTitle();
            if ((f1 == null)) {
                if ((f2 != null)) {
                    return false;
                }
            } else {
                if (((f2 == null) 
                            || !(f1.Equals(((string)(f2)))))) {
                    return false;
                }
            }
            return true;
        }
        static bool eqExpr(RSContentModifier o1, RSContentModifier o2) {
            Expr f1 = o1.getExpr();
            Expr f2 = o2.getExpr();
            if ((f1 == null)) {
                if ((f2 != null)) {
                    return false;
                }
            } else {
                if (((f2 == null) 
                            || !(f1.eq(f2)))) {
                    return false;
                }
            }
            return true;
        }
        static bool eqSelection(RSContentModifier o1, RSContentModifier o2) {
            RSCondSel f1 = o1.getSelection();
            RSCondSel f2 = o2.getSelection();
            if ((f1 == null)) {
                if ((f2 != null)) {
                    return false;
                }
            } else {
                if (((f2 == null) 
                            || !(f1.eq(f2)))) {
                    return false;
                }
            }
            return true;
        }
        static bool eqModifier(RSContentModifier o1, RSContentModifier o2) {
            RSStyleModifier f1 = o1.getModifier();
            RSStyleModifier f2 = o2.getModifier();
            if ((f1 == null)) {
                if ((f2 != null)) {
                    return false;
                }
            } else {
                if (((f2 == null) 
                            || !(f1.eq(f2)))) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Produces {title=..., expr=..., selection=..., modifier=...}, using the appended text
        /// form of each field.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("title=");
            buf.append(this.getTitle());
            buf.append(", ");
            buf.append("expr=");
            buf.append(this.getExpr());
            buf.append(", ");
            buf.append("selection=");
            buf.append(this.getSelection());
            buf.append(", ");
            buf.append("modifier=");
            buf.append(this.getModifier());
            buf.append("}");
            return buf.ToString();
        }
        public override int GetHashCode() {
            // Each field's hash is offset by its own constant and XORed into the running value, so
            // an equal hash in different fields contributes differently. If the mix happens to be
            // 0, TYPE_HASH is stored instead, because a stored 0 would look like an empty cache
            // and be recomputed on every call.
            if ((this.hash == 0)) {
                int res = TYPE_HASH;
                res = (res ^ (StringImpl.hashCode(this.title_) + -1594921208));
                res = (res ^ (this.expr_.GetHashCode() + -606070971));
                res = (res ^ (this.selection_.GetHashCode() + -952244676));
                res = (res ^ (this.modifier_.GetHashCode() + -2114897881));
                this.hash = ((res != 0) ? res : TYPE_HASH);
            }
            return this.hash;
        }
        /// <summary>
        /// Wraps a FieldTraverser so generic schema code can read the fields by index.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new FieldTraverser(this));
        }
        public static RSContentModifier.Constr constructor() {
            return new RSContentModifier.Constr();
        }
        
        /// <summary>
        /// Accumulates field values for one RSContentModifier. The next field counts how many field
        /// constructors have been handed out (0 to 4). The ...ConstrOrNull fields hold the
        /// sub-constructor of the field currently being built, and the ...Val fields hold the
        /// finished values.
        /// </summary>
        public class Constr {
            int next;
            bool isDone;
            SimpleConstr titleConstrOrNull;
            Expr.Constr exprConstrOrNull;
            RSCondSel.Constr selectionConstrOrNull;
            RSStyleModifier.Constr modifierConstrOrNull;
            string titleVal;
            Expr exprVal;
            RSCondSel selectionVal;
            RSStyleModifier modifierVal;
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.titleConstrOrNull = null;
                this.exprConstrOrNull = null;
                this.selectionConstrOrNull = null;
                this.modifierConstrOrNull = null;
            }
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstr(this));
            }
            /// <summary>
            /// Valid only after FieldConstr.done; create then rejects any field that was never
            /// filled, so the result has all four fields.
            /// </summary>
            public virtual RSContentModifier dispose() {
                SchemaException.ensure(this.isDone);
                return RSContentModifier.create(this.titleVal, this.exprVal, this.selectionVal, this.modifierVal);
            }
            
            public class FieldConstr : StructConstr {
                
                RSContentModifier.Constr enclosing_Renamed;
                /// <summary>
                /// Finishes the sub-constructor of the most recently started field, index next - 1,
                /// storing its value and clearing the holder. With next at 0 nothing has started
                /// yet, which is case -1. Each case requires its holder to be set before disposing
                /// it.
                /// </summary>
                void disposePrevious() {
                    switch ((this.enclosing_Renamed.next - 1)) {
                        case -1:
                            break;
                        
                        case 0:
                            SchemaException.ensure(this.enclosing_Renamed.titleConstrOrNull != null);
                            this.enclosing_Renamed.titleVal = this.enclosing_Renamed.titleConstrOrNull.dispose().asString();
                            this.enclosing_Renamed.titleConstrOrNull = null;
                            break;
                        
                        case 1:
                            SchemaException.ensure(this.enclosing_Renamed.exprConstrOrNull != null);
                            this.enclosing_Renamed.exprVal = this.enclosing_Renamed.exprConstrOrNull.dispose();
                            this.enclosing_Renamed.exprConstrOrNull = null;
                            break;
                        
                        case 2:
                            SchemaException.ensure(this.enclosing_Renamed.selectionConstrOrNull != null);
                            this.enclosing_Renamed.selectionVal = this.enclosing_Renamed.selectionConstrOrNull.dispose();
                            this.enclosing_Renamed.selectionConstrOrNull = null;
                            break;
                        
                        case 3:
                            SchemaException.ensure(this.enclosing_Renamed.modifierConstrOrNull != null);
                            this.enclosing_Renamed.modifierVal = this.enclosing_Renamed.modifierConstrOrNull.dispose();
                            this.enclosing_Renamed.modifierConstrOrNull = null;
                            break;
                        
                        default:
                            throw SchemaException.err();
                        
                    }
                }
                /// <summary>
                /// Called once per field, in order: it first completes the previous field, then
                /// advances next and opens a fresh sub-constructor for the new field. Example: the
                /// first call (next 0) disposes nothing, sets next to 1 and starts the title. The
                /// fourth call stores the selection, sets next to 4 and starts the modifier. A
                /// fifth call would finish the modifier, set next to 5 and throw.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    this.enclosing_Renamed.next = (this.enclosing_Renamed.next + 1);
                    switch ((this.enclosing_Renamed.next - 1)) {
                        case 0:
                            this.enclosing_Renamed.titleConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.enclosing_Renamed.titleConstrOrNull);
                        
                        case 1:
                            this.enclosing_Renamed.exprConstrOrNull = Expr.constructor();
                            return this.enclosing_Renamed.exprConstrOrNull.asUntyped();
                        
                        case 2:
                            this.enclosing_Renamed.selectionConstrOrNull = RSCondSel.constructor();
                            return this.enclosing_Renamed.selectionConstrOrNull.asUntyped();
                        
                        case 3:
                            this.enclosing_Renamed.modifierConstrOrNull = RSStyleModifier.constructor();
                            return this.enclosing_Renamed.modifierConstrOrNull.asUntyped();
                        
                        default:
                            throw SchemaException.err();
                        
                    }
                }
                /// <summary>
                /// Every field of this type is required, so no index has a skip case and this
                /// always throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    this.enclosing_Renamed.next = (this.enclosing_Renamed.next + 1);
                    switch ((this.enclosing_Renamed.next - 1)) {
                        default:
                            throw SchemaException.err();
                        
                    }
                }
                /// <summary>
                /// No field has a default value, so skipping to a default is never allowed.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Allowed once, and only after all four fields have been started. It then stores
                /// the modifier value, which no later nextFieldConstr call would finish, and marks
                /// the builder so dispose can succeed.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(((this.enclosing_Renamed.isDone ? true : false) 
                                    == false));
                    SchemaException.ensure((this.enclosing_Renamed.next == 4));
                    this.disposePrevious();
                    this.enclosing_Renamed.isDone = true;
                }
                public FieldConstr(RSContentModifier.Constr enclosingInstance) {
                    this.enclosing_Renamed = enclosingInstance;
                }
            }
        }
        
        public class FieldTraverser : StructTraverser {
            
            RSContentModifier enclosing_Renamed;
            /// <summary>
            /// Index order matches the constructor: 0 is the title (wrapped as a string SimpleVal),
            /// 1 expr, 2 selection and 3 modifier; any other index throws. The non-title fields
            /// hand out their own traversers.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.enclosing_Renamed.getTitle()));
                    
                    case 1:
                        return this.enclosing_Renamed.getExpr().traverser();
                    
                    case 2:
                        return this.enclosing_Renamed.getSelection().traverser();
                    
                    case 3:
                        return this.enclosing_Renamed.getModifier().traverser();
                    
                    default:
                        throw SchemaException.err();
                    
                }
            }
            /// <summary>
            /// No field has a default, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public FieldTraverser(RSContentModifier enclosingInstance) {
                this.enclosing_Renamed = enclosingInstance;
            }
        }
    }
}
