/*
 * Holds an immutable, ordered list of RRepDirectory elements backed by an ObjectArray. Methods
 * such as add, put, insert, remove and move return a fresh list wrapping the ObjectArray produced
 * by the matching call, and leave the receiver untouched. Constr assembles a list by giving out
 * one RRepDirectory constructor per element through ArrayConstrImpl, then appending each finished
 * element in the order given. RRepDirectoryArrayTraverser visits the elements in order and returns
 * each element's own traverser.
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

    public class RRepDirectories : ImmObject {
        /// <summary>
        /// Shared empty instance; also the starting value of every Constr.
        /// </summary>
        public static readonly RRepDirectories EMPTY = new RRepDirectories();
        public static readonly Schema SCHEMA = new Schema(typeof(RRepDirectories));
        public const String TYPE_NAME = "RRepDirectories";

        private readonly ObjectArray arr;

        /// <summary>
        /// No checks are made here; the public constructor passes ObjectArray.ZERO for an empty
        /// list.
        /// </summary>
        private RRepDirectories(ObjectArray arr) {
            this.arr = arr;
        }

        public RRepDirectories()
            : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Equality and hashing are those of the backing ObjectArray.
        /// </summary>
        public bool eq(RRepDirectories obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) {
            return obj is RRepDirectories && eq((RRepDirectories)obj);
        }

        public int size() {
            return arr.size();
        }

        /// <summary>
        /// Null elements are refused here, in put and in insert, so these methods never store a
        /// null.
        /// </summary>
        public RRepDirectories add(RRepDirectory elem) {
            SchemaException.ensure(elem != null);
            return new RRepDirectories(arr.add(elem));
        }

        public RRepDirectories put(int i, RRepDirectory elem) {
            SchemaException.ensure(elem != null);
            return new RRepDirectories(arr.put(i, elem));
        }

        public RRepDirectories insert(int pos, RRepDirectory elem) {
            SchemaException.ensure(elem != null);
            return new RRepDirectories(arr.insert(pos, elem));
        }

        public RRepDirectories remove(int index) {
            return new RRepDirectories(arr.remove(index));
        }

        public RRepDirectories move(int oldpos, int newpos) {
            return new RRepDirectories(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds obj's elements in order, one new list per element. For example, [x] concat [y, z]
        /// yields [x, y, z], and an empty obj returns this.
        /// </summary>
        public RRepDirectories concat(RRepDirectories obj) {
            RRepDirectories res = this;
            for (int i = 0; i < obj.size(); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }

        /// <summary>
        /// The stored object is cast back to RRepDirectory, the only type the methods above accept.
        /// </summary>
        public RRepDirectory get(int ix) {
            return (RRepDirectory)arr.get(ix);
        }

        public int find(RRepDirectory elem) {
            return arr.find(elem);
        }

        /// <summary>
        /// Writes each element's ToString output separated by ", " within brackets; an empty list
        /// prints "[]".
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
            return new SchemaTraverser(new RRepDirectoryArrayTraverser(this));
        }
    


        public static Constr constructor() {
            return new Constr();
        }










        public new Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


        /// <summary>
        /// constructed is extended as each element constructor is finished; dispose() hands it out
        /// only once done() has set isDone.
        /// </summary>
        public class Constr {
            private RRepDirectories constructed = RRepDirectories.EMPTY;
            private bool isDone = false;

            public UntypedConstr asUntyped() {
                return new UntypedConstr(new ArrayConstrImpl(this));
            }

            public RRepDirectories dispose() {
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
                private RRepDirectory.Constr nextOrNull = null;
                
                
                private RRepDirectories.Constr owner;

                /// <summary>
                /// Appends the finished element from the pending constructor, if there is one; this
                /// runs only from nextElemConstr and done().
                /// </summary>
                private void disposePrevious() {
                    if (nextOrNull != null) {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// The previous element is finished before a new constructor replaces it, so
                /// callers must complete each element before asking for the next.
                /// </summary>
                public UntypedConstr nextElemConstr() {
                    disposePrevious();
                    nextOrNull = RRepDirectory.constructor();
                    return nextOrNull.asUntyped();
                }

                /// <summary>
                /// A second call to done() is refused; the pending element is appended before the
                /// list is marked done.
                /// </summary>
                public void done() {
                    SchemaException.ensure(!owner.isDone);
                    disposePrevious();
                    owner.isDone = true;
                }


                public ArrayConstrImpl(RRepDirectories.Constr a) {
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

        public class RRepDirectoryArrayTraverser : ArrayTraverser {
            private int index = 0;
            private RRepDirectories directories;

            /// <summary>
            /// index is incremented before the lookup, so index - 1 is the element being returned;
            /// calling this when hasNext is false fails the ensure.
            /// </summary>
            public SchemaTraverser next() {
                SchemaException.ensure(hasNext());
                index++;
                return directories.get(index - 1).traverser();
            }

            public bool hasNext() {
                return (index < directories.size());
            }

            public RRepDirectoryArrayTraverser(RRepDirectories a) {
                directories = a;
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
