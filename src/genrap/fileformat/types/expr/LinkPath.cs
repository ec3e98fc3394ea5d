/*
 * Stores an ordered list of RelLink values in an ObjectArray. Each list operation returns a new
 * LinkPath around whatever array the matching ObjectArray operation gives back. Equality and
 * hashing are those of the wrapped array. Constr builds a path element by element: ElemConstr
 * opens a RelLink builder per element and appends each finished element when the next one is
 * opened or when done is called. After done, Constr.dispose returns the result. ElemTraverser
 * walks the elements in order and hands out each one's traverser.
 */
using java.lang;
namespace genrap.fileformat.types.expr {
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LinkPath : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty path wrapping ObjectArray.ZERO; every Constr starts from it.
        /// </summary>
        public static readonly genrap.fileformat.types.expr.LinkPath EMPTY = new genrap.fileformat.types.expr.LinkPath();
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(LinkPath));
        public const string TYPE_NAME = "LinkPath";
        /// <summary>
        /// Holds the elements as plain objects. get casts each one back to RelLink, which fits
        /// because add, put and insert take only RelLink arguments.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private LinkPath(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        public LinkPath()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        /// <summary>
        /// Delegates to the wrapped arrays' Equals. A null obj fails when obj.arr is read; Equals
        /// avoids that by checking the type first.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.expr.LinkPath obj) {
            return this.arr.Equals(((object)(obj.arr)));
        }

        public override bool Equals(object obj) {
            return ((obj is genrap.fileformat.types.expr.LinkPath)
                        && this.eq(((genrap.fileformat.types.expr.LinkPath)(obj))));
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// This method, put and insert each ensure the element is non-null before handing it to the
        /// array.
        /// </summary>
        public virtual genrap.fileformat.types.expr.LinkPath @add(genrap.fileformat.types.expr.RelLink elem) {
            SchemaException.ensure((elem != null));
            return new genrap.fileformat.types.expr.LinkPath(this.arr.@add(((object)(elem))));
        }

        public virtual genrap.fileformat.types.expr.LinkPath put(int i, genrap.fileformat.types.expr.RelLink elem) {
            SchemaException.ensure((elem != null));
            return new genrap.fileformat.types.expr.LinkPath(this.arr.put(i, ((object)(elem))));
        }

        public virtual genrap.fileformat.types.expr.LinkPath insert(int pos, genrap.fileformat.types.expr.RelLink elem) {
            SchemaException.ensure((elem != null));
            return new genrap.fileformat.types.expr.LinkPath(this.arr.insert(pos, ((object)(elem))));
        }

        public virtual genrap.fileformat.types.expr.LinkPath @remove(int index) {
            return new genrap.fileformat.types.expr.LinkPath(this.arr.@remove(index));
        }

        public virtual genrap.fileformat.types.expr.LinkPath move(int oldpos, int newpos) {
            return new genrap.fileformat.types.expr.LinkPath(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time, in order, through add, so each one passes the
        /// non-null check again. Example: [a, b] concat [c] gives [a, b, c]. When obj is empty,
        /// this same instance is returned.
        /// </summary>
        public virtual genrap.fileformat.types.expr.LinkPath concat(genrap.fileformat.types.expr.LinkPath obj) {
            genrap.fileformat.types.expr.LinkPath arr = this;
            int i;
            for (i = 0; (i < obj.size()); i++) {
                arr = arr.@add(obj.@get(i));
            }
            return arr;
        }

        public virtual genrap.fileformat.types.expr.RelLink @get(int ix) {
            return ((genrap.fileformat.types.expr.RelLink)(this.arr.@get(ix)));
        }

        public virtual int find(genrap.fileformat.types.expr.RelLink elem) {
            return this.arr.find(((object)(elem)));
        }

        /// <summary>
        /// Separates elements with ", " and leaves no trailing separator: two elements give [a, b],
        /// and none gives [].
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            int i;
            for (i = 0; (i < this.size()); i++) {
                sb.append(((object)(this.@get(i))));
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Matches eq, since both come from the wrapped array. Equal paths therefore hash alike as
        /// long as ObjectArray's Equals and GetHashCode agree.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        /// <summary>
        /// Each call starts a new ElemTraverser at position 0.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new genrap.fileformat.types.expr.LinkPath.ElemTraverser(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static genrap.fileformat.types.expr.LinkPath.Constr constructor() {
            return new genrap.fileformat.types.expr.LinkPath.Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Path built so far. It starts as EMPTY and grows by one element each time a child
            /// builder is finished.
            /// </summary>
            private LinkPath constructed;
            private bool isDone;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.constructed = LinkPath.EMPTY;
                this.isDone = false;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.expr.LinkPath.Constr.ElemConstr(this));
            }

            /// <summary>
            /// Valid only after done. The result is the accumulated path, which is EMPTY if no
            /// element was opened.
            /// </summary>
            public virtual genrap.fileformat.types.expr.LinkPath dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr {
                private genrap.fileformat.types.expr.RelLink.Constr nextOrNull;
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private genrap.fileformat.types.expr.LinkPath.Constr owner;

                /// <summary>
                /// Appends the open child's result to the owner's path. With no child open, as
                /// before the first element, it does nothing.
                /// </summary>
                private void disposePrevious() {
                    if ((this.nextOrNull != null)) {
                        this.owner.constructed = this.owner.constructed.@add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Finishes the previous element before opening a fresh RelLink builder, so
                /// elements are appended in the order they were opened. Example: with two calls
                /// followed by done, the first element is appended on the second call and the
                /// second element on done.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    this.nextOrNull = genrap.fileformat.types.expr.RelLink.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// Rejects a second done, then appends the last open element, if there is one, and
                /// marks the owner complete.
                /// </summary>
                public virtual void done() {
                    bool b = true;
                    SchemaException.ensure((this.owner.isDone ^ b));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public ElemConstr(genrap.fileformat.types.expr.LinkPath.Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(((object)(owner)));
                    }
                    this.nextOrNull = null;
                }

                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
                }
            }
        }

        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
            /// <summary>
            /// Number of elements already handed out, which is also the index of the next one.
            /// </summary>
            private int position;
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.fileformat.types.expr.LinkPath owner;

            /// <summary>
            /// Fails when nothing is left. Otherwise it advances first and returns the traverser of
            /// the element just passed. For a two-element path, the calls return elements 0 and 1,
            /// after which hasNext is false.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next() {
                SchemaException.ensure(this.hasNext());
                this.position++;
                return this.owner.@get((this.position - 1)).traverser();
            }

            public virtual bool hasNext() {
                return (this.position < this.owner.size());
            }

            public ElemTraverser(genrap.fileformat.types.expr.LinkPath owner) {
                this.owner = owner;
                if ((owner == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(((object)(owner)));
                }
                this.position = 0;
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
        }
    }
}
