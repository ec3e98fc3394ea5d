/*
 * Holds an immutable record with one required string, label, plus the parts needed to build it and
 * walk it generically. Values come from create or setLabel. Each checks that the label is non-null
 * and returns a new instance. Equals, eq and GetHashCode compare and hash by label alone. Constr
 * and its FieldConstr build an instance field by field: the caller asks nextFieldConstr for the
 * label's string constructor, fills it and calls done, after which Constr.dispose yields the
 * record. FieldTraverser works the other way, exposing the label as field index 0 to a generic
 * walker.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.@internal.datatypes;

namespace  genrap.fileformatold.types.document
{

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSAnchorData : ImmObject
    {
        
        
        public static readonly Schema SCHEMA = new Schema(typeof(RSAnchorData));
        
        public const string TYPE_NAME = "RSAnchorData";
        
        private const int TYPE_HASH = -427324128;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed. GetHashCode never stores 0, so a computed
        /// value is never mistaken for an empty cache.
        /// </summary>
        private int hash;
        
        private readonly string label;
        
        /// <summary>
        /// Only create and setLabel call this constructor, and both check label first, so every
        /// instance carries a non-null label.
        /// </summary>
        private RSAnchorData(string label) {
            this.hash = 0;
            this.label = label;
        }
        
        public static RSAnchorData create(string label) {
            SchemaException.ensure(((((label != null)) ? -1 : 0) != 0));
            return new RSAnchorData(label);
        }
        
        public virtual string getLabel() {
            return this.label;
        }
        
        /// <summary>
        /// Leaves this instance unchanged and builds a new RSAnchorData with the given label, so
        /// callers must use the return value.
        /// </summary>
        public virtual RSAnchorData setLabel(string label) {
            SchemaException.ensure(((((label != null)) ? -1 : 0) != 0));
            return new RSAnchorData(label);
        }
        
        public override bool Equals(object obj) {
            // The type test also excludes null, so eq is only reached here with a non-null
            // RSAnchorData.
            return ((((obj is RSAnchorData) && this.eq(((RSAnchorData)(obj))))) ? -1 : 0) != 0;
        }
        
        public virtual bool eq(RSAnchorData obj) {
            if (obj == null) {
                return false;
            }
            // A same-reference check returns true before the labels are compared.
            if (this == obj) {
                return true;
            }
            return RSAnchorData.eqLabel(this, obj);
        }
        
        private static bool eqLabel(RSAnchorData o1, RSAnchorData o2) {
            string v1 = o1.getLabel();
            string v2 = o2.getLabel();
            // Null-aware comparison: both null gives true, exactly one null gives false, and
            // otherwise StringImpl.equals decides. Since construction always checks that labels
            // are non-null, the last branch is the one actually taken.
            return ((((((((v1 == null)) ? ((v2 == null) ? 1 : 0) : ((((v2 != null) && StringImpl.equals(v1, ((object)(v2)))) ? -1 : 0)))) != 0)) ? -1 : 0)) != 0;
        }
        
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("label=");
            // The label is appended without quotes, so a label a prints as {label=a}.
            buf.append(this.getLabel());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= (StringImpl.hashCode(this.label) + -1602565212);
                // If the mixing happens to produce 0, TYPE_HASH is stored instead. This keeps the
                // cache non-zero, so later calls return it without recomputing.
                this.hash = ((((h != 0)) ? h : TYPE_HASH));
            }
            return this.hash;
        }
        
        public virtual SchemaTraverser traverser() {
            // The returned traverser reads this instance's fields by index through
            // FieldTraverser.tryGetField.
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
            /// Count of fields started so far. next - 1 is the index of the field whose constructor
            /// is still open, which disposePrevious uses.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by FieldConstr.done. dispose checks it before building.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Constructor of the label while it is being filled, or null when none is open. It is
            /// cleared once its value has moved into labelVal.
            /// </summary>
            private SimpleConstr labelConstrOrNull;
            
            private string labelVal;
            
            [JavaFlags(2)]
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.labelConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstr(this));
            }
            
            /// <summary>
            /// Must follow FieldConstr.done. create then checks again that the collected label is
            /// non-null.
            /// </summary>
            public virtual RSAnchorData dispose() {
                SchemaException.ensure(this.isDone);
                return RSAnchorData.create(this.labelVal);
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
        private RSAnchorData.Constr outer;
                
                /// <summary>
                /// Finalizes the field handed out last, at index next - 1. With next 0 (index -1)
                /// nothing is open. With next 1, the label constructor is disposed into labelVal
                /// and released. Any other index is an error. Disposing twice also fails, because
                /// labelConstrOrNull is null the second time and the check in case 0 fails.
                /// </summary>
                private void disposePrevious() {
                    switch (this.outer.next - 1) {
                        case -1:
                        {
                            break;
                        }
                        case 0:
                        {
                            SchemaException.ensure(((((this.outer.labelConstrOrNull != null)) ? -1 : 0) != 0));
                            this.outer.labelVal = this.outer.labelConstrOrNull.dispose().asString();
                            this.outer.labelConstrOrNull = null;
                            break;
                        }
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }

                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    // Increments next and switches on its old value. On the first call,
                    // disposePrevious does nothing, next goes from 0 to 1, and a SimpleConstr for
                    // the label is returned. A second call first finalizes the label, moves next
                    // to 2 and then fails, because only field 0 exists.
                    switch (((this.outer.next += 1) - 1)) {
                        case 0:
                        {
                            this.outer.labelConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.outer.labelConstrOrNull);
                        }
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// There are no optional fields. After closing the previous field and advancing
                /// next, every index falls through to the error.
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
                /// The count check runs before disposePrevious, so done is accepted only after
                /// exactly one nextFieldConstr call. It then pulls out the label and sets isDone,
                /// which Constr.dispose requires.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.outer.isDone);
                    SchemaException.ensure(this.outer.next == 1);
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                
                public FieldConstr(RSAnchorData.Constr pThis) {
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
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.@Never)]
    private RSAnchorData outer;

            /// <summary>
            /// Index 0 is the label, wrapped as a simple string value; it matches index 0 in
            /// FieldConstr. Any other index is an error.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                    {
                        return new SchemaTraverser(SimpleVal.createString(this.outer.getLabel()));
                    }
                    default:
                    {
                        throw SchemaException.err();
                    }
                }
            }
            
            /// <summary>
            /// Always false, because the record has no defaulted fields.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            public FieldTraverser(RSAnchorData pThis) {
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
