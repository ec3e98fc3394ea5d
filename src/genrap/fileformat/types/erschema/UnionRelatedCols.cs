/*
 * Holds an immutable set of UnionRelatedCol values keyed by each value's getColName(), stored in
 * an ObjectRecord. put and remove leave the receiver's map field as it is and wrap the record that
 * the map operation returns in a new instance. Equality looks elements up by key, and the cached
 * hash combines element hashes with XOR, so neither depends on the map's iteration order.
 * ColsTraverser exposes the elements to the schema runtime through each element's own traverser.
 * Building goes through Constr: asUntyped yields an ElemsConstr, each nextElemConstr call starts a
 * new element and folds the previous one in, done folds the last one, and only then does dispose
 * return the result.
 */
namespace genrap.fileformat.types.erschema {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using System.ComponentModel;
    using java.lang;
    using java.util;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionRelatedCols : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty instance over ObjectRecord.ZERO; create() returns it, and every Constr
        /// starts from it before any element is added.
        /// </summary>
        public static readonly UnionRelatedCols EMPTY = new UnionRelatedCols();
        
        [JavaFlags(26)]
        private const int TYPE_HASH = -2071183473;
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UnionRelatedCols));
        
        public const string TYPE_NAME = "UnionRelatedCols";
        
        /// <summary>
        /// Element storage keyed by column name. It is only read here, and each change produces a
        /// new record that is passed to a new instance.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Cached GetHashCode result, where 0 means not yet computed. Caching holds because map is
        /// readonly for the instance's lifetime.
        /// </summary>
        private int hash;
        
        private UnionRelatedCols(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        
        private UnionRelatedCols() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        [JavaFlags(25)]
        public static UnionRelatedCols create() {
            return EMPTY;
        }
        
        /// <summary>
        /// Compares sizes first. Then, for each element of this, it looks up the element with the
        /// same column name in obj and compares the two with UnionRelatedCol.eq. Equal sizes plus
        /// every key of this being found in obj means the key sets match, so no reverse pass over
        /// obj is needed.
        /// </summary>
        public virtual bool eq(UnionRelatedCols obj) {
            UnionRelatedCols self = this;
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext()) {
                object o1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iterator.next())).value;
                UnionRelatedCol c1 = castElem(o1);
                // A null from tryGet is treated as a column missing from obj, which makes the sets
                // unequal.
                UnionRelatedCol c2 = obj.tryGet(self.getKey(c1));
                if ((c2 == null)) {
                    return false;
                }
                if (!eqElem(c1, c2)) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqElem(UnionRelatedCol o1, UnionRelatedCol o2) {
            bool result = ((o1 == null) 
                        ? (o2 == null) 
                        : ((o2 != null) 
                        && o1.eq(o2)));
            return result;
        }
        
        public override bool Equals(object obj) {
            bool result = ((obj is UnionRelatedCols) 
                        && this.eq(((UnionRelatedCols)(obj))));
            return result;
        }
        
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static UnionRelatedCol castElem(object obj) {
            return ((UnionRelatedCol)(obj));
        }
        
        public virtual UnionRelatedCol tryGet(string key) {
            return ((UnionRelatedCol)(this.map.get(key)));
        }
        
        public virtual UnionRelatedCol[] getAll() {
            UnionRelatedCol[] arr;
            int i;
            java.util.Iterator iter;
            object obj;
            // The array is sized from the map's size and filled in whatever order the record's
            // iterator yields. A negative size raises NegativeArraySizeException before any
            // allocation.
            int count = this.map.size();
            if ((count < 0)) {
                throw new java.lang.NegativeArraySizeException();
            }
            arr = new UnionRelatedCol[count];
            i = 0;
            iter = this.map.iterator();
            while (iter.hasNext()) {
                obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                arr[i] = castElem(obj);
                i = (i + 1);
            }
            return arr;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ColsTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
            
            private java.util.Iterator iter;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private UnionRelatedCols owner;

            public ColsTraverser(UnionRelatedCols a) {
                this.owner = a;
                this.iter = this.owner.map.iterator();
            }
            
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next() {
                return castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(this.iter.next())).value).traverser();
            }
            
            public virtual bool hasNext() {
                return this.iter.hasNext();
            }
        }
        
        /// <summary>
        /// Requires a non-null element with a non-null column name, otherwise
        /// SchemaException.ensure fails. The key always comes from getColName(), so an element
        /// whose name matches an existing key is stored under that same key.
        /// </summary>
        public virtual UnionRelatedCols put(UnionRelatedCol elem) {
            UnionRelatedCols self = this;
            bool x = ((elem != null) 
                        && (self.getKey(elem) != null));
            SchemaException.ensure(x);
            return new UnionRelatedCols(this.map.put(self.getKey(elem), ((object)(elem))));
        }
        
        private string getKey(UnionRelatedCol elem) {
            return elem.getColName();
        }
        
        public virtual UnionRelatedCols remove(string key) {
            bool x = (key != null);
            SchemaException.ensure(x);
            return new UnionRelatedCols(this.map.removeKey(key));
        }

        /// <summary>
        /// Formats the elements in getAll order as [a, b, c] using each element's string form; an
        /// empty collection prints [].
        /// </summary>
        public override string ToString() {
            UnionRelatedCol[] arr = this.getAll();
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("[");
            for (int i = 0; (i < arr.Length); i = (i + 1)) {
                b.append(((object)(arr[i])));
                if ((i < (this.size() - 1))) {
                    b.append(", ");
                }
            }
            b.append("]");
            return b.ToString();
        }
        
        /// <summary>
        /// Computed once as the XOR of every element value's hash, using the string hash for
        /// strings and the object hash otherwise. XOR makes the result independent of iteration
        /// order: for element hashes 5 and 3 the total is 5 ^ 3 = 6 in either order.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int t = this.hash;
                java.util.Iterator iterator = this.map.iterator();
                while (iterator.hasNext()) {
                    object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iterator.next())).value;
                    int x1 = t;
                    object o1 = o;
                    t = (x1 ^ ((o is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(o1))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o1)));
                }
                // A total of 0, as for the empty collection or for element hashes that cancel out,
                // is replaced by TYPE_HASH, so 0 can keep meaning not computed.
                this.hash = ((t != 0) 
                            ? t : TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new UnionRelatedCols.ColsTraverser(this));
        }
        
        [JavaFlags(25)]
        public static UnionRelatedCols.Constr constructor() {
            return new UnionRelatedCols.Constr();
        }
        
        /// <summary>
        /// Incremental builder. constructed starts as EMPTY and grows by put as each element
        /// completes; isDone flips once in done and gates dispose.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            private UnionRelatedCols constructed;
            
            private bool isDone;

            [JavaFlags(2)]
            public Constr() {
                this.constructed = UnionRelatedCols.EMPTY;
                this.isDone = false;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new UnionRelatedCols.Constr.ElemsConstr(this));
            }
            
            /// <summary>
            /// Fails unless done has run, so a partly built collection is not handed out.
            /// </summary>
            public virtual UnionRelatedCols dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ElemsConstr : schema.runtime.accessors.constructors.ArrayConstr {
                /// <summary>
                /// Constructor of the element currently being filled, or null before the first
                /// nextElemConstr. Its value is only added when the next element starts or when
                /// done runs.
                /// </summary>
                private UnionRelatedCol.Constr nextOrNull;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private UnionRelatedCols.Constr owner;
                
                /// <summary>
                /// Folds the pending element into owner.constructed via put, keyed by column name.
                /// It does nothing while no element has been started.
                /// </summary>
                private void disposePrevious() {
                    if ((this.nextOrNull != null)) {
                        this.owner.constructed = this.owner.constructed.put(this.nextOrNull.dispose());
                    }
                }
                
                public ElemsConstr(UnionRelatedCols.Constr a) {
                    this.owner = a;
                    this.nextOrNull = null;
                }
                
                /// <summary>
                /// Finishes the previous element before creating a UnionRelatedCol constructor for
                /// the next one and returning it untyped, so the caller fills one element at a
                /// time.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                    UnionRelatedCols.Constr.ElemsConstr self = this;
                    self.disposePrevious();
                    this.nextOrNull = UnionRelatedCol.constructor();
                    return this.nextOrNull.asUntyped();
                }
                
                public virtual void done() {
                    bool x = true;
                    UnionRelatedCols.Constr.ElemsConstr self = this;
                    // isDone ^ true is the negation of isDone, so a second done fails. The last
                    // pending element is folded in before the owner is marked done.
                    SchemaException.ensure(this.owner.isDone ^ x);self.disposePrevious();
                    this.owner.isDone = true;
                }
            }
        }
    }
}
