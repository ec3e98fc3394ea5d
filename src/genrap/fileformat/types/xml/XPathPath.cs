/*
 * Defines an immutable two-field value, a boolean flag and a non-null XPathSteps, together with
 * the schema-runtime hooks for reading and building it generically. Instances come from create,
 * from the copy-returning setters, or from Constr, which collects one field at a time through the
 * StructConstr protocol and then calls create. FieldTraverser exposes the same two fields, by
 * index, to generic readers. Equality and hashing cover both fields, and the hash is computed once
 * and cached.
 */
namespace genrap.fileformat.types.xml {
    using java.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    
    
    public class XPathPath : ImmObject {
        
        public static readonly Schema SCHEMA = new Schema(typeof(XPathPath));
        
        public const string TYPE_NAME = "XPathPath";
        
        /// <summary>
        /// Seeds every hash computation and also replaces a computed hash of zero, so the cache
        /// below never stays empty.
        /// </summary>
        private const int TYPE_HASH = 1156722274;
        
        /// <summary>
        /// A value of 0 means "not yet computed"; it is the only field that is not readonly,
        /// because GetHashCode fills it in on first use.
        /// </summary>
        private int hash;
        
        private readonly bool isAllPrefixed;
        
        private readonly XPathSteps steps;
        
        private XPathPath(bool isAllPrefixed, XPathSteps steps) {
            this.hash = 0;
            this.isAllPrefixed = isAllPrefixed;
            this.steps = steps;
        }
        
        /// <summary>
        /// This is the single validating entry point: a null steps argument raises a
        /// SchemaException, so every instance built through it or through Constr holds non-null
        /// steps.
        /// </summary>
        public static XPathPath create(bool isAllPrefixed, XPathSteps steps) {
            SchemaException.ensure(true);
            SchemaException.ensure((steps != null));
            return new XPathPath(isAllPrefixed, steps);
        }
        
        public virtual bool getIsAllPrefixed() {
            return this.isAllPrefixed;
        }
        
        public virtual XPathSteps getSteps() {
            return this.steps;
        }
        
        /// <summary>
        /// Both setters leave the receiver untouched and return a fresh instance whose hash cache
        /// starts again at 0.
        /// </summary>
        public virtual XPathPath setIsAllPrefixed(bool isAllPrefixed) {
            SchemaException.ensure(true);
            return new XPathPath(isAllPrefixed, this.steps);
        }
        
        public virtual XPathPath setSteps(XPathSteps steps) {
            SchemaException.ensure((steps != null));
            return new XPathPath(this.isAllPrefixed, steps);
        }
        
        public override bool Equals(object obj) {
            return ((obj is XPathPath) 
                        && this.eq(((XPathPath)(obj))));
        }
        
        /// <summary>
        /// Null returns false before the reference check. The flag is compared first, so the steps
        /// comparison runs only when the flags match.
        /// </summary>
        public virtual bool eq(XPathPath obj) {
            if ((obj == null)) {
                return false;
            }
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            return (XPathPath.eqIsAllPrefixed(this, obj) 
                        && XPathPath.eqSteps(this, obj));
        }
        
        private static bool eqIsAllPrefixed(XPathPath o1, XPathPath o2) {
            bool a = o1.getIsAllPrefixed();
            bool b = o2.getIsAllPrefixed();
            return (a == b);
        }
        
        /// <summary>
        /// This treats two null steps as equal and delegates to XPathSteps.eq otherwise.
        /// </summary>
        private static bool eqSteps(XPathPath o1, XPathPath o2) {
            XPathSteps a = o1.getSteps();
            XPathSteps b = o2.getSteps();
            return ((a == null) 
                        ? (b == null) 
                        : ((b != null) 
                            && a.eq(b)));
        }
        
        public override string ToString() {
            StringBuffer a = new StringBuffer();
            a.append("{");
            a.append("isAllPrefixed=");
            a.append(this.getIsAllPrefixed());
            a.append(", ");
            a.append("steps=");
            a.append(((object)(this.getSteps())));
            a.append("}");
            return a.ToString();
        }
        
