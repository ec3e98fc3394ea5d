/*
 * Represents an ordered list of FSPath elements backed by an ObjectArray. Every editing method
 * returns a new FSPathHistory that wraps the array produced by the matching ObjectArray call. The
 * nested Constr builds a list step by step: ElemConstr hands out one FSPath constructor at a time
 * and appends each finished element when the next one is requested or when done is called, after
 * which dispose returns the result. ElemTraverser walks an existing list from front to back,
 * yielding each element's own traverser.
 */
using System;

namespace genrap.fileformat.types.config {
    //////////////////////////////////////////////////////////////////////
    /// schema FSPathHistory /////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.types;

    public class FSPathHistory : ImmObject {
        /// <summary>
        /// Shared empty list that every Constr starts from. It has the same content as new
        /// FSPathHistory().
        /// </summary>
        public static readonly FSPathHistory EMPTY = new FSPathHistory();
        public static readonly Schema SCHEMA = new Schema(typeof(FSPathHistory));
        public const string TYPE_NAME = "FSPathHistory";
        private readonly ObjectArray arr;

        private FSPathHistory(ObjectArray arr) {
            this.arr = arr;
        }

        public FSPathHistory() : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Compares only the backing arrays, and GetHashCode likewise uses only the array's hash.
        /// </summary>
        public virtual bool eq(FSPathHistory obj) {
            return this.arr.Equals((object)obj.arr);
        }

        /// <summary>
        /// A null, or an object of any other type, fails the is test and yields false.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is FSPathHistory && this.eq((FSPathHistory)obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// Null elements are rejected by ensure before the array is touched. put and insert apply
        /// the same rule, while remove and move take only indices.
        /// </summary>
        public virtual FSPathHistory add(FSPath elem) {
            SchemaException.ensure(elem != null);
            return new FSPathHistory(this.arr.add(elem));
        }

        public virtual FSPathHistory put(int i, FSPath elem) {
            SchemaException.ensure(elem != null);
            return new FSPathHistory(this.arr.put(i, elem));
        }

        public virtual FSPathHistory insert(int pos, FSPath elem) {
            SchemaException.ensure(elem != null);
            return new FSPathHistory(this.arr.insert(pos, elem));
        }

        public virtual FSPathHistory remove(int index) {
            return new FSPathHistory(this.arr.remove(index));
        }

        public virtual FSPathHistory move(int oldpos, int newpos) {
            return new FSPathHistory(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time and in order, each add creating a further
        /// FSPathHistory. For example, [a, b].concat([c]) yields [a, b, c]. An empty obj returns
        /// this same instance.
        /// </summary>
        public virtual FSPathHistory concat(FSPathHistory obj) {
            FSPathHistory fSPathHistory = this;
            for (int i = 0; i < obj.size(); i++) fSPathHistory = fSPathHistory.add(obj.get(i));
            return fSPathHistory;
        }

        public virtual FSPath get(int ix) {
            return (FSPath)this.arr.get(ix);
        }

        public virtual int find(FSPath elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Separators go only between elements, so an empty list prints [] and a list of one
        /// element prints [x].
        /// </summary>
        public override string ToString() {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < this.size(); i++) {
                stringBuffer.append((object)this.get(i));
                if (i < this.size() - 1) stringBuffer.append(", ");
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new FSPathHistory.ElemTraverser(this));
        }

        [JavaFlags(25)]
        public static FSPathHistory.Constr constructor() {
            return new FSPathHistory.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Accumulates elements into constructed, starting from EMPTY. isDone gates dispose, so a
        /// partly built list cannot be returned.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            private FSPathHistory constructed;
            private bool isDone;

            [JavaFlags(2)]
            public Constr() {
                this.constructed = FSPathHistory.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FSPathHistory.Constr.ElemConstr(this));
            }

            public virtual FSPathHistory dispose() {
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

            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [JavaFlags(32)]
            public class ElemConstr : ArrayConstr {
                private FSPath.Constr nextOrNull;
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private FSPathHistory.Constr owner;

                public ElemConstr(FSPathHistory.Constr constructor) {
                    this.owner = constructor;
                    if (constructor == null) ObjectImpl.getClass(constructor);
                    this.nextOrNull = null;
                }

                /// <summary>
                /// Appends the pending element, if any, to the owner's list. With nothing pending,
                /// as before the first nextElemConstr, it does nothing, so an empty list can be
                /// built.
                /// </summary>
                private void disposePrevious() {
                    if (null != this.nextOrNull) this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                }

                /// <summary>
                /// Each call first finalizes the element handed out before, then opens a new FSPath
                /// constructor. Three calls followed by done produce a list of three elements.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    FSPathHistory.Constr.ElemConstr self = this;
                    self.disposePrevious();
                    self.nextOrNull = FSPath.constructor();
                    return self.nextOrNull.asUntyped();
                }

                /// <summary>
                /// Fails if done already ran. Otherwise it appends the last pending element and
                /// marks the owner done so that dispose succeeds.
                /// </summary>
                public virtual void done() {
                    bool c = true;
                    FSPathHistory.Constr.ElemConstr self = this;
                    SchemaException.ensure(this.owner.isDone ^ c);
                    self.disposePrevious();
                    this.owner.isDone = true;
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

        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [JavaFlags(32)]
        public class ElemTraverser : ArrayTraverser {
            /// <summary>
            /// Counts the elements already returned, which is also the position of the next one.
            /// </summary>
            private int index;
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private FSPathHistory owner;

            public ElemTraverser(FSPathHistory owner) {
                this.owner = owner;
                if (owner == null) ObjectImpl.getClass(owner);
                this.index = 0;
            }

            /// <summary>
            /// For a list of two elements, the first next returns element 0's traverser and the
            /// second returns element 1's. hasNext is then false, and a third next fails ensure.
            /// </summary>
            public virtual SchemaTraverser next() {
                SchemaException.ensure(this.hasNext());
                this.index++;
                return this.owner.get(this.index - 1).traverser();
            }

            public virtual bool hasNext() {
                return this.index < this.owner.size();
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
