/*
 * Holds a chart title's settings as an immutable pair: a visibility flag and a color string,
 * defaulting to true and "#000000". Instances come from create, which requires a non-null color,
 * and each setter returns a new instance with one field replaced. Equality compares both fields,
 * and the hash is computed on first use and cached. The nested Constr fills the fields in a fixed
 * order, visible and then titleColor, through StructConstrImpl; each field is either built with a
 * SimpleConstr or skipped to its default. done must see both positions used before dispose builds
 * the value, and StructTraverserImpl reads the same two fields back by index.
 */
namespace genrap.fileformat.types.document {
    
    
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSChartTitle : global::schema.runtime.datatypes.ImmObject {
        
        public static readonly global::schema.runtime.types.Schema SCHEMA;
        
        public const string TYPE_NAME = "RSChartTitle";
        
        /// <summary>
        /// Seed of the hash. It is also the stored hash when the computed value comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -1649516997;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed. It is not readonly because GetHashCode
        /// fills it in.
        /// </summary>
        private int hash;
        
        private readonly bool visible;
        
        private readonly string titleColor;
        
        private const bool DEFAULT_VISIBLE_VALUE = true;
        
        /// <summary>
        /// Default color, used by skipNextDefField for field 1 and by the traverser's isDefault
        /// check.
        /// </summary>
        private const string DEFAULT_TITLECOLOR_VALUE = "#000000";
        
        private RSChartTitle(bool visible, string titleColor) : 
                base() {
            this.hash = 0;
            this.visible = visible;
            this.titleColor = titleColor;
        }
        
        /// <summary>
        /// Rejects a null titleColor. setTitleColor checks the same way and setVisible reuses an
        /// existing color, so no instance made through these methods holds a null color.
        /// </summary>
        public static RSChartTitle create(bool visible, string titleColor) {
            global::schema.runtime.err.SchemaException.ensure(true);
            global::schema.runtime.err.SchemaException.ensure((titleColor != null));
            return new RSChartTitle(visible, titleColor);
        }
        
        public virtual bool getVisible() {
            return this.visible;
        }
        
        public virtual string getTitleColor() {
            return this.titleColor;
        }
        
        /// <summary>
        /// Returns a copy with only visible changed; the receiver is untouched, and titleColor is
        /// carried over as is.
        /// </summary>
        public virtual RSChartTitle setVisible(bool visible) {
            global::schema.runtime.err.SchemaException.ensure(true);
            return new RSChartTitle(visible, this.titleColor);
        }
        
        /// <summary>
        /// Returns a copy with only the color changed, after refusing null.
        /// </summary>
        public virtual RSChartTitle setTitleColor(string titleColor) {
            global::schema.runtime.err.SchemaException.ensure((titleColor != null));
            return new RSChartTitle(this.visible, titleColor);
        }
        
        public override bool Equals(object obj) {
            if (((obj is RSChartTitle) 
                        && this.eq(((RSChartTitle)(obj))))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Two titles are equal when they are the same reference, or when both visible flags match
        /// and both colors are equal strings. A null argument gives false.
        /// </summary>
        public virtual bool eq(RSChartTitle obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((eqVisible(this, obj) && eqTitleColor(this, obj))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        private static bool eqVisible(RSChartTitle o1, RSChartTitle o2) {
            bool g1 = o1.getVisible();
            bool g2 = o2.getVisible();
            return ((g1 == g2) 
                        == true);
        }
        
        /// <summary>
        /// Null-tolerant comparison: two nulls count as equal, a single null as different, and
        /// otherwise content equality is decided by StringImpl.equals.
        /// </summary>
        private static bool eqTitleColor(RSChartTitle o1, RSChartTitle o2) {
            string g1 = o1.getTitleColor();
            string g2 = o2.getTitleColor();
            if ((g1 == null)) {
                if ((g2 != null)) {
                    return false;
                }
            }
            else {
                if (((g2 == null) 
                            || (com.ms.vjsharp.lang.StringImpl.equals(g1, g2) == false))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// With the default values the output is "{visible=true, titleColor=#000000}".
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
            buf.append("{");
            buf.append("visible=");
            buf.append(this.getVisible());
            buf.append(", ");
            buf.append("titleColor=");
            buf.append(this.getTitleColor());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in a constant for visible: 1936928477 when false and
        /// -1936928478 when true, which are bitwise complements of each other. It then XORs in the
        /// color's string hash plus 401143099. The result is cached, with 0 replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ ((this.visible == false
                            ? 1936928477
                            : -1936928478)));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.titleColor) + 401143099));
                this.hash = (((h != 0)
                            ? h
                            : TYPE_HASH));
            }
            return this.hash;
        }
        
        public virtual global::schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new global::schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// next counts the field positions used so far, from 0 to 2. The ...ConstrOrNull fields
        /// hold a field builder that is still open, and the ...Val fields hold finished values that
        /// dispose passes to create.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            private int next;
            
            private bool isDone;
            
            private global::schema.runtime.accessors.constructors.SimpleConstr visibleConstrOrNull;
            
            private global::schema.runtime.accessors.constructors.SimpleConstr titleColorConstrOrNull;
            
            private bool visibleVal;
            
            private string titleColorVal;
            
            [global::com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() : 
                    base() {
                this.next = 0;
                this.isDone = false;
                this.visibleConstrOrNull = null;
                this.titleColorConstrOrNull = null;
            }
            
            public virtual global::schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new global::schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
            }
            
