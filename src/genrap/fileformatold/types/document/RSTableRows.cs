/*
 * Holds an ordered list of non-null RSTableRow values on top of an ObjectArray. Each editing
 * method returns a new RSTableRows wrapping the array that the matching ObjectArray operation
 * returns. Constr builds a list step by step: its ArrayConstrImpl hands out one RSTableRow.Constr
 * per element and appends each finished row to the owner's list when the next element starts or
 * done runs. dispose then returns that list. ArrayTraverserImpl walks the rows in index order,
 * yielding each row's own traverser, and equality and hashing defer to the wrapped array.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.document;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using JavaStringBuffer = java.lang.StringBuffer;

namespace genrap.fileformatold.types.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTableRows : ImmObject
    {
        /// <summary>
        /// Shared empty list wrapping ObjectArray.ZERO; Constr starts from it and grows it through
        /// add.
        /// </summary>
        public static readonly RSTableRows EMPTY = new RSTableRows();
        public static readonly Schema SCHEMA = new Schema(typeof(RSTableRows));
        public const string TYPE_NAME = "RSTableRows";
        private readonly ObjectArray arr;

        private RSTableRows(ObjectArray arr)
        {
            this.arr = arr;
        }

        public RSTableRows()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares the wrapped arrays through ObjectArray.Equals. Unlike RSTableRow.eq, there is
        /// no null or same-reference check, so obj must not be null.
        /// </summary>
        public virtual bool eq(RSTableRows obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            int num;
            if (!(obj is RSTableRows) || !eq((RSTableRows) obj))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            return num != 0;
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Requires a non-null row, then wraps the array returned by ObjectArray.add.
        /// </summary>
        public virtual RSTableRows add(RSTableRow elem)
        {
            int num;
            if (elem == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            SchemaException.ensure(num != 0);
            return new RSTableRows(arr.add(elem));
        }

        /// <summary>
        /// Applies the same null rule as add; i is passed to ObjectArray.put without any check
        /// here.
        /// </summary>
        public virtual RSTableRows put(int i, RSTableRow elem)
        {
            int num;
            if (elem == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            SchemaException.ensure(num != 0);
            return new RSTableRows(arr.put(i, elem));
        }

        /// <summary>
        /// Applies the same null rule as add; pos is passed to ObjectArray.insert without any check
        /// here.
        /// </summary>
        public virtual RSTableRows insert(int pos, RSTableRow elem)
        {
            int num;
            if (elem == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            SchemaException.ensure(num != 0);
            return new RSTableRows(arr.insert(pos, elem));
        }

        /// <summary>
        /// Takes no element and so has no null check; the index goes straight to
        /// ObjectArray.remove.
        /// </summary>
        public virtual RSTableRows remove(int index)
        {
            return new RSTableRows(arr.remove(index));
        }

        public virtual RSTableRows move(int oldpos, int newpos)
        {
            return new RSTableRows(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's rows one at a time through add, so each row passes the null check and
        /// every step makes a new RSTableRows. For example, a 2-row list concatenated with a 3-row
        /// list runs three adds and yields 5 rows in order. An empty obj returns this itself.
        /// </summary>
        public virtual RSTableRows concat(RSTableRows obj)
        {
            RSTableRows tableRows = this;
            for (int i = 0; i < obj.size(); i++)
            {
                tableRows = tableRows.add(obj.get(i));
            }

            return tableRows;
        }

        /// <summary>
        /// Casts the stored object back to RSTableRow; entries reach the array only through add,
        /// put or insert, all of which take an RSTableRow.
        /// </summary>
        public virtual RSTableRow get(int ix)
        {
            return (RSTableRow) arr.get(ix);
        }

        public virtual int find(RSTableRow elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// The separator goes only between entries: 3 rows print as [r0, r1, r2], and an empty list
        /// prints [].
        /// </summary>
        public override string ToString()
        {
            JavaStringBuffer stringBuffer = new JavaStringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < size(); i++)
            {
                stringBuffer.append(get(i));
                if (i < size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }

            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Defers to the wrapped ObjectArray, matching eq, which also compares the arrays.
        /// </summary>
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ArrayTraverserImpl(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// List built so far; each finished element replaces it with the result of add.
            /// </summary>
            private RSTableRows constructed;
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                constructed = RSTableRows.EMPTY;
                isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ArrayConstrImpl(this));
            }

            /// <summary>
            /// Requires done first, then returns the accumulated list, which is EMPTY if no element
            /// was ever started.
            /// </summary>
            public virtual RSTableRows dispose()
            {
                SchemaException.ensure(isDone);
                return constructed;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone((object) this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString((object) this);
            }

            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ArrayConstrImpl : ArrayConstr
            {
                /// <summary>
                /// Constructor of the element currently being built, or null before the first
                /// nextElemConstr. It lives on this wrapper, while the built list lives on the
                /// owner.
                /// </summary>
                private RSTableRow.Constr nextOrNull;

                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Constr owner;

                /// <summary>
                /// Disposing the element constructor requires that its own done has run; the
                /// resulting row is then appended to the owner's list.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        owner.constructed = owner.constructed.add(nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Building two rows: the first call finds nothing pending and starts c1. The
                /// second call disposes c1 into the list (size 1) and starts c2. done then disposes
                /// c2, giving size 2.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    disposePrevious();
                    nextOrNull = RSTableRow.constructor();
                    return nextOrNull.asUntyped();
                }

                /// <summary>
                /// Requires that the owner is not already finished, then flushes the last pending
                /// element before marking the owner done.
                /// </summary>
                public virtual void done()
                {
                    int num = 1;
                    SchemaException.ensure(owner.isDone ^ (num != 0));
                    disposePrevious();
                    owner.isDone = true;
                }

                public ArrayConstrImpl(RSTableRows.Constr a)
                {
                    owner = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass((object) a);
                    }
                    nextOrNull = null;
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone((object) this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString((object) this);
                }
            }
        }


        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ArrayTraverserImpl : ArrayTraverser
        {
            /// <summary>
            /// Index of the next row to yield, starting at 0.
            /// </summary>
            private int position;

            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RSTableRows rows;

            /// <summary>
            /// Requires hasNext. position is advanced first, so position - 1 is the index being
            /// returned. For 2 rows, two calls yield rows 0 and 1, after which hasNext is false.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(hasNext());
                position++;
                return rows.get(position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return ((position < rows.size()) ? 1 : 0) != 0;
            }

            public ArrayTraverserImpl(RSTableRows a)
            {
                rows = a;
                if (a == null)
                {
                    ObjectImpl.getClass((object) a);
                }
                position = 0;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone((object) this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString((object) this);
            }
        }
    }
}
