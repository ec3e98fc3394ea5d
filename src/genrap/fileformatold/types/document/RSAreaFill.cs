/*
 * Holds an immutable pair of required nested values, a chart background and a border line, with a
 * field-by-field builder and a traverser for generic reading. create and the two setters check
 * that each new part is non-null and return a new instance; a setter copies the field it does not
 * replace. Equals and eq compare both parts with the nested types' own eq, and GetHashCode mixes
 * both nested hashes into a cached value. Constr and FieldConstr build an instance from two nested
 * constructors handed out in fixed order, background then borderLine. FieldTraverser exposes the
 * parts under the same indices, 0 and 1.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;

namespace  genrap.fileformatold.types.document
{

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSAreaFill : ImmObject
    {
        
        
        public static readonly Schema SCHEMA = new Schema(typeof(RSAreaFill));
        
        public const string TYPE_NAME = "RSAreaFill";
        
        private const int TYPE_HASH = -231028463;
        
        /// <summary>
        /// Cached hash, where 0 means not computed yet. GetHashCode never stores 0.
        /// </summary>
        private int hash;
        
        private readonly RSVChartBackground background;
        
        private readonly genrap.fileformatold.types.@base.RSBorderLine borderLine;
        
        /// <summary>
        /// Only create and the two setters call this, each after checking its new argument. The
        /// other field comes from an existing instance, so both fields are non-null in every
        /// instance. GetHashCode relies on this when it calls their GetHashCode without a null
        /// check.
        /// </summary>
        private RSAreaFill(RSVChartBackground background, genrap.fileformatold.types.@base.RSBorderLine borderLine) {
            this.hash = 0;
            this.background = background;
            this.borderLine = borderLine;
        }
        
        public static RSAreaFill create(RSVChartBackground background, genrap.fileformatold.types.@base.RSBorderLine borderLine) {
            SchemaException.ensure(((((background != null)) ? -1 : 0) != 0));
            SchemaException.ensure(((((borderLine != null)) ? -1 : 0) != 0));
            return new RSAreaFill(background, borderLine);
        }
        
        public virtual RSVChartBackground getBackground() {
            return this.background;
        }
        
        public virtual genrap.fileformatold.types.@base.RSBorderLine getBorderLine() {
            return this.borderLine;
        }
        
        /// <summary>
        /// Returns a new RSAreaFill that shares this instance's borderLine. This instance keeps its
        /// own readonly fields.
        /// </summary>
        public virtual RSAreaFill setBackground(RSVChartBackground background) {
            SchemaException.ensure(((((background != null)) ? -1 : 0) != 0));
            return new RSAreaFill(background, this.borderLine);
        }
        
        /// <summary>
        /// Mirror of setBackground: the borderLine is new and the background is kept from this
        /// instance.
        /// </summary>
        public virtual RSAreaFill setBorderLine(genrap.fileformatold.types.@base.RSBorderLine borderLine) {
            SchemaException.ensure(((((borderLine != null)) ? -1 : 0) != 0));
            return new RSAreaFill(this.background, borderLine);
        }
        
        public override bool Equals(object obj) {
            return ((((obj is RSAreaFill) && this.eq(((RSAreaFill)(obj))))) ? -1 : 0) != 0;
        }
        
        public virtual bool eq(RSAreaFill obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Both parts must match. eqBorderLine is only evaluated when the backgrounds are
            // equal.
            return ((RSAreaFill.eqBackground(this, obj) && RSAreaFill.eqBorderLine(this, obj)) ? -1 : 0) != 0;
        }
        
        private static bool eqBackground(RSAreaFill o1, RSAreaFill o2) {
            RSVChartBackground v1 = o1.getBackground();
            RSVChartBackground v2 = o2.getBackground();
            // Null-aware comparison: both null is true, one null is false, and otherwise
            // RSVChartBackground.eq decides. Fields are never null after construction, so the last
            // branch is the one used.
            return ((((((((v1 == null)) ? ((v2 == null) ? 1 : 0) : ((((v2 != null) && v1.eq(v2)) ? -1 : 0)))) != 0)) ? -1 : 0)) != 0;
        }
        
        private static bool eqBorderLine(RSAreaFill o1, RSAreaFill o2) {
            genrap.fileformatold.types.@base.RSBorderLine v1 = o1.getBorderLine();
            genrap.fileformatold.types.@base.RSBorderLine v2 = o2.getBorderLine();
            // Same rule as eqBackground, applied to the border line through RSBorderLine.eq.
            return ((((((((v1 == null)) ? ((v2 == null) ? 1 : 0) : ((((v2 != null) && v1.eq(v2)) ? -1 : 0)))) != 0)) ? -1 : 0)) != 0;
        }
        
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("background=");
            // Nested values print through their own ToString, which gives the form
            // {background=..., borderLine=...}.
            buf.append((object)this.getBackground());
            buf.append(", ");
            buf.append("borderLine=");
            buf.append((object)this.getBorderLine());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // h starts at TYPE_HASH. Each part's hash gets its own fixed offset added before
                // it is XORed in, background first, then borderLine.
                h ^= (this.background.GetHashCode() + 868316798);
                h ^= (this.borderLine.GetHashCode() + -269761648);
                // A zero result is replaced by TYPE_HASH, so the cached value is never 0 and later
                // calls return it without recomputing.
                this.hash = ((((h != 0)) ? h : TYPE_HASH));
            }
            return this.hash;
        }
        
        public virtual SchemaTraverser traverser() {
            // Walks fields by index through FieldTraverser. Each nested value is then walked
            // through its own traverser.
            return new SchemaTraverser(new FieldTraverser(this));
        }
        
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(41)]
        public class Constr
        {
            
            /// <summary>
            /// Count of fields started. next - 1 is the field whose nested constructor is still
            /// open.
            /// </summary>
            private int next;
            
            private bool isDone;
            
            /// <summary>
            /// Open nested constructor for field 0, or null when it has not started or has already
            /// been disposed into backgroundVal.
            /// </summary>
            private RSVChartBackground.Constr backgroundConstrOrNull;
            
            /// <summary>
            /// Open nested constructor for field 1, or null when it has not started or has already
            /// been disposed into borderLineVal.
            /// </summary>
            private genrap.fileformatold.types.@base.RSBorderLine.Constr borderLineConstrOrNull;
            
            private RSVChartBackground backgroundVal;
            
            private genrap.fileformatold.types.@base.RSBorderLine borderLineVal;
            
            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.backgroundConstrOrNull = null;
                this.borderLineConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstr(this));
            }
            
            /// <summary>
            /// Requires done to have run. create then checks that both collected values are
            /// non-null.
            /// </summary>
            public virtual RSAreaFill dispose() {
                SchemaException.ensure(this.isDone);
                return RSAreaFill.create(this.backgroundVal, this.borderLineVal);
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            [JavaFlags(32)]
            [InnerAttribute(null, null)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : StructConstr
            {
                
                [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.@Never)]
                [JavaFlags(32770)]
        private RSAreaFill.Constr outer;
                
                /// <summary>
                /// Closes whichever nested constructor was handed out last. After the first
                /// nextFieldConstr, next is 1, so index 0 disposes the background constructor into
                /// backgroundVal. After the second, next is 2, so index 1 disposes the border line
                /// into borderLineVal. Index -1 (nothing started) does nothing. Any other index
                /// fails, and so does disposing the same field twice, because the constructor
                /// reference is null by then.
                /// </summary>
                private void disposePrevious() {
                    switch (this.outer.next - 1) {
                        case -1:
                        {
                            break;
                        }
                        case 0:
                        {
                            SchemaException.ensure(((((this.outer.backgroundConstrOrNull != null)) ? -1 : 0) != 0));
                            this.outer.backgroundVal = this.outer.backgroundConstrOrNull.dispose();
                            this.outer.backgroundConstrOrNull = null;
                            break;
                        }
                        case 1:
                        {
                            SchemaException.ensure(((((this.outer.borderLineConstrOrNull != null)) ? -1 : 0) != 0));
                            this.outer.borderLineVal = this.outer.borderLineConstrOrNull.dispose();
                            this.outer.borderLineConstrOrNull = null;
                            break;
                        }
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Fields must be requested in order. Call 1 opens the background constructor. Call
                /// 2 first closes it and then opens the border line constructor. The caller fills
                /// each returned untyped constructor before asking for the next. A third call
                /// closes the border line and then fails on index 2.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (((this.outer.next += 1) - 1)) {
                        case 0:
                        {
                            this.outer.backgroundConstrOrNull = RSVChartBackground.constructor();
                            return this.outer.backgroundConstrOrNull.asUntyped();
                        }
                        case 1:
                        {
                            this.outer.borderLineConstrOrNull = genrap.fileformatold.types.@base.RSBorderLine.constructor();
                            return this.outer.borderLineConstrOrNull.asUntyped();
                        }
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Neither field is optional, so this always ends in the error after closing the
                /// previous field and advancing next.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (((this.outer.next += 1) - 1)) {
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// No field has a default value, so skipping one is always an error.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// Accepted only once, and only after both fields were started (next is 2). It then
                /// closes the border line, which must still be open, and marks the builder done so
                /// Constr.dispose may build.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.outer.isDone);
                    SchemaException.ensure(this.outer.next == 2);
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                
                public FieldConstr(RSAreaFill.Constr pThis) {
                    this.outer = pThis;
                    if (pThis == null) {
                        ObjectImpl.getClass(pThis);
                    }
                }
                
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        
        [JavaFlags(32)]
        [InnerAttribute(null, null)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : StructTraverser
        {
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.@Never)]
            [JavaFlags(32770)]
    private RSAreaFill outer;

            /// <summary>
            /// Indices follow the builder: 0 is background and 1 is borderLine, each returned as
            /// that nested value's own traverser. Other indices are errors.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                    {
                        return this.outer.getBackground().traverser();
                    }
                    case 1:
                    {
                        return this.outer.getBorderLine().traverser();
                    }
                    default:
                    {
                        throw SchemaException.err();
                    }
                }
            }
            
            /// <summary>
            /// Always false, because neither field has a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            public FieldTraverser(RSAreaFill pThis) {
                this.outer = pThis;
                if (pThis == null) {
                    ObjectImpl.getClass(pThis);
                }
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
