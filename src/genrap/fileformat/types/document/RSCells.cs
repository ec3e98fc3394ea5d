/*
 * Holds an ordered list of RSCell values in an ObjectArray. Change methods return a new RSCells
 * wrapping the array's result rather than reassigning the field, and add, put and insert reject
 * null cells. Constr builds a list element by element. Its ElemConstr hands out one RSCell builder
 * at a time and appends the finished cell when the next one is requested or when done is called.
 * ElemTraverser walks the cells in index order.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using java.lang;
using genrap.fileformat.types.@base;

namespace genrap.fileformat.types.document {
    public class RSCells : ImmObject {
        /// <summary>
        /// Shared empty list that every Constr starts from.
        /// </summary>
        public static readonly RSCells EMPTY = new RSCells();
        public static readonly Schema SCHEMA = new Schema(typeof(RSCells));
        public const string TYPE_NAME = "RSCells";

        /// <summary>
        /// Builder that starts from EMPTY; constructed grows by one cell each time an element
        /// builder is finished.
        /// </summary>
        public class Constr {
            public Constr() {
                constructed = RSCells.EMPTY;
                isDone = false;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ElemConstr(this));
            }

            /// <summary>
            /// Only valid after done has appended the last pending element.
            /// </summary>
            public virtual RSCells dispose() {
                SchemaException.ensure(isDone);
                return constructed;
            }

            public class ElemConstr : ArrayConstr {
                private RSCell.Constr nextOrNull;
                private Constr owner;

                /// <summary>
                /// Finishes the previous element builder, if any, appending its cell, then starts a
                /// new one. Example: three calls followed by done append three cells, the third one
                /// on done.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() { ElemConstr self;
                    self = this;
                    self.disposePrevious();
                    nextOrNull = RSCell.constructor();
                    return nextOrNull.asUntyped();
                }

                /// <summary>
                /// Fails if called twice, and appends the last pending cell before marking the list
                /// complete. If no element was ever requested, the result stays EMPTY.
                /// </summary>
                public virtual void done() { bool val;
                    val = true; ElemConstr self;
                    self = this;
                    SchemaException.ensure((owner.isDone == !val));
                    self.disposePrevious();
                    owner.isDone = true;
                }

                public ElemConstr(Constr owner) {
                    this.owner = owner;
                    nextOrNull = null;
                }

                private void disposePrevious() {
                    if ((nextOrNull != null)) {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                    }
                }
            }

            private RSCells constructed;
            private bool isDone;
        }

        public class ElemTraverser : ArrayTraverser {
            public ElemTraverser(RSCells cells) {
                this.cells = cells;
                this.position = 0;
            }

            /// <summary>
            /// Advances position first, so the cell returned is the one at the old position; fails
            /// when no cells remain.
            /// </summary>
            public virtual SchemaTraverser next() {
                SchemaException.ensure(hasNext());
                position++;
                return cells.get(position - 1).traverser();
            }

            public virtual bool hasNext() {
                return (position < cells.size() ? 1 : 0) != 0;
            }

            private int position;
            private RSCells cells;
        }

        private RSCells(ObjectArray arr) {
            this.arr = arr;
        }

        public RSCells() : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Delegates equality to the underlying arrays.
        /// </summary>
        public virtual bool eq(RSCells obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return (obj is RSCells) && eq(((RSCells)obj));
        }

        public virtual int size() {
            return arr.size();
        }

        public virtual RSCells add(RSCell elem) {
            SchemaException.ensure((elem != null));
            return new RSCells(arr.add(elem));
        }

        public virtual RSCells put(int i, RSCell elem) {
            SchemaException.ensure((elem != null));
            return new RSCells(arr.put(i, elem));
        }

        public virtual RSCells insert(int pos, RSCell elem) {
            SchemaException.ensure((elem != null));
            return new RSCells(arr.insert(pos, elem));
        }

        public virtual RSCells remove(int index) {
            return new RSCells(arr.remove(index));
        }

        public virtual RSCells move(int oldpos, int newpos) {
            return new RSCells(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's cells one by one after this list's cells; an empty obj yields this same
        /// instance.
        /// </summary>
        public virtual RSCells concat(RSCells obj) { RSCells val;
            val = this;
            for (int i = 0; (i < obj.size()); i++) {
                val = val.add(obj.get(i));
            }
            return val;
        }

        /// <summary>
        /// Casts the element stored by add, put or insert back to RSCell.
        /// </summary>
        public virtual RSCell get(int ix) { RSCell val;
            val = ((RSCell)arr.get(ix));
            return val;
        }

        public virtual int find(RSCell elem) {
            return arr.find(elem);
        }

        /// <summary>
        /// Renders as [cell, cell, ...], with a comma only between elements.
        /// </summary>
        public override string ToString() { StringBuffer sb;
            sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; (i < size()); i++) {
                sb.append((object)get(i));
                if (i < size() - 1) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Hash follows the array, matching eq, which also compares the arrays.
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ElemTraverser(this));
        }

        public static Constr constructor() {
            return new Constr();
        }

        private readonly ObjectArray arr;
    }
}
