/*
 * Keeps an immutable ordered list of RSLinkParam items backed by an ObjectArray. Every change
 * returns a new RSLinkParams built from the array's result and leaves this instance's field
 * untouched. The nested Constr builder lets a schema reader append elements one sub-builder at a
 * time, folding each finished element into the list before the next one starts, and hands out the
 * list after done. ElemTraverser walks the list from front to back, giving each element's own
 * traverser, while equality and hashing are delegated to the backing array.
 */
namespace genrap.fileformatold.types.document
{
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSLinkParams : ImmObject
    {
        /// <summary>
        /// Shared empty list, which is also the starting value of every Constr.
        /// </summary>
        public static readonly RSLinkParams EMPTY = new RSLinkParams();

        public static readonly Schema SCHEMA = new Schema(typeof(RSLinkParams));

        public const string TYPE_NAME = "RSLinkParams";

        private readonly ObjectArray arr;

        private RSLinkParams(ObjectArray arr)
        {
            this.arr = arr;
        }

        public RSLinkParams() : 
                this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares only the backing arrays; obj must not be null, since its field is read
        /// directly.
        /// </summary>
        public virtual bool eq(RSLinkParams obj) => this.arr.Equals(obj.arr);

        public override bool Equals(object obj) => ((obj is RSLinkParams) && this.eq(((RSLinkParams)(obj))));

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// add, put and insert each reject a null element first, then wrap whatever array
        /// ObjectArray returns in a new instance.
        /// </summary>
        public virtual RSLinkParams add(RSLinkParam elem)
        {
            SchemaException.ensure(elem != null);
            return new RSLinkParams(this.arr.add(elem));
        }

        public virtual RSLinkParams put(int i, RSLinkParam elem)
        {
            SchemaException.ensure(elem != null);
            return new RSLinkParams(this.arr.put(i, elem));
        }

        public virtual RSLinkParams insert(int pos, RSLinkParam elem)
        {
            SchemaException.ensure(elem != null);
            return new RSLinkParams(this.arr.insert(pos, elem));
        }

        public virtual RSLinkParams remove(int index)
        {
            return new RSLinkParams(this.arr.remove(index));
        }

        public virtual RSLinkParams move(int oldpos, int newpos)
        {
            return new RSLinkParams(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one by one, creating an intermediate instance for each element,
        /// and returns this unchanged when obj is empty. For example, [a] concat [b, c] goes [a]
        /// -&gt; [a, b] -&gt; [a, b, c].
        /// </summary>
        public virtual RSLinkParams concat(RSLinkParams obj)
        {
            RSLinkParams ret = this;
            for (int i = 0; (i < obj.size()); i++)
            {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }

        /// <summary>
        /// Casts the stored object back; add, put and insert only accept RSLinkParam items, which
        /// is what makes the cast hold.
        /// </summary>
        public virtual RSLinkParam get(int ix)
        {
            return ((RSLinkParam)(this.arr.get(ix)));
        }

        public virtual int find(RSLinkParam elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Prints the elements separated by ", " inside brackets, e.g. [a, b], and prints [] for an
        /// empty list.
        /// </summary>
        public override string ToString()
        {
            StringBuffer ret = new StringBuffer();
            ret.append("[");
            for (int i = 0; (i < this.size()); i++)
            {
                ret.append(this.get(i));
                if (i < (this.size() - 1))
                {
                    ret.append(", ");
                }
            }
            ret.append("]");
            return ret.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElemTraverser(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// List built so far; it is replaced by each add result as elements are finished.
            /// </summary>
            private RSLinkParams constructed;

            /// <summary>
            /// Set by ElemBuilder.done, and dispose refuses to return the list before then.
            /// </summary>
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                this.constructed = RSLinkParams.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElemBuilder(this));
            }

            public virtual RSLinkParams dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [JavaFlags(32)]
            public class ElemBuilder : ArrayConstr
            {
                /// <summary>
                /// Sub-builder of the element currently being filled; it is null before the first
                /// nextElemConstr call.
                /// </summary>
                private RSLinkParam.Constr nextOrNull;
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;

                /// <summary>
                /// Folds the pending element into the owner's list. It does not clear nextOrNull,
                /// so callers replace it right afterwards or finish the list.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Finishes the previous element before starting a new one, so elements land in the
                /// list in call order. The caller must fill the returned builder before the next
                /// call or before done.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = RSLinkParam.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// Adds the last pending element and marks the list finished; a second call fails
                /// the check.
                /// </summary>
                public virtual void done()
                {
                    bool t0 = true;
                    SchemaException.ensure((!this.owner.isDone) == t0);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public ElemBuilder(Constr a)
                {
                    this.nextOrNull = null;
                    this.owner = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                [JavaFlags(0x408005)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(0x408001)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ElemTraverser : ArrayTraverser
        {
            private int position;
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RSLinkParams owner;

            /// <summary>
            /// Advances first and then reads position - 1, so the first call returns element 0's
            /// traverser. Calling past the end fails the hasNext check.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                this.position++;
                return this.owner.get(this.position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return this.position < this.owner.size();
            }

            public ElemTraverser(RSLinkParams a)
            {
                this.owner = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
                this.position = 0;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(0x408005)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
