/*
 * Holds an immutable, ordered list of UFDefKey elements on top of a shared ObjectArray. Every
 * change (add, put, insert, remove, move, concat) returns a new instance and leaves the receiver
 * untouched, and any method that takes an element rejects null through SchemaException.ensure.
 * Constr builds a list step by step through its ArrayConstr adapter: each requested element
 * constructor is finished and appended when the next one is requested or when done is called, and
 * dispose then hands back the result. ArrayTraverser walks the elements in index order and yields
 * each element's own traverser.
 */
namespace genrap.fileformat.types.ufn {
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.types;
    using com.ms.vjsharp.lang;
    using System.ComponentModel;
    
    public class UFUserDefKeysArray : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty list, and the starting value that every Constr appends to.
        /// </summary>
        public static readonly UFUserDefKeysArray EMPTY = new UFUserDefKeysArray();
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFUserDefKeysArray));
        
        public const string TYPE_NAME = "UFUserDefKeysArray";
        
        /// <summary>
        /// Backing storage, assigned only in the constructor, so an instance never changes once
        /// created and can be shared freely.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private UFUserDefKeysArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public UFUserDefKeysArray()
                : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Equality is decided entirely by the backing arrays, which keeps it consistent with
        /// GetHashCode below.
        /// </summary>
        public virtual bool eq(UFUserDefKeysArray obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            bool isSameType = obj is UFUserDefKeysArray;
            // The type test runs first, so the cast and eq are reached only for UFUserDefKeysArray
            // arguments; everything else, null included, yields false.
            if (isSameType && this.eq(((UFUserDefKeysArray)(obj)))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// The null check happens before any copy is made, so a rejected call leaves no partial
        /// result behind.
        /// </summary>
        public virtual UFUserDefKeysArray add(UFDefKey elem) {
            SchemaException.ensure(!(elem == null));
            return new UFUserDefKeysArray(this.arr.add(elem));
        }
        
        public virtual UFUserDefKeysArray put(int i, UFDefKey elem) {
            SchemaException.ensure(!(elem == null));
            return new UFUserDefKeysArray(this.arr.put(i, elem));
        }
        
        public virtual UFUserDefKeysArray insert(int pos, UFDefKey elem) {
            SchemaException.ensure(!(elem == null));
            return new UFUserDefKeysArray(this.arr.insert(pos, elem));
        }
        
        public virtual UFUserDefKeysArray remove(int index) {
            return new UFUserDefKeysArray(this.arr.remove(index));
        }
        
        public virtual UFUserDefKeysArray move(int oldpos, int newpos) {
            return new UFUserDefKeysArray(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time through add, creating an intermediate list at each
        /// step; for example [a] concat [b, c] gives [a, b], then [a, b, c]. When obj is empty the
        /// receiver itself is returned, and because obj is immutable, concatenating a list with
        /// itself simply doubles it.
        /// </summary>
        public virtual UFUserDefKeysArray concat(UFUserDefKeysArray obj) {
            UFUserDefKeysArray res = this;
            int i = 0;
            while (i < obj.size()) {
                res = res.add(obj.get(i));
                i += 1;
            }
            return res;
        }
        
        public virtual UFDefKey get(int ix) {
            // The cast holds because add, put and insert accept only UFDefKey, so nothing else can
            // enter the backing array.
            return ((UFDefKey)(this.arr.get(ix)));
        }
        
        public virtual int find(UFDefKey elem) {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Produces "[]" for an empty list and "[k1, k2]" for two elements; the separator is
        /// written only when another element follows.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            int i = 0;
            while (i < this.size()) {
                sb.append(((object)(this.get(i))));
                if (i < this.size() - 1) {
                    sb.append(", ");
                }
                i += 1;
            }
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// Delegates to the backing array, matching Equals so that equal lists hash alike.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ArrayTraverser(this));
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
            
            private UFUserDefKeysArray constructed;
            
            private bool isDone;
            
            [com.ms.vjsharp.cor.JavaFlags(0x2)]
            public Constr() {
                constructed = EMPTY;
                isDone = false;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ArrayConstr(this));
            }
            
            /// <summary>
            /// Fails until done has run; after that it returns the same finished list on every
            /// call.
            /// </summary>
            public virtual UFUserDefKeysArray dispose() {
                SchemaException.ensure(isDone);
                return constructed;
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
            public class ArrayConstr : schema.runtime.accessors.constructors.ArrayConstr {
                
                /// <summary>
                /// Constructor of the element currently being filled in; null until the first
                /// nextElemConstr call.
                /// </summary>
                private UFDefKey.Constr nextOrNull;
                
                [EditorBrowsable(EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(0x8002)]
                private Constr outer;
                
                /// <summary>
                /// Finishes the pending element and appends it. nextOrNull is not reset here; the
                /// next nextElemConstr call overwrites it, and done blocks any further completion.
                /// </summary>
                private void disposePrevious() {
                    if (!(this.nextOrNull == null)) {
                        this.outer.constructed = this.outer.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// The previous element is appended before a new constructor is opened, so elements
                /// land in the order they were requested; three calls followed by done produce
                /// three appends.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    this.nextOrNull = UFDefKey.constructor();
                    return this.nextOrNull.asUntyped();
                }
                
                public virtual void done() {
                    bool doneFlag = true;
                    // isDone ^ true is true only when isDone is false, so a second done call fails
                    // instead of appending the last element twice.
                    SchemaException.ensure(this.outer.isDone ^ doneFlag);
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                
                public ArrayConstr(Constr outer) {
                    this.outer = outer;
                    if (outer == null) {
                        ObjectImpl.getClass(outer);
                    }
                    this.nextOrNull = null;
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
        public class ArrayTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
            
            /// <summary>
            /// Index of the next element to visit; it starts at 0 and reaches size() when iteration
            /// ends.
            /// </summary>
            private int ix;
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(0x8002)]
            private UFUserDefKeysArray owner;
            
            public virtual SchemaTraverser next() {
                // The index is advanced before the lookup, so ix - 1 is the element being
                // returned; with ix at 0, element 0's traverser is returned and ix becomes 1.
                SchemaException.ensure(this.hasNext());
                this.ix++;
                return this.owner.get(this.ix - 1).traverser();
            }
            
            public virtual bool hasNext() {
                return this.ix < this.owner.size();
            }
            
            public ArrayTraverser(UFUserDefKeysArray owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
                this.ix = 0;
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
