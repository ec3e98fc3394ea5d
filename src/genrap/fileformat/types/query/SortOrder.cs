/*
 * Holds an immutable ordered list of OrderExpr values backed by an ObjectArray. Each editing
 * method checks any element it is given for null and returns a new SortOrder around the array's
 * result, leaving the receiver unchanged. Constr builds a list one element at a time. Its
 * ArrayConstrImpl hands out one OrderExpr constructor at a time and appends that element's result
 * when the next constructor is requested or when done runs; dispose then returns the list.
 * ArrayTraverserImpl walks the elements in index order and yields a traverser for each.
 */
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using System;
using System.Text;

namespace genrap.fileformat.types.query
{
    public class SortOrder : ImmObject
    {
        /// <summary>
        /// Same content as new SortOrder(), since both wrap ObjectArray.ZERO.
        /// </summary>
        public static readonly SortOrder EMPTY = new SortOrder();
        public static readonly Schema SCHEMA = new Schema(typeof(SortOrder));
        public const string TYPE_NAME = "SortOrder";

        private readonly ObjectArray arr;

        private SortOrder(ObjectArray arr)
        {
            this.arr = arr;
        }

        public SortOrder() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(SortOrder obj)
        {
            // Equality and hashing both defer to the backing array, which keeps them consistent.
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return (obj is SortOrder) && this.eq((SortOrder)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual SortOrder add(OrderExpr elem)
        {
            SchemaException.ensure(elem != null);
            return new SortOrder(this.arr.add(elem));
        }

        public virtual SortOrder put(int i, OrderExpr elem)
        {
            SchemaException.ensure(elem != null);
            return new SortOrder(this.arr.put(i, elem));
        }

        public virtual SortOrder insert(int pos, OrderExpr elem)
        {
            SchemaException.ensure(elem != null);
            return new SortOrder(this.arr.insert(pos, elem));
        }

        public virtual SortOrder remove(int index)
        {
            return new SortOrder(this.arr.remove(index));
        }

        public virtual SortOrder move(int oldpos, int newpos)
        {
            return new SortOrder(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time in order; when obj is empty, the receiver itself is
        /// returned.
        /// </summary>
        public virtual SortOrder concat(SortOrder obj)
        {
            SortOrder result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual OrderExpr get(int ix)
        {
            // Elements are stored untyped, and this cast relies on add, put and insert accepting
            // only OrderExpr.
            return (OrderExpr)this.arr.get(ix);
        }

        public virtual int find(OrderExpr elem)
        {
            return this.arr.find(elem);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("[");
            for (int i = 0; i < this.size(); i++)
            {
                builder.Append(this.get(i));
                // The separator goes only between elements, so two elements print as [a, b] and an
                // empty list as [].
                if (i < this.size() - 1)
                {
                    builder.Append(", ");
                }
            }
            builder.Append("]");
            return builder.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new SortOrder.ArrayTraverserImpl(this));
        }

        public static SortOrder.Constr constructor()
        {
            return new SortOrder.Constr();
        }

        public class Constr
        {
            /// <summary>
            /// Grows through add as each element constructor is finished.
            /// </summary>
            private SortOrder constructed = SortOrder.EMPTY;

            private bool isDone = false;

            public Constr()
            {
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new SortOrder.Constr.ArrayConstrImpl(this));
            }

            public virtual SortOrder dispose()
            {
                // Throws until done has run, so the last element is never left out.
                SchemaException.ensure(this.isDone);

                return this.constructed;
            }

            public class ArrayConstrImpl : ArrayConstr
            {
                /// <summary>
                /// Constructor of the element currently being filled, or null before the first
                /// nextElemConstr.
                /// </summary>
                private OrderExpr.Constr nextOrNull;

                private Constr owner;

                /// <summary>
                /// Appends the result of the element constructor handed out most recently.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        owner.constructed = owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                public virtual UntypedConstr nextElemConstr()
                {
                    // The previous element is finished and appended before a new constructor
                    // replaces it, which keeps the elements in order.
                    this.disposePrevious();
                    this.nextOrNull = OrderExpr.constructor();

                    return this.nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);

                    // Appends the last element; with no nextElemConstr call, the list stays empty.
                    this.disposePrevious();

                    this.owner.isDone = true;
                }

                public ArrayConstrImpl(Constr owner)
                {
                    this.owner = owner;
                    nextOrNull = null;
                }
            }
        }

        public class ArrayTraverserImpl : ArrayTraverser
        {
            /// <summary>
            /// Index of the element the next call to next will return.
            /// </summary>
            private int index;

            private SortOrder owner;

            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());

                // Advances first, then returns the element just passed. For a two-element list,
                // next yields index 0, then 1, after which hasNext is false.
                this.index = this.index + 1;

                return owner.get(index - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return index < owner.size();
            }

            public ArrayTraverserImpl(SortOrder owner)
            {
                this.owner = owner;
                this.index = 0;
            }
        }
    }
}
