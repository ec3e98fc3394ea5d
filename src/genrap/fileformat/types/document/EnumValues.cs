/*
 * Holds an immutable collection of EnumValue elements keyed by each element's getKey(), backed by
 * an ObjectRecord map. put and remove never change the receiver's field; each returns a new
 * EnumValues over the map that ObjectRecord.put or removeKey returns. Equality ignores order and
 * matches elements by key, and the hash is computed lazily and cached. ElemTraverser walks the
 * elements through their own traversers. Constr and ElemConstr build a collection one element
 * constructor at a time, and done() must be called before dispose().
 */
namespace genrap.fileformat.types.document {
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using ocean.common;
    using schema.runtime.types;
    using java.util;
    using System.Runtime.CompilerServices;
    using com.ms.vjsharp.lang;
    
    
    public class EnumValues : ImmObject {
        
        /// <summary>
        /// Shared instance over ObjectRecord.ZERO; create() and every new Constr start from it.
        /// </summary>
        public static readonly EnumValues EMPTY = new EnumValues();
        
        private const int TYPE_HASH = 627996067;
        
        public static readonly Schema SCHEMA = new Schema(typeof(EnumValues));
        
        public const string TYPE_NAME = "EnumValues";
        
        private readonly ObjectRecord map;
        
        /// <summary>
        /// Zero means the hash is not yet computed; GetHashCode never stores zero, so the cache
        /// stays filled after the first call.
        /// </summary>
        private int hash;
        
