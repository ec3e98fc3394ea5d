/*
 * Holds an immutable qualified name made of an optional namespace and a required local name, and
 * connects it to the schema runtime for reading and writing. Instances come only from create or
 * the set methods, and each of those returns a new object. Reading goes through Constr: a reader
 * calls asUntyped, then feeds or skips the fields in the order namespace then name through
 * FieldConstr, calls done, and finally gets the value from dispose. Writing goes through
 * traverser, whose FieldTraverser hands out each field as a string value, or null for an absent
 * namespace. Equality compares both strings, and the hash code is computed once and cached.
 */
namespace genrap.fileformat.types.xml {
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    
    
    public class XPathQName : ImmObject {
        
        public static readonly Schema SCHEMA = new Schema(typeof(XPathQName));
        
        public const string TYPE_NAME = "XPathQName";
        
        /// <summary>
        /// Seeds the hash and also replaces a computed hash that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1498991615;
        
        /// <summary>
        /// Cached hash code, filled in by the first call to GetHashCode; zero means it has not been
        /// computed yet.
        /// </summary>
        private int hash;
        
        private readonly string @namespace;
        
        private readonly string name;
        
        /// <summary>
        /// Does not check its arguments, so create and setName check name before calling it.
        /// </summary>
        private XPathQName(string @namespace, string name) {
            this.hash = 0;
            this.@namespace = @namespace;
            this.name = name;
        }
        
        /// <summary>
        /// namespace may be null (no namespace); name must not be.
        /// </summary>
        public static XPathQName create(string namespaceOrNull, string name) {
            SchemaException.ensure((name != null));
            return new XPathQName(namespaceOrNull, name);
        }
        
        /// <summary>
        /// Returns null when the name has no namespace.
        /// </summary>
        public virtual string tryGetNamespace() {
            return this.@namespace;
        }
        
        public virtual string getName() {
            return this.name;
        }
        
        /// <summary>
        /// Needs no check because it reuses this instance's name, which already passed the check in
        /// create or setName.
        /// </summary>
        public virtual XPathQName setNamespace(string namespaceOrNull) {
            return new XPathQName(namespaceOrNull, this.name);
        }
        
        public virtual XPathQName setName(string name) {
            SchemaException.ensure((name != null));
            return new XPathQName(this.@namespace, name);
        }
        
