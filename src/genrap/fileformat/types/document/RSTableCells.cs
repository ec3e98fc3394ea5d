/*
 * Holds an immutable, ordered list of RSTableCell values on top of ObjectArray. Each change
 * returns a new RSTableCells wrapping what the matching ObjectArray call returns, and add, put and
 * insert reject null elements. The nested Constr collects elements one builder at a time, and
 * ArrayTraverserAdapter walks them back out in order.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformat.types.document
{
    public class RSTableCells : ImmObject
    {
        /// <summary>
        /// Shared empty list. The public constructor also starts from ObjectArray.ZERO, and Constr
        /// begins from this instance.
        /// </summary>
        public static readonly RSTableCells EMPTY = new RSTableCells();
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSTableCells));
        public const string TYPE_NAME = "RSTableCells";
        private readonly ObjectArray arr = default;

        private RSTableCells(ObjectArray arr)
        {
            this.arr = arr;
        }

        public RSTableCells() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares only the wrapped arrays; Equals reaches here only with a non-null RSTableCells.
        /// </summary>
        public virtual bool eq(RSTableCells obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            int result = obj is RSTableCells && this.eq((RSTableCells)obj) ? 1 : 0;
            return result != 0;
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// add, put and insert each check the element before calling ObjectArray, so no null enters
        /// the list through them.
        /// </summary>
        public virtual RSTableCells add(RSTableCell elem)
        {
            int elemPresent = elem != null ? 1 : 0;
            SchemaException.ensure(elemPresent != 0);
            return new RSTableCells(this.arr.add(elem));
        }

        public virtual RSTableCells put(int i, RSTableCell elem)
        {
            int elemPresent = elem != null ? 1 : 0;
            SchemaException.ensure(elemPresent != 0);
            return new RSTableCells(this.arr.put(i, elem));
        }

        public virtual RSTableCells insert(int pos, RSTableCell elem)
        {
            int elemPresent = elem != null ? 1 : 0;
            SchemaException.ensure(elemPresent != 0);
            return new RSTableCells(this.arr.insert(pos, elem));
        }

        public virtual RSTableCells remove(int index)
        {
            return new RSTableCells(this.arr.remove(index));
        }

        public virtual RSTableCells move(int oldpos, int newpos)
        {
            return new RSTableCells(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one by one through add, which keeps their order and applies the
        /// null check to each. With an empty obj, the result is this same instance. Example: [a]
        /// concat [b, c] gives [a, b, c] after two adds.
        /// </summary>
        public virtual RSTableCells concat(RSTableCells obj)
        {
            RSTableCells result = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                result = result.add(obj.get(i));
            }

            return result;
        }

        public virtual RSTableCell get(int ix)
        {
            return (RSTableCell)this.arr.get(ix);
        }

        public virtual int find(RSTableCell elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Gives text such as [c1, c2], with a separator only between elements, and [] when the
        /// list is empty.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = default;
            buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < this.size(); ++i)
            {
                buf.append((object)this.get(i));
                if (i < this.size() - 1)
                {
                    buf.append(", ");
                }
            }

            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RSTableCells.ArrayTraverserAdapter(this));
        }

        public static RSTableCells.Constr constructor()
        {
            return new RSTableCells.Constr();
        }

        /// <summary>
        /// Starts from EMPTY and grows constructed by one element for each finished element
        /// builder; dispose is allowed only after done.
        /// </summary>
        public class Constr
        {
            private RSTableCells constructed;
            private bool isDone;

            public Constr()
            {
                this.constructed = RSTableCells.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RSTableCells.Constr.ArrayConstrAdapter(this));
            }

            public virtual RSTableCells dispose()
            {
                int done = this.isDone ? 1 : 0;
                SchemaException.ensure(done != 0);
                return this.constructed;
            }

            public class ArrayConstrAdapter : ArrayConstr
            {
                private RSTableCell.Constr nextOrNull = default;
                private RSTableCells.Constr owner;

                /// <summary>
                /// Appends the element whose builder was opened last.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        owner.constructed = owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Finishes the pending element before opening the next one, so elements land in
                /// the order their builders were opened. Example: two calls followed by done append
                /// the first element during the second call and the second element during done.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = RSTableCell.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// Appends the last pending element, if any, and refuses a second call.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!owner.isDone);
                    this.disposePrevious();
                    owner.isDone = true;
                }

                public ArrayConstrAdapter(RSTableCells.Constr owner)
                {
                    this.owner = owner;
                    this.nextOrNull = null;
                }
            }
        }

        public class ArrayTraverserAdapter : ArrayTraverser
        {
            private int i;
            private RSTableCells owner;

            /// <summary>
            /// Requires a remaining element, advances the cursor first and returns the traverser of
            /// the element just passed. With two elements, the calls return index 0 and then 1, and
            /// a third call fails.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                int more = this.hasNext() ? 1 : 0;
                SchemaException.ensure(more != 0);
                this.i++;
                return owner.get(this.i - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return this.i < owner.size();
            }

            public ArrayTraverserAdapter(RSTableCells owner)
            {
                this.owner = owner;
                this.i = 0;
            }
        }
    }
}
