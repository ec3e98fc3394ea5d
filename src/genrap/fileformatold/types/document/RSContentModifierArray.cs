/*
 * Wraps an ObjectArray of RSContentModifier elements as an immutable list. Every modifying method
 * checks its input, delegates to the matching ObjectArray operation and wraps the result in a new
 * RSContentModifierArray, leaving the receiver unchanged. Equality and hash come straight from the
 * underlying array. The nested Constr collects elements one at a time through an ElemConstr, with
 * each element built by its own RSContentModifier.Constr, and ElemTraverser hands out the element
 * traversers in index order.
 */
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.@internal.datatypes;
namespace genrap.fileformatold.types.document { 
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public  class RSContentModifierArray : ImmObject {
        /// <summary>
        /// Shared empty instance; Constr starts from it, so an array built with no elements is this
        /// same object.
        /// </summary>
        public static readonly RSContentModifierArray EMPTY = new RSContentModifierArray();
        public static readonly Schema SCHEMA = new Schema(typeof(RSContentModifierArray));
        public const string TYPE_NAME = "RSContentModifierArray";
        readonly ObjectArray arr;
        public RSContentModifierArray() : 
                this(ObjectArray.ZERO) {
        }
        RSContentModifierArray(ObjectArray arr) {
            this.arr = arr;
        }
        public virtual bool eq(RSContentModifierArray obj) {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            if (((obj is RSContentModifierArray) 
                        && this.eq(((RSContentModifierArray)(obj))))) {
                return true;
            }
            return false;
        }
        public virtual int size() {
            return this.arr.size();
        }
        /// <summary>
        /// add, put and insert reject null elements, so get can cast each stored object back to
        /// RSContentModifier.
        /// </summary>
        public virtual RSContentModifierArray add(RSContentModifier elem) {
            SchemaException.ensure(elem != null);
            return new RSContentModifierArray(this.arr.add(elem));
        }
        public virtual RSContentModifierArray put(int i, RSContentModifier elem) {
            SchemaException.ensure(elem != null);
            return new RSContentModifierArray(this.arr.put(i, elem));
        }
        public virtual RSContentModifierArray insert(int pos, RSContentModifier elem) {
            SchemaException.ensure(elem != null);
            return new RSContentModifierArray(this.arr.insert(pos, elem));
        }
        public virtual RSContentModifierArray remove(int index) {
            return new RSContentModifierArray(this.arr.remove(index));
        }
        public virtual RSContentModifierArray move(int oldpos, int newpos) {
            return new RSContentModifierArray(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one by one through add, creating an intermediate array per
        /// element; an empty obj returns this unchanged.
        /// </summary>
        public virtual RSContentModifierArray concat(RSContentModifierArray obj) {
            RSContentModifierArray result = this;
            for (
            int i = 0; (i < obj.size()); i = (i + 1)) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        public virtual RSContentModifier get(int ix) {
            return ((RSContentModifier)(this.arr.get(ix)));
        }
        public virtual int find(RSContentModifier elem) {
            return this.arr.find(elem);
        }
        /// <summary>
        /// Yields [a, b, c], with a separator after every element except the last; an empty array
        /// gives [].
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (
            int i = 0; (i < this.size()); i = (i + 1)) {
                buf.append(this.get(i));
                if ((i < (this.size() - 1))) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ElemTraverser(this));
        }
        public static RSContentModifierArray.Constr constructor() {
            return new RSContentModifierArray.Constr();
        }
        
        /// <summary>
        /// constructed grows by one element each time a pending element is finished; dispose
        /// returns it only after ElemConstr.done.
        /// </summary>
        public class Constr {
            RSContentModifierArray constructed;
            bool isDone;
            public Constr() {
                this.constructed = RSContentModifierArray.EMPTY;
                this.isDone = false;
            }
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ElemConstr(this));
            }
            public virtual RSContentModifierArray dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            public class ElemConstr : ArrayConstr {
                
                /// <summary>
                /// Builder of the element currently being filled, or null before the first
                /// nextElemConstr call.
                /// </summary>
                RSContentModifier.Constr nextOrNull;
                RSContentModifierArray.Constr enclosing_Renamed;
                
                public ElemConstr(RSContentModifierArray.Constr enclosingInstance) {
                    this.enclosing_Renamed = enclosingInstance;
                    this.nextOrNull = null;
                }
                /// <summary>
                /// Adds the pending element to constructed; disposing that element's builder fails
                /// unless its own done was reached.
                /// </summary>
                void disposePrevious() {
                    if ((this.nextOrNull != null)) {
                        this.enclosing_Renamed.constructed = this.enclosing_Renamed.constructed.add(this.nextOrNull.dispose());
                    }
                }
                /// <summary>
                /// Finishes the previous element, if any, before starting a new one, so elements
                /// land in constructed in call order. Example: three calls followed by done add
                /// three elements, with the third added by done.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    this.nextOrNull = RSContentModifier.constructor();
                    return this.nextOrNull.asUntyped();
                }
                /// <summary>
                /// Allowed once; it adds the last pending element, which no later nextElemConstr
                /// would finish. If no element was started, constructed stays EMPTY.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(((this.enclosing_Renamed.isDone ? true : false) 
                                    == false));
                    this.disposePrevious();
                    this.enclosing_Renamed.isDone = true;
                }
            }
        }
        
        public class ElemTraverser : ArrayTraverser {
            
            int i = 0;
            RSContentModifierArray enclosing_Renamed;
            /// <summary>
            /// Advances i before reading, so the element returned is at index i - 1; calling past
            /// the end fails the hasNext check.
            /// </summary>
            public virtual SchemaTraverser next() {
                SchemaException.ensure(this.hasNext());
                this.i = (this.i + 1);
                return this.enclosing_Renamed.get((this.i - 1)).traverser();
            }
            public virtual bool hasNext() {
                return ((this.i < this.enclosing_Renamed.size()) ? true : false);
            }
            public ElemTraverser(RSContentModifierArray enclosingInstance) {
                this.enclosing_Renamed = enclosingInstance;
                this.i = 0;
            }
        }
    }
}
