/*
 * Represents an immutable ordered list of GroupItem values backed by an ObjectArray. Every edit
 * (add, put, insert, remove, move, concat) leaves this instance as it is and returns a new
 * GroupItems wrapping the array the edit produced. The nested Constr builds a list for a
 * schema-driven reader one element at a time. ArrayTraverserImpl walks the elements in index order
 * and hands out each item's own traverser.
 */
using System;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold.types.query {
    public class GroupItems : ImmObject {
        /// <summary>
        /// Shared empty list that every builder starts from. Edits return new lists, so it never
        /// changes.
        /// </summary>
        public static readonly GroupItems EMPTY = new GroupItems();
        public const string TYPE_NAME = "GroupItems";
        public static readonly Schema SCHEMA = Schema.parseBuiltIn("_TFkmMrh_rOd69DaQ0IVOA");

        private readonly ObjectArray arr;

        private GroupItems(ObjectArray arr) {
            this.arr = arr;
        }

        public GroupItems() : this(ObjectArray.ZERO) {
        }
        public virtual bool eq(GroupItems obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) {
            return obj is GroupItems && eq((GroupItems)obj);
        }
        public virtual int size() {
            return arr.size();
        }
        /// <summary>
        /// Rejects a null element with SchemaException; put and insert do the same.
        /// </summary>
        public virtual GroupItems add(GroupItem elem) {
            SchemaException.ensure(elem != null);
            return new GroupItems(arr.add(elem));
        }
        public virtual GroupItems put(int i, GroupItem elem) {
            SchemaException.ensure(elem != null);
            return new GroupItems(arr.put(i, elem));
        }
        public virtual GroupItems insert(int pos, GroupItem elem) {
            SchemaException.ensure(elem != null);
            return new GroupItems(arr.insert(pos, elem));
        }
        public virtual GroupItems remove(int index) {
            return new GroupItems(arr.remove(index));
        }
        public virtual GroupItems move(int oldpos, int newpos) {
            return new GroupItems(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's items in order, one add at a time, so each step builds a new list.
        /// Concatenating an empty list returns this same instance.
        /// </summary>
        public virtual GroupItems concat(GroupItems obj) {
            GroupItems result = this;
            for (int i = 0; i < obj.size(); ++i) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        public virtual GroupItem get(int ix) {
            return (GroupItem)arr.get(ix);
        }
        public virtual int find(GroupItem elem) {
            int result = arr.find(elem);
            return result;
        }

        /// <summary>
        /// Joins the items as [a, b, c] with no trailing separator; an empty list prints [].
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); ++i) {
                sb.append(@get(i));
                if (i < size() - 1) {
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
            return new SchemaTraverser(new ArrayTraverserImpl(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }

        public class Constr {
            /// <summary>
            /// Holds the elements finished so far. Starts as EMPTY and is replaced by a longer list
            /// on each append.
            /// </summary>
            private GroupItems constructed;
            /// <summary>
            /// Set by done(); dispose() requires it.
            /// </summary>
            private bool isDone;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                constructed = GroupItems.EMPTY;
                isDone = false;
            }
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ArrayConstrImpl(this));
            }
            public virtual GroupItems dispose() {
                SchemaException.ensure(isDone);
                return constructed;
            }

            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class ArrayConstrImpl : ArrayConstr {
                private GroupItem.Constr nextOrNull;
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr constr;

                /// <summary>
                /// Appends the element currently being built, if there is one.
                /// GroupItem.Constr.dispose throws if that element was never finished.
                /// </summary>
                private void disposePrevious() {
                    if (nextOrNull != null) {
                        constr.constructed = constr.constructed.add(nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Finishes the previous element before starting the next, so elements are appended
                /// in the order they were begun. The returned constructor has to be completed
                /// before the next call or done().
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    disposePrevious();
                    nextOrNull = GroupItem.constructor();
                    return nextOrNull.asUntyped();
                }
                /// <summary>
                /// Appends the last element and marks the list complete; a second call throws. If
                /// nextElemConstr was never called, the list stays EMPTY.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(constr.isDone == false);
                    disposePrevious();
                    constr.isDone = true;
                }

                public ArrayConstrImpl(Constr outer) {
                    constr = outer;
                    nextOrNull = null;
                }
            }

        }

        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class ArrayTraverserImpl : ArrayTraverser {
            /// <summary>
            /// Index of the next item to hand out, starting at 0.
            /// </summary>
            private int position;
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private GroupItems owner;

            /// <summary>
            /// Advances the cursor before fetching, so position - 1 is the item returned. Throws
            /// once every item has been returned.
            /// </summary>
            public virtual SchemaTraverser next() {
                SchemaException.ensure(hasNext());
                ++position;
                return owner.get(position - 1).traverser();
            }
            public virtual bool hasNext() {
                return position < owner.size();
            }

            public ArrayTraverserImpl(GroupItems outer) {
                owner = outer;
                position = 0;
            }
        }
    }
}
