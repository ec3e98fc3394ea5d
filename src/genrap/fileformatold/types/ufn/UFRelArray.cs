/*
 * Keeps an immutable ordered list of UFRelName values in an ObjectArray. add, put, insert, remove,
 * move and concat each return a fresh UFRelArray built from the array the operation produces, and
 * the receiver keeps its own. To build a list for the schema runtime, Constr holds the growing
 * list and ArrConstr feeds it one UFRelName at a time. Each element is appended when the following
 * one is requested or when done is called. ArrTraverser reads the list front to back and returns
 * each element's traverser. Equals and GetHashCode rely only on the wrapped ObjectArray.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;

namespace genrap.fileformatold.types.ufn {
    public class UFRelArray : ImmObject {
        
        /// <summary>
        /// Shared empty instance that every Constr begins from; the public constructor wraps the
        /// same ObjectArray.ZERO.
        /// </summary>
        public static readonly UFRelArray EMPTY = new UFRelArray();
        
        public static readonly Schema SCHEMA = new Schema(typeof(UFRelArray));
        
        public const string TYPE_NAME = "UFRelArray";
        
        /// <summary>
        /// Readonly backing array, so an instance is fixed once built and all changes yield new
        /// instances.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private UFRelArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public UFRelArray() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        public virtual bool eq(UFRelArray obj) {
            return arr.Equals(obj.arr);
        }
        
        /// <summary>
        /// The type test filters out null and other types before eq dereferences the other list, so
        /// Equals(null) is false.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is UFRelArray) 
                        && eq(((UFRelArray)(obj))));
        }
        
        public virtual int size() {
            return arr.size();
        }
        
        /// <summary>
        /// Null elements fail SchemaException.ensure before any change; put and insert repeat the
        /// check, and remove and move need only positions.
        /// </summary>
        public virtual UFRelArray add(genrap.fileformatold.types.ufn.UFRelName elem) {
            SchemaException.ensure((elem != null));
            return new UFRelArray(arr.add(elem));
        }
        
        public virtual UFRelArray put(int i, genrap.fileformatold.types.ufn.UFRelName elem) {
            SchemaException.ensure((elem != null));
            return new UFRelArray(arr.put(i, elem));
        }
        
        public virtual UFRelArray insert(int pos, 
                genrap.fileformatold.types.ufn.UFRelName elem) {
            SchemaException.ensure((elem != null));
            return new UFRelArray(arr.insert(pos, elem));
        }
        
        public virtual UFRelArray remove(int index) {
            return new UFRelArray(arr.remove(index));
        }
        
        public virtual UFRelArray move(int oldpos, int newpos) {
            return new UFRelArray(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one by one through add, producing a new intermediate list per
        /// element; an empty obj returns this very instance. Example: [x, y] concat [z] yields [x,
        /// y, z] after a single add.
        /// </summary>
        public virtual UFRelArray concat(UFRelArray obj) {
            UFRelArray thisplus = this;
            for (
            int i = 0; (i < obj.size()); i++) {
                thisplus = thisplus.add(obj.get(i));
            }
            return thisplus;
        }
        
        /// <summary>
        /// The cast holds because add, put, insert and concat accept only UFRelName.
        /// </summary>
        public virtual genrap.fileformatold.types.ufn.UFRelName get(int ix) {
            return ((genrap.fileformatold.types.ufn.UFRelName)(arr.get(ix)));
        }
        
        public virtual int find(genrap.fileformatold.types.ufn.UFRelName elem) {
            return arr.find(elem);
        }
        
        /// <summary>
        /// The comma goes only between neighbours: three elements print as "[a, b, c]" and none
        /// print as "[]".
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (
            int i = 0; (i < size()); i++) {
                sb.append(get(i));
                if ((i < (size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            return arr.GetHashCode();
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ArrTraverser(this));
        }
        
        public static Constr constructor() {
            return new Constr();
        }
        
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public class Constr {
            
            /// <summary>
            /// Growing result shared with each ArrConstr created by asUntyped; every append swaps
            /// in a list one element longer.
            /// </summary>
            private UFRelArray constructed;

            /// <summary>
            /// Becomes true in ArrConstr.done and gates dispose.
            /// </summary>
            private bool isDone;

            public Constr() {
                constructed = UFRelArray.EMPTY;
                isDone = false;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ArrConstr(this));
            }

            /// <summary>
            /// Fails through SchemaException.ensure unless done has already run.
            /// </summary>
            public virtual UFRelArray dispose() {
                SchemaException.ensure(isDone);
                return constructed;
            }
            
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            public class ArrConstr : ArrayConstr {
                
                /// <summary>
                /// Element constructor handed out by the latest nextElemConstr call; null before
                /// the first call.
                /// </summary>
                private genrap.fileformatold.types.ufn.UFRelName.Constr nextOrNull;
                
                [EditorBrowsable(EditorBrowsableState.Never)]
                private UFRelArray.Constr owner;

                /// <summary>
                /// Disposes the pending UFRelName constructor and appends its value to
                /// owner.constructed, so elements enter the list in the order they were requested.
                /// </summary>
                private void disposePrevious() {
                    if ((nextOrNull != null)) {
                        this.owner.constructed = this.owner.constructed.add(nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Each call first appends the element started by the previous call. Example: three
                /// nextElemConstr calls followed by done append the first two during the calls and
                /// the third during done.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    nextOrNull = UFRelName.constructor();
                    return nextOrNull.asUntyped();
                }

                /// <summary>
                /// Rejects a repeated done, then appends the final pending element; if no element
                /// was ever started, the list stays EMPTY.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!owner.isDone);
                    this.disposePrevious();
                    owner.isDone = true;
                }
                public ArrConstr(UFRelArray.Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        ObjectImpl.getClass(owner);
                    }
                    nextOrNull = null;
                }
                
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        public class ArrTraverser : ArrayTraverser {
            
            /// <summary>
            /// Position of the next element to hand out, beginning at 0.
            /// </summary>
            private int pos;
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            private UFRelArray owner;

            /// <summary>
            /// pos is incremented first, so get(pos - 1) fetches the element being passed; once pos
            /// reaches size, the hasNext check fails.
            /// </summary>
            public virtual SchemaTraverser next() {
                SchemaException.ensure(this.hasNext());
                pos = (pos + 1);
                return owner.get((pos - 1)).traverser();
            }

            public virtual bool hasNext() {
                return (pos < owner.size());
            }
            public ArrTraverser(UFRelArray owner) {
                this.owner = owner;
                if ((owner == null)) {
                    ObjectImpl.getClass(owner);
                }
                pos = 0;
            }
            
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
