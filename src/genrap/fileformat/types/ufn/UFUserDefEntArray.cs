/*
 * Holds an immutable list of UFUserDefEnt records backed by an ObjectArray; every change (add,
 * put, insert, remove, move, concat) returns a new UFUserDefEntArray and leaves this one as it
 * was. Constr builds a list through the schema runtime's untyped array interface. Its ElemConstr
 * keeps one element constructor open at a time and appends that finished record before starting
 * the next. ElemTraverser walks the elements in index order.
 */
using System;

using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using schema.runtime.datatypes;

using genrap.fileformat.types.erschema;
using genrap.fileformat.types.ufn;

namespace genrap.fileformat.types.ufn {
    
    public class UFUserDefEntArray : ImmObject {
        
        /// <summary>
        /// Shared empty list and the starting value of every Constr.
        /// </summary>
        public static readonly UFUserDefEntArray EMPTY = new UFUserDefEntArray();
        
        public static readonly Schema SCHEMA = new Schema(typeof(UFUserDefEntArray));
        
        public const String TYPE_NAME = "UFUserDefEntArray";
        
        private readonly ObjectArray arr;
        
        private UFUserDefEntArray(ObjectArray arr) {
            this.arr = arr;
        }
        
        public UFUserDefEntArray()
        {
            this.arr = ObjectArray.ZERO;
        }
        
        /// <summary>
        /// Equality and GetHashCode both delegate to the backing ObjectArray, so equal lists hash
        /// alike.
        /// </summary>
        public virtual bool eq(UFUserDefEntArray obj) {
            return this.arr.Equals((Object) obj.arr);
        }
        
        public override bool Equals(Object obj) {
            if ((obj is UFUserDefEntArray)) {
                return this.eq((UFUserDefEntArray) obj);
            }
            return false;
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// add, put and insert reject null elements; index range checks are left to ObjectArray.
        /// </summary>
        public virtual UFUserDefEntArray add(UFUserDefEnt elem) {
            SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new UFUserDefEntArray(this.arr.add(elem));
        }
        
        public virtual UFUserDefEntArray put(int i, UFUserDefEnt elem) {
            SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new UFUserDefEntArray(this.arr.put(i, elem));
        }
        
        public virtual UFUserDefEntArray insert(int pos, UFUserDefEnt elem) {
            SchemaException.ensure((elem != null ? 1 : 0) != 0);
            return new UFUserDefEntArray(this.arr.insert(pos, elem));
        }
        
        public virtual UFUserDefEntArray remove(int index) {
            return new UFUserDefEntArray(this.arr.remove(index));
        }
        
        public virtual UFUserDefEntArray move(int oldpos, int newpos) {
            return new UFUserDefEntArray(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time, creating a new wrapper at each step. Example: [a,
        /// b] concat [c] gives [a, b, c], and concatenating an empty list returns this same
        /// instance.
        /// </summary>
        public virtual UFUserDefEntArray concat(UFUserDefEntArray obj) {
            UFUserDefEntArray res = this;
            for (int i = 0; (i != obj.size()); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        /// <summary>
        /// The cast holds because elements only enter through methods typed to UFUserDefEnt.
        /// </summary>
        public virtual UFUserDefEnt get(int ix) {
            return (UFUserDefEnt) this.arr.get(ix);
        }
        
        public virtual int find(UFUserDefEnt elem) {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Separators go only between elements, so [a, b] prints as "[a, b]" and an empty list
        /// prints as "[]".
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i != this.size()); i++) {
                sb.append((Object) this.get(i));
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ElemTraverser(this));
        }
        
        public static Constr constructor() {
            return new Constr();
        }
        
        public class Constr {
            
            /// <summary>
            /// Grows through add as each element constructor is finished.
            /// </summary>
            private UFUserDefEntArray constructed = EMPTY;
            
            private bool isDone = false;
            
            public Constr() {
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ElemConstr(this));
            }
            
            /// <summary>
            /// Throws unless done has run.
            /// </summary>
            public virtual UFUserDefEntArray dispose() {
                SchemaException.ensure(isDone);
                return this.constructed;
            }
            
            public class ElemConstr : ArrayConstr {
                
                private UFUserDefEnt.Constr nextOrNull = null;
                
                private Constr owner;
                
                /// <summary>
                /// Appends the record from the element constructor handed out most recently, if
                /// there is one; nextElemConstr then replaces that constructor with a fresh one.
                /// </summary>
                private void disposePrevious() {
                    if (nextOrNull != null) {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                    }
                }
                
                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    return (nextOrNull = UFUserDefEnt.constructor()).asUntyped();
                }
                
                /// <summary>
                /// Throws on a second call and closes the last open element. If no element was ever
                /// opened, the result stays EMPTY.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(owner.isDone ^ true);
                    this.disposePrevious();
                    owner.isDone = true;
                }
                
                public ElemConstr(Constr a) {
                    this.owner = a;
                }
            }
        }
        
        public class ElemTraverser : ArrayTraverser {
            
            private int index = 0;
            
            private UFUserDefEntArray owner;
            
            /// <summary>
            /// Throws once the elements are exhausted; index is advanced first, so index - 1 is the
            /// element being returned.
            /// </summary>
            public virtual SchemaTraverser next() {
                SchemaException.ensure(this.hasNext());
                this.index++;
                return this.owner.get((this.index - 1)).traverser();
            }
            
            public virtual bool hasNext() {
                return (this.index < this.owner.size() ? 1 : 0) != 0;
            }
            
            public ElemTraverser(UFUserDefEntArray a) {
                this.owner = a;
                this.index = 0;
            }
        }
    }
}
