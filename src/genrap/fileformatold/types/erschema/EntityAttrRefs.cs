/*
 * Wraps an ObjectArray as an immutable, zero-based list of EntityAttrRef. Every change returns a
 * new list and leaves the receiver as it was. The nested Constr starts from EMPTY and appends each
 * element once its element constructor is finished. It finishes the previous element when the next
 * one is requested, and the last one in done. InnerTraverser walks the elements in index order and
 * yields each element's own traverser.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal.datatypes;
using System;
using System.Text;
namespace genrap.fileformatold.types.erschema {
    // --------
    // Reprezentuje EntityAttrRef[*]
    // 
    // Tablica jest indeksowana od 0.
    // ----------------

    public class EntityAttrRefs : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Shared empty list, also used as the starting value of every Constr.
        /// </summary>
        public readonly static EntityAttrRefs EMPTY = new genrap.fileformatold.types.erschema.EntityAttrRefs();
        public readonly static Schema SCHEMA = new Schema(typeof(EntityAttrRefs));
        public const string TYPE_NAME = "EntityAttrRefs";

        // -------
        // konstruktory

        private EntityAttrRefs(ObjectArray arr) {
            this.arr = arr;
        }

        public EntityAttrRefs()
            : this(ObjectArray.ZERO) {
        }

        public virtual bool eq(EntityAttrRefs obj) {
            // Equality and GetHashCode both delegate to the wrapped ObjectArray, so they agree
            // with each other.
            return arr.Equals(obj.arr);
        }

        public override Boolean Equals(Object obj) {
            return obj is EntityAttrRefs && eq((EntityAttrRefs)obj);
        }

        public virtual Int32 size() {
            return arr.size();
        }

        public virtual EntityAttrRefs add(EntityAttrRef elem) {
            // add, put and insert reject null, so elements stored through them are never null.
            SchemaException.ensure(elem != null);
            return new EntityAttrRefs(arr.add(elem));
        }

        public virtual EntityAttrRefs put(Int32 i, EntityAttrRef elem) {
            SchemaException.ensure(elem != null);
            return new EntityAttrRefs(arr.put(i, elem));
        }

        public virtual EntityAttrRefs insert(Int32 pos, EntityAttrRef elem) {
            SchemaException.ensure(elem != null);
            return new EntityAttrRefs(arr.insert(pos, elem));
        }

        public virtual EntityAttrRefs remove(Int32 index) {
            return new EntityAttrRefs(arr.remove(index));
        }

        public virtual EntityAttrRefs move(Int32 oldpos, Int32 newpos) {
            return new EntityAttrRefs(arr.move(oldpos, newpos));
        }

        public virtual EntityAttrRefs concat(EntityAttrRefs obj) {
            // Each element of obj is appended in order, making one new list per element; for
            // example [a] concatenated with [b, c] gives [a, b, c].
            EntityAttrRefs result = this;
            for (Int32 i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual EntityAttrRef get(Int32 ix) {
            // The cast holds because every path that stores an element takes an EntityAttrRef.
            return (EntityAttrRef)arr.get(ix);
        }

        public virtual Int32 find(EntityAttrRef elem) {
            return arr.find(elem);
        }

        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (Int32 i = 0; i < size(); i++) {
                sb.Append(get(i));
                // The separator goes only between elements, so an empty list prints as [] and one
                // element prints as [x].
                if (i < size() - 1) {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override Int32 GetHashCode() {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new InnerTraverser(this));
        }

        public static EntityAttrRefs.Constr constructor() {
            return new EntityAttrRefs.Constr();
        }

        public class Constr {
            public Constr() {
                // The list grows by add as each element is finished, and is readable through
                // dispose only after done.
                this.constructed = EntityAttrRefs.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ArrayConstrImpl(this));
            }

            public virtual EntityAttrRefs dispose() {
                SchemaException.ensure(this.isDone);
                return constructed;
            }

            private EntityAttrRefs constructed;
            private bool isDone;

            public class ArrayConstrImpl : ArrayConstr {
                public ArrayConstrImpl(Constr owner) {
                    this.owner = owner;
                    this.nextOrNull = null;
                }

                private void disposePrevious() {
                    if (this.nextOrNull != null) {
                        // Trace: two nextElemConstr calls then done; the second call appends the
                        // first element and done appends the second.
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    nextOrNull = EntityAttrRef.constructor();
                    return nextOrNull.asUntyped();
                }

                public virtual void done() {
                    // done may run once; a second call fails the isDone check.
                    SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                private EntityAttrRef.Constr nextOrNull;
                private Constr owner;
            }
        }

        private readonly ObjectArray arr;
        public class InnerTraverser : ArrayTraverser {

            public virtual SchemaTraverser next() {
                SchemaException.ensure(hasNext());
                // index moves past the element before it is returned, so index-1 is the element
                // being yielded.
                this.index++;
                return array.get(this.index - 1).traverser();
            }

            public virtual Boolean hasNext() {
                return index < array.size();
            }

            public InnerTraverser(EntityAttrRefs array) {

                this.array = array;
                this.index = 0;
            }
            private int index;
            private EntityAttrRefs array;
        }
    }
}