        /// <summary>
        /// The hash is lazily cached. TYPE_HASH is XORed with a flag-dependent constant and with
        /// the steps hash offset by a constant. This relies on steps being non-null, which create
        /// ensures.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int a = TYPE_HASH;
                a = (a ^ ((!this.isAllPrefixed ? 1193326439 : -1193326440)));
                a = (a ^ ((this.steps.GetHashCode() - 1595531305)));
                // Without this remap, a combination that XORs to 0 would be recomputed on every
                // call; substituting TYPE_HASH keeps the cache sticky.
                this.hash = ((a != 0) ? a : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// This wraps a FieldTraverser, so generic code sees field 0 as the flag and field 1 as the
        /// steps.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(((StructTraverser)(new XPathPath.FieldTraverser(this))));
        }
        
        public static XPathPath.Constr constructor() {
            return new XPathPath.Constr();
        }

        /// <summary>
        /// Builder state for the generic constructor. next counts how many fields have been opened,
        /// and next-1 is the index of the field still open. The OrNull members hold that field's
        /// sub-builder until it is collected into the matching Val member.
        /// </summary>
        public class Constr {
            
            private int next;
            
            private bool isDone;
            
            private SimpleConstr isAllPrefixedConstrOrNull;
            
            private XPathSteps.Constr stepsConstrOrNull;
            
            private bool isAllPrefixedVal;
            
            private XPathSteps stepsVal;
            
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.isAllPrefixedConstrOrNull = null;
                this.stepsConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(((StructConstr)(new XPathPath.Constr.FieldConstr(this))));
            }
            
            public virtual XPathPath dispose() {
                SchemaException.ensure(this.isDone);
                return XPathPath.create(this.isAllPrefixedVal, this.stepsVal);
            }
            
            public class FieldConstr : StructConstr {
                
                private XPathPath.Constr owner;
                
                /// <summary>
                /// This collects the field opened last, if any. When next is 1, it reads the flag
                /// from its SimpleConstr. When next is 2, it reads the steps from
                /// XPathSteps.Constr. When next is 0, nothing has been opened. Any other count
                /// raises a SchemaException.
                /// </summary>
                private void disposePrevious() {
                    if ((this.owner.next - 1) == (0)) {
                        SchemaException.ensure((this.owner.isAllPrefixedConstrOrNull != null));
                        this.owner.isAllPrefixedVal = this.owner.isAllPrefixedConstrOrNull.dispose().asBool();
                        this.owner.isAllPrefixedConstrOrNull = null;
                    }
                    else {
                        if ((this.owner.next - 1) == (1)) {
                            SchemaException.ensure((this.owner.stepsConstrOrNull != null));
                            this.owner.stepsVal = this.owner.stepsConstrOrNull.dispose();
                            this.owner.stepsConstrOrNull = null;
                        }
                        else if ((this.owner.next - 1) != (-1)) {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Trace: first call, next 0→1, opens the flag's SimpleConstr; second call,
                /// collects the flag, next 1→2, opens an XPathSteps builder; a third call collects
                /// the steps, moves next to 3 and throws, because the type has only two fields.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    {
                        this.owner.next = (this.owner.next + 1);
                        if ((this.owner.next - 1) == (0)) {
                            this.owner.isAllPrefixedConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.isAllPrefixedConstrOrNull);
                        }
                        else {
                            if ((this.owner.next - 1) == (1)) {
                                this.owner.stepsConstrOrNull = XPathSteps.constructor();
                                return this.owner.stepsConstrOrNull.asUntyped();
                            }
                            else {
                                throw SchemaException.err();
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Neither field is optional or defaulted, so both skip requests end in a
                /// SchemaException.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    this.owner.next = (this.owner.next + 1);
                    throw SchemaException.err();
                }
                
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// This needs exactly two fields opened and rejects a second done. It collects the
                /// still-open steps builder before setting isDone, which is what Constr.dispose
                /// checks before it calls create.
                /// </summary>
                public virtual void done() {
                    {
                        SchemaException.ensure(!this.owner.isDone);
                        SchemaException.ensure((this.owner.next == 2));
                        this.disposePrevious();
                        this.owner.isDone = true;
                    }
                }
                
                public FieldConstr(XPathPath.Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new NullPointerException();
                    }
                }
            }
        }
        
        public class FieldTraverser : StructTraverser {
            
            private XPathPath owner;
            
            /// <summary>
            /// Index 0 wraps the flag as a SimpleVal, index 1 hands over the steps' own traverser,
            /// and any other index raises a SchemaException.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createBool(this.owner.getIsAllPrefixed()));
                    case 1:
                        return this.owner.getSteps().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// No field has a default value, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            public FieldTraverser(XPathPath owner) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new NullPointerException();
                }
            }
        }
    }
}
