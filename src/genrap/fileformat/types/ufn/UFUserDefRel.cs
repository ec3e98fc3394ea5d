/*
 * Represents an immutable record with a required ident, name and rel and an optional nameBkw.
 * create and the setters check the required fields for null and always return new instances. eq
 * compares the fields one by one, and GetHashCode combines them once and caches the result. On the
 * write side, Constr and its StructConstr adapter accept the four fields in the fixed order ident,
 * name, nameBkw, rel; only nameBkw may be skipped, and dispose rebuilds the record through create.
 * On the read side, StructTraverser exposes the fields under the same indices 0 to 3.
 */
namespace genrap.fileformat.types.ufn {
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.err;
    using schema.runtime.types;
    using genrap.fileformat.types.expr;
    using com.ms.vjsharp.lang;
    using System.ComponentModel;
    
    public class UFUserDefRel : schema.runtime.datatypes.ImmObject {
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFUserDefRel));
        
        public const string TYPE_NAME = "UFUserDefRel";
        
        /// <summary>
        /// Starting value for the hash combination, and the replacement whenever the combined value
        /// comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -3490960;
        
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; it is not readonly because GetHashCode
        /// fills it in later.
        /// </summary>
        private int hash;
        
        private readonly string ident;
        
        private readonly string name;
        
        private readonly string nameBkw;
        
        private readonly UserDefRel rel;
        
        /// <summary>
        /// Performs no checks; callers (create and the setters) validate the required fields before
        /// calling it.
        /// </summary>
        private UFUserDefRel(string ident, string name, string nameBkw, UserDefRel rel) {
            this.hash = 0;
            this.ident = ident;
            this.name = name;
            this.nameBkw = nameBkw;
            this.rel = rel;
        }
        
        /// <summary>
        /// Only nameBkwOrNull may be null; a null ident, name or rel fails here, and this also
        /// covers records built by Constr.dispose.
        /// </summary>
        public static UFUserDefRel create(string ident, string name, string nameBkwOrNull, UserDefRel rel) {
            SchemaException.ensure(!(ident == null));
            SchemaException.ensure(!(name == null));
            SchemaException.ensure(!(rel == null));
            return new UFUserDefRel(ident, name, nameBkwOrNull, rel);
        }
        
        public virtual string getIdent() {
            return this.ident;
        }
        
        public virtual string getName() {
            return this.name;
        }
        
        /// <summary>
        /// Returns null when the optional backward name is absent.
        /// </summary>
        public virtual string tryGetNameBkw() {
            return this.nameBkw;
        }
        
        public virtual UserDefRel getRel() {
            return this.rel;
        }
        
        public virtual UFUserDefRel setIdent(string ident) {
            SchemaException.ensure(!(ident == null));
            return new UFUserDefRel(ident, this.name, this.nameBkw, this.rel);
        }
        
        public virtual UFUserDefRel setName(string name) {
            SchemaException.ensure(!(name == null));
            return new UFUserDefRel(this.ident, name, this.nameBkw, this.rel);
        }
        
        /// <summary>
        /// Skips the null check, so passing null removes the backward name.
        /// </summary>
        public virtual UFUserDefRel setNameBkw(string nameBkwOrNull) {
            return new UFUserDefRel(this.ident, this.name, nameBkwOrNull, this.rel);
        }
        
        public virtual UFUserDefRel setRel(UserDefRel rel) {
            SchemaException.ensure(!(rel == null));
            return new UFUserDefRel(this.ident, this.name, this.nameBkw, rel);
        }
        
        public override bool Equals(object obj) {
            bool isSameType = obj is UFUserDefRel;
            if (isSameType && this.eq(((UFUserDefRel)(obj)))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Returns false for null and true for the same instance, then requires all four fields to
        /// match; the chain stops at the first field that differs.
        /// </summary>
        public virtual bool eq(UFUserDefRel obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (!eqIdent(this, obj)
                        || !eqName(this, obj)
                        || !eqNameBkw(this, obj)
                        || !eqRel(this, obj)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Treats two nulls as equal and null against a non-null value as unequal; otherwise it
        /// compares with StringImpl.equals. eqName and eqNameBkw follow the same pattern, and the
        /// null branch matters in practice for nameBkw, which may be absent.
        /// </summary>
        private static bool eqIdent(UFUserDefRel o1, UFUserDefRel o2) {
            string p1 = o1.getIdent();
            string p2 = o2.getIdent();
            if (p1 == null) {
                return p2 == null;
            }
            else if (p2 != null
                        && StringImpl.equals(p1, p2)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        private static bool eqName(UFUserDefRel o1, UFUserDefRel o2) {
            string p1 = o1.getName();
            string p2 = o2.getName();
            if (p1 == null) {
                return p2 == null;
            }
            else if (p2 != null
                        && StringImpl.equals(p1, p2)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        private static bool eqNameBkw(UFUserDefRel o1, UFUserDefRel o2) {
            string p1 = o1.tryGetNameBkw();
            string p2 = o2.tryGetNameBkw();
            if (p1 == null) {
                return p2 == null;
            }
            else if (p2 != null
                        && StringImpl.equals(p1, p2)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Compares rel values with UserDefRel.eq rather than by reference.
        /// </summary>
        private static bool eqRel(UFUserDefRel o1, UFUserDefRel o2) {
            UserDefRel p1 = o1.getRel();
            UserDefRel p2 = o2.getRel();
            if (p1 == null) {
                return p2 == null;
            }
            else if (p2 != null
                        && p1.eq(p2)) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Writes the fields in declaration order as {ident=..., name=..., nameBkw=..., rel=...},
        /// with rel rendered by its own ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("ident=");
            sb.append(this.getIdent());
            sb.append(", ");
            sb.append("name=");
            sb.append(this.getName());
            sb.append(", ");
            sb.append("nameBkw=");
            sb.append(this.tryGetNameBkw());
            sb.append(", ");
            sb.append("rel=");
            sb.append(((object)(this.getRel())));
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            // The hash is computed only while the cached value is still 0, so after the first call
            // it is returned directly.
            if (this.hash == 0) {
                int acc = TYPE_HASH;
                // Each field's hash plus its own constant is XORed into the accumulator. ident,
                // name and rel are assumed non-null here, as create ensures.
                acc = acc ^ (StringImpl.hashCode(this.ident) + -1605243232);
                acc = acc ^ (StringImpl.hashCode(this.name) + -605825061);
                // An absent nameBkw contributes only its constant, so a missing backward name
                // still changes the hash; equal fields always give the same result, as eq
                // requires.
                acc = acc ^ (this.nameBkw != null ? StringImpl.hashCode(this.nameBkw) + -681747597 : -681747597);
                acc = acc ^ (this.rel.GetHashCode() + 1227387209);
                // A zero result is replaced by TYPE_HASH because 0 marks the cache as empty;
                // otherwise such a hash would be recomputed on every call.
                this.hash = acc != 0 ? acc : TYPE_HASH;
            }
            return this.hash;
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new StructTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x29)]
        public class Constr {
            
            /// <summary>
            /// Index of the next field to open: 0 ident, 1 name, 2 nameBkw, 3 rel; it reaches 4
            /// once every field has been handled.
            /// </summary>
            private int next;
            
            private bool isDone;
            
            /// <summary>
            /// Each field constructor is non-null only while its field is open, and disposePrevious
            /// clears it after storing the value.
            /// </summary>
            private SimpleConstr identConstrOrNull;
            
            private SimpleConstr nameConstrOrNull;
            
            private SimpleConstr nameBkwConstrOrNull;
            
            private UserDefRel.Constr relConstrOrNull;
            
            /// <summary>
            /// Finished field values written by disposePrevious; nameBkwVal stays null when field 2
            /// is skipped.
            /// </summary>
            private string identVal;
            
            private string nameVal;
            
            private string nameBkwVal;
            
            private UserDefRel relVal;
            
            [com.ms.vjsharp.cor.JavaFlags(0x2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.identConstrOrNull = null;
                this.nameConstrOrNull = null;
                this.nameBkwConstrOrNull = null;
                this.relConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new StructConstr(this));
            }
            
            /// <summary>
            /// Requires done to have run; create re-checks the required fields, so a null required
            /// value fails here.
            /// </summary>
            public virtual UFUserDefRel dispose() {
                SchemaException.ensure(this.isDone);
                return UFUserDefRel.create(this.identVal, this.nameVal, this.nameBkwVal, this.relVal);
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(0x408005)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(0x408001)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            [com.ms.vjsharp.cor.JavaFlags(0x20)]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class StructConstr : schema.runtime.accessors.constructors.StructConstr {
                
                [EditorBrowsable(EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(0x8002)]
                private Constr outer;
                
                /// <summary>
                /// Finishes the most recently opened field, next - 1, and stores its value. For
                /// example, after the constructor for field 1 has been opened, next is 2, so this
                /// stores nameVal. Case -1 means nothing has been opened yet. Case 2 tolerates a
                /// null constructor because skipNextOptField advances next without creating one;
                /// the required cases insist that a constructor exists.
                /// </summary>
                private void disposePrevious() {
                    switch (this.outer.next - 1) {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(!(this.outer.identConstrOrNull == null));
                            this.outer.identVal = this.outer.identConstrOrNull.dispose().asString();
                            this.outer.identConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(!(this.outer.nameConstrOrNull == null));
                            this.outer.nameVal = this.outer.nameConstrOrNull.dispose().asString();
                            this.outer.nameConstrOrNull = null;
                            break;
                        case 2:
                            if (!(this.outer.nameBkwConstrOrNull == null)) {
                                this.outer.nameBkwVal = this.outer.nameBkwConstrOrNull.dispose().asString();
                                this.outer.nameBkwConstrOrNull = null;
                            }
                            break;
                        case 3:
                            SchemaException.ensure(!(this.outer.relConstrOrNull == null));
                            this.outer.relVal = this.outer.relConstrOrNull.dispose();
                            this.outer.relConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    // The post-increment opens field next and moves past it in one step, so each
                    // call opens the following field; a fifth call fails. Fields 0 to 2 are simple
                    // string values, while field 3 uses UserDefRel's own constructor.
                    switch (this.outer.next++) {
                        case 0:
                            this.outer.identConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.outer.identConstrOrNull);
                        case 1:
                            this.outer.nameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.outer.nameConstrOrNull);
                        case 2:
                            this.outer.nameBkwConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.outer.nameBkwConstrOrNull);
                        case 3:
                            this.outer.relConstrOrNull = UserDefRel.constructor();
                            return this.outer.relConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Only field 2, nameBkw, is optional, so skipping at any other position fails; a
                /// skip stores null as the backward name.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.outer.next++) {
                        case 2:
                            this.outer.nameBkwVal = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// No field has a default value, which matches StructTraverser.isDefault always
                /// answering false, so this always fails.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Requires that done has not already run and that all four fields were opened or
                /// skipped (next == 4); it then stores rel, the last open field, before marking the
                /// record complete.
                /// </summary>
                public virtual void done() {
                    bool doneFlag = true;
                    SchemaException.ensure(this.outer.isDone ^ doneFlag);
                    SchemaException.ensure(this.outer.next == 4);
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                
                public StructConstr(Constr outer) {
                    this.outer = outer;
                    if (outer == null) {
                        ObjectImpl.getClass(outer);
                    }
                }
                
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(0x408005)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [com.ms.vjsharp.cor.JavaFlags(0x408001)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x20)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class StructTraverser : schema.runtime.accessors.traversers.StructTraverser {
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(0x8002)]
            private UFUserDefRel owner;
            
            /// <summary>
            /// Field 2 returns null when nameBkw is absent, which marks a skipped optional field.
            /// Field 3 hands over rel's own traverser instead of a simple value, and any index
            /// outside 0 to 3 fails.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getIdent()));
                    case 1:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getName()));
                    case 2:
                        if (this.owner.tryGetNameBkw() == null) {
                            return null;
                        }
                        return new SchemaTraverser(SimpleVal.createString(this.owner.tryGetNameBkw()));
                    case 3:
                        return this.owner.getRel().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            public StructTraverser(UFUserDefRel owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(0x408005)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(0x408001)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
