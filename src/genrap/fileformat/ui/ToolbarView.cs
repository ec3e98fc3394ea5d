/*
 * An immutable value pairing toolbar properties with toolbar elements, plus the schema runtime
 * hooks to read and rebuild it. Values come from create, the setters or Constr.dispose (which
 * calls create), and each path rejects null fields. Equality and hashing go field by field, with
 * the hash cached on first use. FieldTraverser exposes the two fields by index for reading. Constr
 * rebuilds a value one field at a time: each nextFieldConstr call finishes the previous child
 * constructor before opening the next, and done must follow exactly two such calls before dispose
 * returns the value.
 */
using System;
using System.Text;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.ui {
    public class ToolbarView : ImmObject {
    
        public static readonly Schema SCHEMA = new Schema(typeof(ToolbarView));
        public const string TYPE_NAME = "ToolbarView";
        private const int TYPE_HASH = -811225952;
        /// <summary>
        /// Cached hash where 0 means not yet computed; GetHashCode never stores 0, so the value is
        /// worked out once per instance.
        /// </summary>
        private int hash;
        
        readonly ToolbarProperties properties;
        readonly ToolbarElems items;
        
        /// <summary>
        /// No null checks here; create and the setters do them before calling.
        /// </summary>
        ToolbarView(ToolbarProperties properties, ToolbarElems items) {
            hash = 0;
            this.properties = properties;
            this.items = items;
        }
        
        public static ToolbarView create(ToolbarProperties properties, ToolbarElems items) {
            SchemaException.ensure(properties != null);
            SchemaException.ensure(items != null);
            return new ToolbarView(properties, items);
        }
        
        public virtual ToolbarProperties getProperties() {
            return properties;
        }
         
        public virtual ToolbarElems getItems() {
            return items;
        }
        
        /// <summary>
        /// Returns a new instance sharing the current items; this instance is left unchanged.
        /// </summary>
        public virtual ToolbarView setProperties(ToolbarProperties properties) {
            SchemaException.ensure(properties != null);
            return new ToolbarView(properties, items);
        }
        
        public virtual ToolbarView setItems(ToolbarElems items) {
            SchemaException.ensure(items != null);
            return new ToolbarView(properties, items);
        }
        
        public override bool Equals(Object obj) {
            return obj is ToolbarView && eq((ToolbarView) obj);
        }
        
        public virtual bool eq(ToolbarView obj) {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            // Identity short-circuits; otherwise both fields must match through their own eq.
            return eqProperties(this, obj) && eqItems(this, obj);
        }
        
        private static bool eqProperties(ToolbarView o1, ToolbarView o2) {
            ToolbarProperties x1 = o1.getProperties();
            ToolbarProperties x2 = o2.getProperties();
            // Two null fields count as equal, one null field as unequal.
            if (x1 == null) { return x2 == null; }
            return x2 != null && x1.eq(x2);
        }
        
        private static bool eqItems(ToolbarView o1, ToolbarView o2) {
            ToolbarElems x1 = o1.getItems();
            ToolbarElems x2 = o2.getItems();
            if (x1 == null) { return x2 == null; }
            return x2 != null && x1.eq(x2);
        }

        public override String ToString() {
            StringBuilder out1 = new StringBuilder();
            out1.Append("{");
            out1.Append("properties=");
            out1.Append(getProperties());
            out1.Append(", ");
            out1.Append("items=");
            out1.Append(getItems());
            out1.Append("}");
            return out1.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // Each field gets a different offset before the xor, so two fields with equal
                // hashes do not cancel each other out and leave just TYPE_HASH.
                h ^= properties.GetHashCode() + unchecked((int) 0x4BF6AE83);
                h ^= items.GetHashCode() + unchecked((int) 0xA0593470);
                // If the mix comes out as 0, TYPE_HASH is stored instead, so 0 can keep meaning
                // "not computed".
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new FieldTraverser(this));
        }
        
        public class Constr {
            /// <summary>
            /// Index of the next field to open: 0 for properties, 1 for items, and 2 once both have
            /// been opened.
            /// </summary>
            int next;
            bool isDone;
            /// <summary>
            /// Holds the child constructor while its field is open; it is set back to null once its
            /// result moves into propertiesVal.
            /// </summary>
            ToolbarProperties.Constr propertiesConstrOrNull;
            ToolbarElems.Constr itemsConstrOrNull;
            ToolbarProperties propertiesVal;
            ToolbarElems itemsVal;
            
            public Constr() {
                next = 0;
                isDone = false;
                propertiesConstrOrNull = null;
                itemsConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FieldConstr(this));
            }
            
            /// <summary>
            /// Valid only after done; create checks again that both values are non-null.
            /// </summary>
            public virtual ToolbarView dispose() {
                SchemaException.ensure(isDone);
                return create(propertiesVal, itemsVal);
            }

            public class FieldConstr : StructConstr {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;

                void disposePrevious() {
                    // The open field is the one at next - 1. For example, after the first
                    // nextFieldConstr, next is 1, so case 0 finishes the properties constructor.
                    // At next 0 nothing is open yet.
                    switch (owner.next - 1) {
                        case -1: {
                                break;
                            }
                        case 0: {
                                SchemaException.ensure(owner.propertiesConstrOrNull != null);
                                owner.propertiesVal = owner.propertiesConstrOrNull.dispose();
                                owner.propertiesConstrOrNull = null;
                                break;
                            }
                        case 1: {
                                SchemaException.ensure(owner.itemsConstrOrNull != null);
                                owner.itemsVal = owner.itemsConstrOrNull.dispose();
                                owner.itemsConstrOrNull = null;
                                break;
                            }
                        default: {
                                throw SchemaException.err();
                            }
                    }
                }
                
                public virtual UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    // Post-increment hands out the constructor for the current index and advances.
                    // A third call finishes items and then throws.
                    switch (owner.next++) {
                        case 0: {
                                return (owner.propertiesConstrOrNull = ToolbarProperties.constructor()).asUntyped();
                            }
                        case 1: {
                                return (owner.itemsConstrOrNull = ToolbarElems.constructor()).asUntyped();
                            }
                        default: {
                                throw SchemaException.err();
                            }
                    }
                }
                
                /// <summary>
                /// The type has no optional fields, so this always throws, after first finishing
                /// any open field.
                /// </summary>
                public virtual void skipNextOptField() {
                    disposePrevious();
                    switch (owner.next++) {
                        default: {
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// No field has a default, so skipping one is never allowed.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                public virtual void done() {
                    bool c = true;
                    // With c true, the xor equals !isDone, so a second call to done fails.
                    SchemaException.ensure(owner.isDone ^ c);
                    // Both fields must have been opened. disposePrevious then finishes the items
                    // constructor.
                    SchemaException.ensure(owner.next == 2);
                    disposePrevious();
                    owner.isDone = true;
                }

                public FieldConstr(Constr a) {
                    // The owner is assigned before the null check, but a null argument still ends
                    // in a NullReferenceException.
                    owner = a;
                    if (a == null) {
                        throw new NullReferenceException();
                    }
                }
            }
        }
        
        public class FieldTraverser : StructTraverser {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ToolbarView view;

            /// <summary>
            /// Indices follow the same order Constr uses: 0 for properties, 1 for items. Any other
            /// index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                            return view.getProperties().traverser();
                        }
                    case 1: {
                            return view.getItems().traverser();
                        }
                    default: {
                            throw SchemaException.err();
                        }
                }
            }

            /// <summary>
            /// No field has a default, so this returns false for every index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            public FieldTraverser(ToolbarView a) {
                view = a;
                if (a == null) {
                    throw new NullReferenceException();
                }
            }
        }
        
        /// <summary>
        /// A fresh builder for each construction, because Constr keeps its progress in its own
        /// fields.
        /// </summary>
        public static Constr constructor() {
            return new Constr();
        }
    }
}
