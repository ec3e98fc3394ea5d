/*
 * Keeps an ordered, immutable list of OrderExpr elements on top of an ObjectArray. Every edit
 * (add, put, insert, remove, move, concat) leaves the receiver unchanged and returns a new
 * SortOrder wrapping the array that the ObjectArray call returns. add, put and insert refuse null
 * elements. Equality and hashing are delegated to the wrapped array. Constr with ElemsConstr
 * builds a list one element at a time from OrderExpr sub-constructors, and ElemsTraverser walks
 * the elements in index order.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold.types.query {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SortOrder
        : ImmObject {
        /// <summary>
        /// Shared starting list that Constr begins from.
        /// </summary>
        public static readonly SortOrder EMPTY = new SortOrder();
        public static readonly Schema SCHEMA = new Schema(typeof(SortOrder));

        public const string TYPE_NAME = "SortOrder";

        private readonly ObjectArray arr;

        private SortOrder(ObjectArray arr) {this.arr = arr;}

        /// <summary>
        /// Wraps ObjectArray.ZERO, the same backing array EMPTY uses.
        /// </summary>
        public SortOrder() : this(ObjectArray.ZERO) {}

        /// <summary>
        /// Delegates entirely to the backing arrays' Equals.
        /// </summary>
        public virtual bool eq(SortOrder obj) {return this.arr.Equals(obj.arr);}

        public override bool Equals(object obj) {
            int equal;
            if(!(obj is SortOrder) || !this.eq((SortOrder)obj)) {
                equal = 0;
            }
            else {
                equal = 1;
            }

            return equal != 0;
        }

        public virtual int size() {return this.arr.size();}

        /// <summary>
        /// Refuses null, then appends elem at the end and returns the new list.
        /// </summary>
        public virtual SortOrder add(OrderExpr elem) {
            int notNull;
            if(elem == null) {
                notNull = 0;
            }
            else {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            return new SortOrder(this.arr.add((object)elem));
        }

        /// <summary>
        /// Refuses null, then returns a list with the element at index i replaced by elem. Index
        /// checks are left to ObjectArray.put.
        /// </summary>
        public virtual SortOrder put(int i, OrderExpr elem) {
            int notNull;
            if(elem == null) {
                notNull = 0;
            }
            else {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            return new SortOrder(this.arr.put(i, (object)elem));
        }

        /// <summary>
        /// Refuses null before asking ObjectArray to insert elem at pos.
        /// </summary>
        public virtual SortOrder insert(int pos, OrderExpr elem) {
            int notNull;
            if(elem == null) {
                notNull = 0;
            }
            else {
                notNull = 1;
            }

            SchemaException.ensure(notNull != 0);
            return new SortOrder(this.arr.insert(pos, (object)elem));
        }

        public virtual SortOrder remove(int index) {return new SortOrder(this.arr.remove(index));}

        public virtual SortOrder move(int oldpos, int newpos) {return new SortOrder(this.arr.move(oldpos, newpos));}

        /// <summary>
        /// Appends obj's elements in order through add, creating one new SortOrder per element. For
        /// example, [a] concat [b, c] goes [a] -&gt; [a, b] -&gt; [a, b, c]. An empty obj returns
        /// this instance itself.
        /// </summary>
        public virtual SortOrder concat(SortOrder obj) {
            SortOrder result = this;

            for(int i = 0; i < obj.size(); ++i) {
                result = result.add(obj.get(i));
            }

            return result;
        }

        public virtual OrderExpr get(int ix) {
            return (OrderExpr)this.arr.get(ix);
        }

        public virtual int find(OrderExpr elem) {return this.arr.find((object)elem);}

        /// <summary>
        /// Writes each element's own text between brackets, separated by ", " with no separator
        /// after the last. Two elements give [x, y], and none gives [].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");

            for(int i = 0; i < this.size(); ++i) {
                buf.append((object)this.get(i));
                if(i < this.size() - 1) {
                    buf.append(", ");
                }
            }

            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode() {return this.arr.GetHashCode();}

        public virtual SchemaTraverser traverser() { return new SchemaTraverser(new SortOrder.ElemsTraverser(this)); }

        [JavaFlags(25)]
        public static SortOrder.Constr constructor() {return new SortOrder.Constr();}

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Collects elements into constructed, starting from EMPTY. isDone marks that
        /// ElemsConstr.done has added the last element.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            private SortOrder constructed;
            private bool      isDone;

            [JavaFlags(2)]
            public Constr() {
                this.constructed = SortOrder.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new SortOrder.Constr.ElemsConstr(this));
            }

            /// <summary>
            /// Allowed only after done. It returns the collected list.
            /// </summary>
            public virtual SortOrder dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {return ObjectImpl.jloToString(this);}

            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [InnerAttribute]
            [JavaFlags(32)]
            public class ElemsConstr : ArrayConstr {
                /// <summary>
                /// Sub-constructor of the element being filled, or null before the first
                /// nextElemConstr.
                /// </summary>
                private OrderExpr.Constr nextOrNull;
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private SortOrder.Constr owner;

                /// <summary>
                /// Disposes the pending element's sub-constructor, if any, and appends the result
                /// to owner.constructed.
                /// </summary>
                private void disposePrevious() {
                    if(this.nextOrNull != null) {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Each call first adds the previous element, so elements end up in the order their
                /// constructors were handed out.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    this.nextOrNull = OrderExpr.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// Adds the last pending element and closes the build. A second done fails the
                /// isDone check.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public ElemsConstr(SortOrder.Constr owner) {
                    this.owner = owner;
                    if(owner == null) {
                        ObjectImpl.getClass(owner);
                    }

                    this.nextOrNull = null;
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString() {return ObjectImpl.jloToString(this);}
            }
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [InnerAttribute]
        [JavaFlags(32)]
        public class ElemsTraverser : ArrayTraverser {
            /// <summary>
            /// Index of the next element to return, starting at 0.
            /// </summary>
            private int pos;
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private SortOrder owner;

            /// <summary>
            /// Fails once all elements have been returned. Otherwise it advances pos and returns
            /// the traverser of the element just passed.
            /// </summary>
            public virtual SchemaTraverser next() {
                SchemaException.ensure(this.hasNext());
                ++this.pos;
                return this.owner.get(this.pos - 1).traverser();
            }

            public virtual bool hasNext() {return this.pos < this.owner.size();}

            public ElemsTraverser(SortOrder owner) {
                this.owner = owner;
                if(owner == null) {
                    ObjectImpl.getClass(owner);
                }

                this.pos = 0;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {return ObjectImpl.jloToString(this);}
        }
    }
}
