/*
 * Holds an immutable pair of a value expression and a string name, with a step-by-step builder and
 * a read-only field walker for the schema runtime. Instances come only from create or from the two
 * setters, which check their arguments with ensure and return new objects rather than changing
 * this one. Constr gathers the two fields in a fixed order through ConstrAccessor: each
 * nextFieldConstr call finishes the previous field's builder, done finishes the last one, and
 * dispose then builds the value. TraverserImpl exposes the same fields by index, 0 for the
 * expression and 1 for the name, matching the builder's order.
 */
using System;

namespace genrap.fileformatold.types.ufn {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprWithName : schema.runtime.datatypes.ImmObject {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ExprWithName));
        public const String TYPE_NAME = "ExprWithName";
        
        /// <summary>
        /// Seeds GetHashCode and is also stored in place of a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = -1871349338;
        
        /// <summary>
        /// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores
        /// 0 as a result.
        /// </summary>
        private int hash;
        
        private readonly genrap.fileformatold.types.query.ValueExpr expr;
        
        private readonly String name;
        
        /// <summary>
        /// Does no argument checks of its own, so create and the setters are the paths that guard
        /// the fields.
        /// </summary>
        private ExprWithName(genrap.fileformatold.types.query.ValueExpr expr, String name) {
            this.hash = 0;
            this.expr = expr;
            this.name = name;
        }
        
        /// <summary>
        /// Checks both arguments with ensure before constructing, so Constr.dispose also passes
        /// through this check.
        /// </summary>
        public static ExprWithName create(genrap.fileformatold.types.query.ValueExpr expr, String name) {
            schema.runtime.err.SchemaException.ensure(expr != null);
            schema.runtime.err.SchemaException.ensure(name != null);
            return new ExprWithName(expr, name);
        }
        
        public virtual genrap.fileformatold.types.query.ValueExpr getExpr() {
            return expr;
        }
        
        public virtual String getName() {
            return name;
        }
        
        /// <summary>
        /// The parameter shadows the field, so the new instance takes the passed expression and
        /// this object's current name, while this object is left as it was.
        /// </summary>
        public virtual ExprWithName setExpr(genrap.fileformatold.types.query.ValueExpr expr) {
            schema.runtime.err.SchemaException.ensure(expr != null);
            return new ExprWithName(expr, name);
        }
        
        /// <summary>
        /// Here the parameter shadows the name field, so the new instance gets the argument as its
        /// name and keeps this object's expression.
        /// </summary>
        public virtual ExprWithName setName(String name) {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new ExprWithName(expr, name);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static ExprWithName.Constr constructor() {
            return new ExprWithName.Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Counts field slots handed out so far: 0 means none, 1 means the expression builder
            /// is out, and 2 means the name builder is out.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by done and required by dispose before the value is built.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Non-null only while field 0's builder is out; disposePrevious moves its result into
            /// exprVal and clears it.
            /// </summary>
            private genrap.fileformatold.types.query.ValueExpr.Constr exprConstrOrNull;
            
            private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
            
            /// <summary>
            /// exprVal and nameVal are filled only by disposePrevious, so dispose sees them only
            /// after done has finished the last field.
            /// </summary>
            private genrap.fileformatold.types.query.ValueExpr exprVal;
            
            private String nameVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.exprConstrOrNull = null;
                this.nameConstrOrNull = null;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class ConstrAccessor : schema.runtime.accessors.constructors.StructConstr {
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private ExprWithName.Constr constr;
                
                public ConstrAccessor(ExprWithName.Constr constr) {
                    this.constr = constr;
                    if (constr == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
                    }
                }
                
                /// <summary>
                /// Finishes whichever field builder was handed out last, chosen by next minus 1.
                /// With next 0 nothing is open; with next 1 the expression builder's result goes to
                /// exprVal; with next 2 the name builder's value is read as a string into nameVal;
                /// a larger next is an error.
                /// </summary>
                private void disposePrevious() {
                    switch (constr.next - 1) {
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure(constr.exprConstrOrNull != null);
                            constr.exprVal = constr.exprConstrOrNull.dispose();
                            constr.exprConstrOrNull = null;
                            break;
                        case 1:
                            schema.runtime.err.SchemaException.ensure(constr.nameConstrOrNull != null);
                            constr.nameVal = constr.nameConstrOrNull.dispose().asString();
                            constr.nameConstrOrNull = null;
                            break;
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Trace: the first call finds next 0, disposes nothing, sets next to 1 and returns
                /// a new expression builder; the second disposes that builder, sets next to 2 and
                /// returns a string builder; a third disposes the name and sets next to 3 before
                /// throwing.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    int current = constr.next;
                    constr.next = current + 1;
                    switch (current) {
                        case 0:
                            constr.exprConstrOrNull = genrap.fileformatold.types.query.ValueExpr.constructor();
                            return constr.exprConstrOrNull.asUntyped();
                        case 1:
                            constr.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(constr.nameConstrOrNull);
                        default:
                            throw schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Finishes the previous field and advances the counter, then throws in every case,
                /// so neither field can be skipped as optional; the counter stays advanced after
                /// the throw.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    constr.next = constr.next + 1;
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Throws without touching any state, so no field can be skipped in favour of a
                /// default.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Requires a first call and exactly two fields handed out, so calling it after
                /// only the expression (next 1) fails the second check. It then finishes the name
                /// builder before marking the builder complete.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(!constr.isDone);
                    schema.runtime.err.SchemaException.ensure(constr.next == 2);
                    this.disposePrevious();
                    constr.isDone = true;
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
                
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
            }
            
            /// <summary>
            /// Each call wraps a new accessor around this same builder, so several accessors share
            /// and advance one counter.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new ConstrAccessor(this));
            }
            
            /// <summary>
            /// Fails until done has run; the values then go through create, which checks them
            /// again.
            /// </summary>
            public virtual ExprWithName dispose() {
                schema.runtime.err.SchemaException.ensure(isDone);
                return ExprWithName.create(exprVal, nameVal);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
        
        public override bool Equals(Object obj) {
            if (!(obj is ExprWithName) || !this.eq(((ExprWithName)obj))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference, and otherwise compares the
        /// expression and then the name, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(ExprWithName obj) {
            if (obj == null) {
                return false;
            }
            if (this == ((object)obj)) {
                return true;
            }
            if (!eqExpr(this, obj) || !eqName(this, obj)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Treats two null expressions as equal and one null as unequal, and otherwise leaves the
        /// comparison to ValueExpr.eq.
        /// </summary>
        private static bool eqExpr(ExprWithName o1, ExprWithName o2) {
            genrap.fileformatold.types.query.ValueExpr a = o1.getExpr();
            genrap.fileformatold.types.query.ValueExpr b = o2.getExpr();
            if (a == null) {
                if (b != null) {
                    return false;
                }
            }
            else if (b == null || !a.eq(b)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Same null handling as eqExpr; non-null names are compared with String.Equals, which is
        /// ordinal and case-sensitive.
        /// </summary>
        private static bool eqName(ExprWithName o1, ExprWithName o2) {
            String a = o1.getName();
            String b = o2.getName();
            if (a == null) {
                if (b != null) {
                    return false;
                }
            }
            else if (!a.Equals(b)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Builds text of the form "{expr=E, name=N}", where E is the expression's own text; a name
        /// of total gives "{expr=E, name=total}".
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer a = new java.lang.StringBuffer();
            a.append("{");
            a.append("expr=");
            a.append(this.getExpr());
            a.append(", ");
            a.append("name=");
            a.append(this.getName());
            a.append("}");
            return a.ToString();
        }
        
        /// <summary>
        /// Computes once and caches, mixing TYPE_HASH with each field's hash in field order.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // Addition binds tighter than xor, so each step xors h with the field's hash plus
                // a fixed offset rather than adding the offset afterwards.
                h = h ^ expr.GetHashCode() + -606070971;
                h = h ^ com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
                // A result of 0 is replaced by TYPE_HASH because 0 marks the cache as empty and
                // would force a recompute on every call.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
        
        /// <summary>
        /// Each call returns a new walker over this value; walking reads fields through the getters
        /// and changes nothing.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new TraverserImpl(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class TraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ExprWithName target;
            
            public TraverserImpl(ExprWithName target) {
                this.target = target;
                if (target == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(target);
                }
            }
            
            /// <summary>
            /// Index 0 hands off to the expression's own traverser, and index 1 wraps the name as a
            /// simple string value; any other index throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return target.getExpr().traverser();
                    case 1:
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(target.getName()));
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            
            /// <summary>
            /// Returns false for any index, so neither field is ever reported as holding a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
    }
}