        /// <summary>
        /// Any object that is not an XPathQName, including null, fails the is test and compares
        /// unequal.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is XPathQName) 
                        && this.eq(((XPathQName)(obj))));
        }
        
        /// <summary>
        /// Tests in this order: null, then the same reference as a quick match, then both fields.
        /// </summary>
        public virtual bool eq(XPathQName obj) {
            if ((obj == null)) {
                return false;
            }
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            return (XPathQName.eqNamespace(this, obj) 
                        && XPathQName.eqName(this, obj));
        }
        
        /// <summary>
        /// A null namespace matches only another null one, so (null, "x") equals (null, "x") but
        /// not ("", "x"); non-null strings are compared by content.
        /// </summary>
        private static bool eqNamespace(XPathQName o1, XPathQName o2) {
            string a = o1.tryGetNamespace();
            string b = o2.tryGetNamespace();
            return ((a == null) 
                        ? (b == null) 
                        : ((b != null) 
                            && StringImpl.equals(a, ((object)(b)))));
        }
        
        /// <summary>
        /// Uses the same null handling as eqNamespace, although create and setName never let name
        /// be null.
        /// </summary>
        private static bool eqName(XPathQName o1, XPathQName o2) {
            string a = o1.getName();
            string b = o2.getName();
            return ((a == null) 
                        ? (b == null) 
                        : ((b != null) 
                            && StringImpl.equals(a, ((object)(b)))));
        }
        
        /// <summary>
        /// For example, namespace "urn:a" and name "x" give "{namespace=urn:a, name=x}".
        /// </summary>
        public override string ToString() {
            StringBuffer a = new StringBuffer();
            a.append("{");
            a.append("namespace=");
            a.append(this.tryGetNamespace());
            a.append(", ");
            a.append("name=");
            a.append(this.getName());
            a.append("}");
            return a.ToString();
        }
        
        /// <summary>
        /// Stays consistent with Equals because equal instances have equal namespace and name
        /// strings, and so the same string hashes.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int a = TYPE_HASH;
                // A null namespace adds the bare constant, so it hashes like a namespace whose
                // string hash is zero; equality still tells them apart.
                a = (a 
                            ^ ((this.@namespace != null) 
                                ? (StringImpl.hashCode(this.@namespace) + 2015939083) 
                                : 2015939083));
                // Hashes name with no null test, since every instance has passed the non-null
                // check.
                a = (a ^ ((StringImpl.hashCode(this.name) - 605825061)));
                // Zero is the "not yet computed" marker for the cache, so a zero result is
                // replaced with TYPE_HASH.
                this.hash = ((a != 0) ? a : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Each call builds a new FieldTraverser over this instance.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(((StructTraverser)(new XPathQName.FieldTraverser(this))));
        }
        
        /// <summary>
        /// Each builder produces one value and follows the field order described on Constr.
        /// </summary>
        public static XPathQName.Constr constructor() {
            return new XPathQName.Constr();
        }

        /// <summary>
        /// Builds an XPathQName field by field while a file is read; fields come in order namespace
        /// then name.
        /// </summary>
        public class Constr {
            
            /// <summary>
            /// Counts the fields begun or skipped so far; next - 1 is the index of the last field
            /// touched, and it is -1 before the first call.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by done; dispose requires it, and done refuses to run a second time.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Sub-builder for the namespace string, held only until disposePrevious folds it into
            /// namespaceVal and resets it to null.
            /// </summary>
            private SimpleConstr namespaceConstrOrNull;
            
            private SimpleConstr nameConstrOrNull;
            
            /// <summary>
            /// Stays null when the namespace is skipped.
            /// </summary>
            private string namespaceVal;
            
            private string nameVal;
            
            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.namespaceConstrOrNull = null;
                this.nameConstrOrNull = null;
            }
            
            /// <summary>
            /// Each call wraps a new FieldConstr, but all of them share this Constr's counters, so
            /// the ordering rules apply across them.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(((StructConstr)(new XPathQName.Constr.FieldConstr(this))));
            }
            
            /// <summary>
            /// Valid only after done(); create re-checks that the name is non-null.
            /// </summary>
            public virtual XPathQName dispose() {
                SchemaException.ensure(this.isDone);
                return XPathQName.create(this.namespaceVal, this.nameVal);
            }
            
            public class FieldConstr : StructConstr {
                
                private XPathQName.Constr owner;
                
                /// <summary>
                /// Folds the field begun last into its value. For index 0 a null sub-builder is
                /// allowed because skipNextOptField may have skipped the namespace and already set
                /// it null.
                /// </summary>
                private void disposePrevious() {
                    // Worked example: after nextFieldConstr starts the namespace, next is 1, so
                    // the namespace builder is folded. After skipNextOptField, next is also 1, but
                    // the sub-builder is null, so nothing happens.
                    if ((this.owner.next - 1) == (0)) {
                        if ((this.owner.namespaceConstrOrNull != null)) {
                            this.owner.namespaceVal = this.owner.namespaceConstrOrNull.dispose().asString();
                            this.owner.namespaceConstrOrNull = null;
                        }
                    }
                    else {
                        if ((this.owner.next - 1) == (1)) {
                            // name is required, so it must have been started with nextFieldConstr.
                            SchemaException.ensure((this.owner.nameConstrOrNull != null));
                            this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
                            this.owner.nameConstrOrNull = null;
                        }
                        else if ((this.owner.next - 1) != (-1)) {
                            throw SchemaException.err();
                        }
                    }
                }
                
                public virtual UntypedConstr nextFieldConstr() {
                    // The previous field is folded before the counter moves, so the namespace
                    // value is taken before the name builder is handed out.
                    this.disposePrevious();
                    {
                        // The counter advances before the index is checked, so a call after the
                        // second field throws.
                        this.owner.next = (this.owner.next + 1);
                        if ((this.owner.next - 1) == (0)) {
                            this.owner.namespaceConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.namespaceConstrOrNull);
                        }
                        else {
                            if ((this.owner.next - 1) == (1)) {
                                this.owner.nameConstrOrNull = SimpleConstr.create();
                                return new UntypedConstr(this.owner.nameConstrOrNull);
                            }
                            else {
                                throw SchemaException.err();
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Only the namespace (index 0) is optional; skipping it records null, while
                /// skipping name throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    {
                        this.owner.next = (this.owner.next + 1);
                        if ((this.owner.next - 1) == (0)) {
                            this.owner.namespaceVal = null;
                        }
                        else {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Neither field has a default, so any default skip is rejected; this matches
                /// isDefault returning false.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// A full sequence is nextFieldConstr (namespace), nextFieldConstr (name), then
                /// done; at that point next is 2, and done folds the name and marks the builder
                /// finished.
                /// </summary>
                public virtual void done() {
                    {
                        SchemaException.ensure(!this.owner.isDone);
                        // Both fields, started or skipped, must be accounted for before done.
                        SchemaException.ensure((this.owner.next == 2));
                        // The field begun last is folded here because no later call would do it.
                        this.disposePrevious();
                        this.owner.isDone = true;
                    }
                }
                
                /// <summary>
                /// Stores owner before checking it; a null owner throws NullPointerException.
                /// </summary>
                public FieldConstr(XPathQName.Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new NullPointerException();
                    }
                }
            }
        }
        
        /// <summary>
        /// Exposes one instance's fields for writing: index 0 is the namespace and index 1 is the
        /// name.
        /// </summary>
        public class FieldTraverser : StructTraverser {
            
            private XPathQName owner;
            
            /// <summary>
            /// Returning null for field 0 marks the optional namespace as absent when writing,
            /// mirroring skipNextOptField on reading.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        if ((this.owner.tryGetNamespace() == null)) {
                            return null;
                        }
                        return new SchemaTraverser(SimpleVal.createString(this.owner.tryGetNamespace()));
                    case 1:
                        return new SchemaTraverser(SimpleVal.createString(this.owner.getName()));
                    default:
                        throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// No field has a default, so this returns false for every index, including
            /// out-of-range ones.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            /// <summary>
            /// Like FieldConstr, it throws NullPointerException for a null owner after storing it.
            /// </summary>
            public FieldTraverser(XPathQName owner) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new NullPointerException();
                }
            }
        }
    }
}
