/*
 * Holds an ordered list of UFUserDefEnt values backed by an ObjectArray, where each edit returns a
 * new wrapper instead of changing the receiver's field. Elements are checked for null on the way
 * in, and traversal hands out each element's own traverser in index order. Constr rebuilds a list
 * by opening one UFUserDefEnt.Constr per element and appending that element once the next element
 * starts or done is called. EMPTY is the builder's starting point.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformatold.types.erschema;

namespace genrap.fileformatold.types.ufn
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFUserDefEntArray : ImmObject {
        /// <summary>
        /// The shared empty list that every new builder starts from.
        /// </summary>
        public static readonly UFUserDefEntArray EMPTY = new UFUserDefEntArray();
        public static readonly Schema SCHEMA = new Schema(typeof(UFUserDefEntArray));
        public const string TYPE_NAME = "UFUserDefEntArray";
        private readonly ObjectArray arr;
        private UFUserDefEntArray(ObjectArray arr) {
            this.arr = arr;
        }
        public UFUserDefEntArray()
            : this(ObjectArray.ZERO) {
        }
        /// <summary>
        /// Equality and hashing are both delegated to the backing ObjectArray.
        /// </summary>
        public virtual bool eq(UFUserDefEntArray obj) {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is UFUserDefEntArray && this.eq((UFUserDefEntArray) obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// add, put and insert reject null elements, while remove and move do no checking of their
        /// own and pass their indices straight to ObjectArray.
        /// </summary>
        public virtual UFUserDefEntArray add(UFUserDefEnt elem) {
            SchemaException.ensure(elem != null);
            return new UFUserDefEntArray(this.arr.add(elem));
        }

        public virtual UFUserDefEntArray put(int i, UFUserDefEnt elem) {
            SchemaException.ensure(elem != null);
            return new UFUserDefEntArray(this.arr.put(i, elem));
        }

        public virtual UFUserDefEntArray insert(int pos, UFUserDefEnt elem) {
            SchemaException.ensure(elem != null);
            return new UFUserDefEntArray(this.arr.insert(pos, elem));
        }

        public virtual UFUserDefEntArray remove(int index) {
            return new UFUserDefEntArray(this.arr.remove(index));
        }

        public virtual UFUserDefEntArray move(int oldpos, int newpos) {
            return new UFUserDefEntArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time in index order, and each add yields a new wrapper;
        /// for example, [a, b].concat([c]) gives [a, b, c].
        /// </summary>
        public virtual UFUserDefEntArray concat(UFUserDefEntArray obj) {
            UFUserDefEntArray a = this;
            for (int b = 0; b < obj.size(); ++b) {
                a = a.add(obj.get(b));
            }
            return a;
        }

        public virtual UFUserDefEnt get(int ix) {
            // The cast holds because add, put and insert accept only UFUserDefEnt values.
            return (UFUserDefEnt) this.arr.get(ix);
        }

        public virtual int find(UFUserDefEnt elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Produces [x, y], writing the separator only between elements; an empty list gives [].
        /// </summary>
        public override string ToString() {
            StringBuffer a = new StringBuffer();
            a.append("[");
            for (int b = 0; b < this.size(); ++b) {
                a.append((object) this.get(b));
                if (b < this.size() - 1) {
                    a.append(", ");
                }
            }
            a.append("]");
            return a.ToString();
        }

        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ArrayTraverserAnonymousInnerClass((UFUserDefEntArray) this));
        }

        [JavaFlags(25)]
        public static UFUserDefEntArray.Constr constructor() {
            return new UFUserDefEntArray.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [Inner]
        public class ArrayTraverserAnonymousInnerClass : ArrayTraverser {
            /// <summary>
            /// Index of the next element to hand out; it starts at 0.
            /// </summary>
            private int i;
            [JavaFlags(32770)]
            private UFUserDefEntArray this_0;
            /// <summary>
            /// Fails once every element has been returned. Otherwise it advances i first and
            /// returns the traverser of the element just passed, so a two-element list yields
            /// element 0, then element 1, after which hasNext is false.
            /// </summary>
            public virtual SchemaTraverser next() {
                SchemaException.ensure(hasNext());
                this.i++;
                return this.this_0.get(this.i - 1).traverser();
            }

            public virtual bool hasNext() {
                return this.i < this.this_0.size();
            }

            public ArrayTraverserAnonymousInnerClass(UFUserDefEntArray this_0) {
                this.this_0 = this_0;
                i = 0;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Builds a list starting from EMPTY; dispose requires done to have run first.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            private UFUserDefEntArray constructed;
            private bool isDone;
            [JavaFlags(2)]
            public Constr() {
                this.constructed = EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ArrayConstrAnonymousInnerClass((UFUserDefEntArray.Constr) this));
            }

            public virtual UFUserDefEntArray dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [Inner]
            public class ArrayConstrAnonymousInnerClass : ArrayConstr {
                /// <summary>
                /// Builder for the element currently being filled, or null before the first element
                /// is started.
                /// </summary>
                private UFUserDefEnt.Constr nextOrNull;
                [JavaFlags(32770)]
                private UFUserDefEntArray.Constr this_0;
                /// <summary>
                /// Appends the pending element to constructed; that element's own dispose fails
                /// unless its builder was completed. The slot is not cleared here, so each caller
                /// either replaces it straight away or ends the building.
                /// </summary>
                private void disposePrevious() {
                    if (this.nextOrNull != null) {
                        this.this_0.constructed = this.this_0.constructed.add(this.nextOrNull.dispose());
                    }
                }

                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    this.nextOrNull = UFUserDefEnt.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// Accepted only once; it finishes the last pending element. If no element was ever
                /// started, constructed stays EMPTY.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.this_0.isDone);
                    this.disposePrevious();
                    this.this_0.isDone = true;
                }

                public ArrayConstrAnonymousInnerClass(UFUserDefEntArray.Constr this_0) {
                    this.this_0 = this_0;
                    nextOrNull = null;
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

    }
}
