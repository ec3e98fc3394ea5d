/*
 * Holds an immutable, ordered list of RRepDataNode elements on top of an ObjectArray. Each
 * changing method checks its argument where needed, then wraps the ObjectArray returned by the
 * matching array call in a new list, leaving this one unchanged. Constr builds a list by handing
 * out one RRepDataNode constructor per element through ArrayConstrImpl, appending each finished
 * node in order. RRepDataNodeArrayTraverser walks the elements front to back and yields each
 * node's own traverser.
 */
using System;
using System.Text;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformat.types.repository {

    public class RRepDataNodes : ImmObject {
        /// <summary>
        /// Shared empty list; Constr starts building from it.
        /// </summary>
        public static readonly RRepDataNodes EMPTY = new RRepDataNodes();
        public static readonly Schema SCHEMA = new Schema(typeof(RRepDataNodes));
        public const String TYPE_NAME = "RRepDataNodes";

        private readonly ObjectArray arr;

        /// <summary>
        /// Wraps the given array without checks; the public constructor passes ObjectArray.ZERO.
        /// </summary>
        private RRepDataNodes(ObjectArray arr) {
            this.arr = arr;
        }

        public RRepDataNodes()
            : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Equality and hashing both defer to the backing ObjectArray.
        /// </summary>
        public bool eq(RRepDataNodes obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) {
            return obj is RRepDataNodes && eq((RRepDataNodes)obj);
        }

        public int size() {
            return arr.size();
        }

        /// <summary>
        /// A null element is rejected here and in put and insert, so none of these methods can put
        /// a null into the list.
        /// </summary>
        public RRepDataNodes add(RRepDataNode elem) {
            SchemaException.ensure(elem != null);
            return new RRepDataNodes(arr.add(elem));
        }

        public RRepDataNodes put(int i, RRepDataNode elem) {
            SchemaException.ensure(elem != null);
            return new RRepDataNodes(arr.put(i, elem));
        }

        public RRepDataNodes insert(int pos, RRepDataNode elem) {
            SchemaException.ensure(elem != null);
            return new RRepDataNodes(arr.insert(pos, elem));
        }

        public RRepDataNodes remove(int index) {
            return new RRepDataNodes(arr.remove(index));
        }

        public RRepDataNodes move(int oldpos, int newpos) {
            return new RRepDataNodes(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time, making a new list for each add. For example, [a]
        /// concat [b, c] gives [a, b, c].
        /// </summary>
        public RRepDataNodes concat(RRepDataNodes obj) {
            RRepDataNodes res = this;
            for (int i = 0; i < obj.size(); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        /// <summary>
        /// Casts the stored object back to RRepDataNode; only nodes are added by the methods above.
        /// </summary>
        public RRepDataNode get(int ix) {
            return (RRepDataNode)arr.get(ix);
        }

        public int find(RRepDataNode elem) {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins the elements' ToString output with ", " inside brackets, for example "[{...},
        /// {...}]", or "[]" when empty.
        /// </summary>
        public override String ToString() {
            StringBuilder buff = new StringBuilder();

            buff.Append("[");
            for (int i = 0; i < size(); i++) {
                buff.Append(get(i));
                if (i < size() - 1) buff.Append(", ");
            }
            buff.Append("]");

            return buff.ToString();
        }

        public override int GetHashCode() {
            return arr.GetHashCode();
        }


        public SchemaTraverser traverser() {
            return new SchemaTraverser(new RRepDataNodeArrayTraverser(this));
        }
    


        public static Constr constructor() {
            return new Constr();
        }










        public new Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


        /// <summary>
        /// constructed grows by one node each time an element constructor is finished; dispose()
        /// returns it only after done().
        /// </summary>
        public class Constr {
            private RRepDataNodes constructed = RRepDataNodes.EMPTY;
            private bool isDone = false;

            public UntypedConstr asUntyped() {
                return new UntypedConstr(new ArrayConstrImpl(this));
            }

            public RRepDataNodes dispose() {
                SchemaException.ensure(isDone);
                return this.constructed;
            }

            public new Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            public class ArrayConstrImpl : ArrayConstr {
                private RRepDataNode.Constr nextOrNull = null;
                
                
                private RRepDataNodes.Constr owner;

                /// <summary>
                /// The pending element constructor is finished and appended only here, that is,
                /// when the next element is requested or when done() runs.
                /// </summary>
                private void disposePrevious() {
                    if (nextOrNull != null) {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// The constructor returned here must be complete before the next call or done(),
                /// since that call disposes it.
                /// </summary>
                public UntypedConstr nextElemConstr() {
                    disposePrevious();
                    nextOrNull = RRepDataNode.constructor();
                    return nextOrNull.asUntyped();
                }

                /// <summary>
                /// Calling done() twice is rejected; the last pending element is appended before
                /// isDone is set.
                /// </summary>
                public void done() {
                    SchemaException.ensure(!owner.isDone);
                    disposePrevious();
                    owner.isDone = true;
                }


                public ArrayConstrImpl(RRepDataNodes.Constr a) {
                    owner = a;
                    nextOrNull = null;
                }
                public new Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        public class RRepDataNodeArrayTraverser : ArrayTraverser {
            private int index = 0;
            private RRepDataNodes nodes;

            /// <summary>
            /// Advances index first and then returns the traverser of the element at index - 1;
            /// hasNext must be true, or ensure fails.
            /// </summary>
            public SchemaTraverser next() {
                SchemaException.ensure(hasNext());
                index++;
                return nodes.get(index - 1).traverser();
            }

            public bool hasNext() {
                return (index < nodes.size());
            }

            public RRepDataNodeArrayTraverser(RRepDataNodes a) {
                nodes = a;
                index = 0;
            }

            public new Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

    }

}