        private EnumValues(ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        
        private EnumValues() : 
                this(ObjectRecord.ZERO) {
        }
        
        public static EnumValues create() {
            return EMPTY;
        }
        
        /// <summary>
        /// Checks sizes first, then looks up each of this collection's elements by its key in obj.
        /// With equal sizes, every key found with an equal element means the two match, e.g. {a,b}
        /// against {a,c}: sizes 2 and 2 agree, but key b is not found, giving false.
        /// </summary>
        public virtual bool eq(EnumValues obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                object child = ((ObjectRecord.Entry)(it.next())).value;
                EnumValue thisChild = EnumValues.castElem(child);
                EnumValue otherChild = obj.tryGet(this.getKey(thisChild));
                if ((otherChild == null)) {
                    return false;
                }
                if ((EnumValues.eqElem(thisChild, otherChild) == false)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Two nulls count as equal; exactly one null counts as unequal; otherwise the elements'
        /// own eq decides.
        /// </summary>
        private static bool eqElem(EnumValue o1, EnumValue o2) {
            return (((o1 == null) 
                        && (o2 == null)) 
                        || ((o1 != null) 
                        && (o2 != null) 
                        && o1.eq(o2)));
        }
        
        /// <summary>
        /// Delegates to eq only for EnumValues instances, so null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is EnumValues) 
                        && this.eq(((EnumValues)(obj))));
        }
        
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static EnumValue castElem(object obj) {
            return ((EnumValue)(obj));
        }
        
        public virtual EnumValue tryGet(string key) {
            return ((EnumValue)(this.map.get(key)));
        }
        
        /// <summary>
        /// The array is filled in the map iterator's order, with length taken from size()
        /// beforehand.
        /// </summary>
        public virtual EnumValue[] getAll() {
            int n = this.map.size();
            EnumValue[] result = new EnumValue[n];
            int i = 0;
            Iterator it = map.iterator();
            for (; it.hasNext(); ) {
                object child = ((ObjectRecord.Entry)(it.next())).value;
                result[i] = EnumValues.castElem(child);
                i = (i + 1);
            }
            return result;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        /// <summary>
        /// Fails through SchemaException.ensure when elem or its key is null; otherwise the element
        /// is stored under its key.
        /// </summary>
        public virtual EnumValues put(EnumValue elem) {
            SchemaException.ensure(((elem != null) 
                            && (this.getKey(elem) != null)));
            return new EnumValues(this.map.put(this.getKey(elem), elem));
        }
        
        private string getKey(EnumValue elem) {
            return elem.getKey();
        }
        
        /// <summary>
        /// A null key fails through SchemaException.ensure before the map is touched.
        /// </summary>
        public virtual EnumValues remove(string key) {
            SchemaException.ensure((key != null));
            return new EnumValues(this.map.removeKey(key));
        }
        
        /// <summary>
        /// Brackets the elements and separates them with ", ", e.g. two elements x and y give "[x,
        /// y]" and an empty collection gives "[]".
        /// </summary>
        public override string ToString() {
            EnumValue[] children = this.getAll();
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; (i < children.Length); i++) {
                result.append(((object)(children[i])));
                // Comparing with size() - 1 keeps the separator off the last element.
                if ((i < (this.size() - 1))) {
                    result.append(", ");
                }
            }
            result.append("]");
            return result.ToString();
        }
        
        /// <summary>
        /// XOR over the element hashes is order-independent, matching eq, which ignores order.
        /// String values use StringImpl.hashCode. For example, hashes 5 and 3 give 6; if the XOR
        /// comes to 0, TYPE_HASH is stored instead.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = this.hash;
                Iterator it = map.iterator();
                for (; it.hasNext(); ) {
                    object child = ((ObjectRecord.Entry)(it.next())).value;
                    h = (h ^ (child is string ? StringImpl.hashCode(((string)(child))) : child.GetHashCode()));
                }
                this.hash = ((h != 0) 
                            ? h : EnumValues.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Exposes the elements to the schema runtime as an array traverser.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(((ArrayTraverser)(new ElemTraverser(this))));
        }
        
        public static EnumValues.Constr constructor() {
            return new EnumValues.Constr();
        }
        
        /// <summary>
        /// Takes its iterator from the owner's map at construction; each next() returns the
        /// traverser of the following element.
        /// </summary>
        public class ElemTraverser : ArrayTraverser {
            
            private java.util.Iterator iter;
            
            private EnumValues owner;
            
            public virtual SchemaTraverser next() {
                return EnumValues.castElem(((ObjectRecord.Entry)(this.iter.next())).value).traverser();
            }
            
            public virtual bool hasNext() {
                return this.iter.hasNext();
            }
            
            public ElemTraverser(EnumValues owner) {
                this.owner = owner;
                this.iter = this.owner.map.iterator();
            }
        }
        
        /// <summary>
        /// Accumulates elements into constructed, starting from EMPTY; isDone becomes true only
        /// through ElemConstr.done().
        /// </summary>
        public class Constr {
            
            private EnumValues constructed;
            
            private bool isDone;
            
            public Constr() {
                this.constructed = EnumValues.EMPTY;
                this.isDone = false;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(((ArrayConstr)(new ElemConstr(this))));
            }
            
            /// <summary>
            /// Fails unless done() has been called on an element constructor created from this
            /// Constr.
            /// </summary>
            public virtual EnumValues dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            /// <summary>
            /// Keeps the current element constructor pending. Its result is added to the owner only
            /// when the next element is requested or done() is called.
            /// </summary>
            public class ElemConstr : ArrayConstr {
                
                private EnumValue.Constr nextOrNull;
                
                private EnumValues.Constr owner;
                
                /// <summary>
                /// Adds the pending element's result to the owner's collection; when nothing is
                /// pending yet, it does nothing.
                /// </summary>
                private void disposePrevious() {
                    if ((nextOrNull != null)) {
                        owner.constructed = owner.constructed.put(nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// Commits the previous element before starting a new one. For example, two calls
                /// followed by done(): the first call commits nothing, the second commits the first
                /// element, and done() commits the second.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    this.nextOrNull = EnumValue.constructor();
                    return this.nextOrNull.asUntyped();
                }
                
                /// <summary>
                /// Fails if the owner is already done, then commits the last pending element and
                /// marks the owner done.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure((owner.isDone == false));
                    this.disposePrevious();
                    owner.isDone = true;
                }
                
                public ElemConstr(EnumValues.Constr owner) {
                    this.owner = owner;
                    this.nextOrNull = null;
                }
            }
        }
    }
}