            /// <summary>
            /// Requires done, then builds a new RSChartTitle from the collected values on every
            /// call, so each call returns a separate instance.
            /// </summary>
            public virtual RSChartTitle dispose() {
                global::schema.runtime.err.SchemaException.ensure(this.isDone);
                return RSChartTitle.create(this.visibleVal, this.titleColorVal);
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Shares its state through owner, so all untyped views of one Constr advance the same
            /// field counter.
            /// </summary>
            [global::com.ms.vjsharp.cor.JavaFlags(32)]
            [global::com.ms.vjsharp.cor.InnerAttribute()]
            [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class StructConstrImpl : global::schema.runtime.accessors.constructors.StructConstr {
                
                [global::System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
                [global::com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;
                
                /// <summary>
                /// Finishes the field opened by the last step: next-1 is that field's index, and -1
                /// means none yet. A field skipped to its default left its builder null, so nothing
                /// is read and the default stays. Clearing the builder keeps a later call at the
                /// same position from reading it again.
                /// </summary>
                private void disposePrevious() {
                    switch ((this.owner.next - 1)) {
                        case -1:
                            break;
                        case 0:
                            if ((this.owner.visibleConstrOrNull != null)) {
                                this.owner.visibleVal = this.owner.visibleConstrOrNull.dispose().asBool();
                                this.owner.visibleConstrOrNull = null;
                            }
                            break;
                        case 1:
                            if ((this.owner.titleColorConstrOrNull != null)) {
                                this.owner.titleColorVal = this.owner.titleColorConstrOrNull.dispose().asString();
                                this.owner.titleColorConstrOrNull = null;
                            }
                            break;
                        default:
                            throw global::schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// First finishes the prior field, then claims position next and opens a builder
                /// for it. Position 0 is visible, later read as a bool, and position 1 is
                /// titleColor, later read as a string. A third call fails after next has already
                /// moved to 3.
                /// </summary>
                public virtual global::schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    StructConstrImpl h = this;
                    h.disposePrevious();
                    int x;
                    x = h.owner.next;
                    h.owner.next = (x + 1);
                    switch (x) {
                        case 0:
                            h.owner.visibleConstrOrNull = global::schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new global::schema.runtime.accessors.constructors.UntypedConstr(h.owner.visibleConstrOrNull);
                        case 1:
                            h.owner.titleColorConstrOrNull = global::schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new global::schema.runtime.accessors.constructors.UntypedConstr(h.owner.titleColorConstrOrNull);
                        default:
                            throw global::schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Advances like the other steps but then always throws, since neither field
                /// accepts being skipped as optional.
                /// </summary>
                public virtual void skipNextOptField() {
                    StructConstrImpl h = this;
                    h.disposePrevious();
                    int x;
                    x = h.owner.next;
                    h.owner.next = (x + 1);
                    throw global::schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Fills the field at position next with its default instead of building it: true
                /// for visible, DEFAULT_TITLECOLOR_VALUE for titleColor. For example,
                /// nextFieldConstr for visible followed by this call finishes visible and sets
                /// titleColor to "#000000".
                /// </summary>
                public virtual void skipNextDefField() {
                    StructConstrImpl h = this;
                    h.disposePrevious();
                    int x;
                    x = h.owner.next;
                    h.owner.next = (x + 1);
                    switch (x) {
                        case 0:
                            h.owner.visibleVal = true;
                            break;
                        case 1:
                            h.owner.titleColorVal = DEFAULT_TITLECOLOR_VALUE;
                            break;
                        default:
                            throw global::schema.runtime.err.SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Allowed once, because isDone XOR true needs isDone to be false, and only after
                /// both positions were used (next == 2). It then finishes the field that was opened
                /// last.
                /// </summary>
                public virtual void done() {
                    bool expected = true;
                    StructConstrImpl self = this;
                    global::schema.runtime.err.SchemaException.ensure((this.owner.isDone ^ expected));
                    global::schema.runtime.err.SchemaException.ensure((this.owner.next == 2));
                    self.disposePrevious();
                    self.owner.isDone = true;
                }
                
                public StructConstrImpl(Constr outer) : 
                        base() {
                    this.owner = outer;
                    if ((outer == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                    }
                }
                
                [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
                [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        
        [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [global::com.ms.vjsharp.cor.JavaFlags(32)]
        [global::com.ms.vjsharp.cor.InnerAttribute()]
        public class StructTraverserImpl : global::schema.runtime.accessors.traversers.StructTraverser {
            
            [global::System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [global::com.ms.vjsharp.cor.JavaFlags(32770)]
            private RSChartTitle owner;
            
            /// <summary>
            /// Index 0 gives visible as a bool value and index 1 gives titleColor as a string; any
            /// other index fails.
            /// </summary>
            public virtual global::schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new global::schema.runtime.accessors.traversers.SchemaTraverser(global::schema.runtime.accessors.types.SimpleVal.createBool(this.owner.getVisible()));
                    case 1:
                        return new global::schema.runtime.accessors.traversers.SchemaTraverser(global::schema.runtime.accessors.types.SimpleVal.createString(this.owner.getTitleColor()));
                    default:
                        throw global::schema.runtime.err.SchemaException.err();
                }
            }
            
            /// <summary>
            /// Reports whether a field equals its default: visible equal to true, or titleColor
            /// non-null and equal to "#000000". Unknown indexes answer false instead of failing,
            /// unlike tryGetField.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                bool g = true;
                switch (fieldIndex) {
                    case 0:
                        return ((g == this.owner.getVisible()) 
                                    == true);
                    case 1:
                        return ((((this.owner.getTitleColor() != null) 
                                    && (com.ms.vjsharp.lang.StringImpl.equals(DEFAULT_TITLECOLOR_VALUE, this.owner.getTitleColor()) == true)) 
                                    == true));
                    default:
                        return false;
                }
            }
            
            public StructTraverserImpl(RSChartTitle outer) : 
                    base() {
                this.owner = outer;
                if ((outer == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
