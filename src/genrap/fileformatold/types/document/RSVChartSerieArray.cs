/*
 * Wraps an ObjectArray of RSVChartSerie elements behind typed accessors; every change returns a
 * new RSVChartSerieArray around the result of the matching ObjectArray call rather than altering
 * this instance. Constr builds an instance element by element: its ElemConstr hands out one
 * RSVChartSerie constructor at a time and appends each finished element to the owner's array.
 * ElemTraverser walks the elements in index order and yields each element's own traverser.
 */
using genrap.fileformatold.types.document;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.types;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal;
using schema.runtime.err;
using System.Text;
namespace genrap.fileformatold.types.document
{
    public class RSVChartSerieArray : ImmObject
    {
        /// <summary>
        /// Compares the element lists through ObjectArray.Equals. Equals below does the type check,
        /// and this method reads obj.arr, so it needs a non-null argument.
        /// </summary>
        public virtual bool eq(RSVChartSerieArray obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return (obj is RSVChartSerieArray) && eq((RSVChartSerieArray) obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Null elements are rejected here and in put and insert, so none of these methods stores a
        /// null.
        /// </summary>
        public virtual RSVChartSerieArray add(RSVChartSerie elem)
        {
            SchemaException.ensure(elem != null);
            return new RSVChartSerieArray(arr.add(elem));
        }

        public virtual RSVChartSerieArray put(int i, RSVChartSerie elem)
        {
            SchemaException.ensure(elem != null);
            return new RSVChartSerieArray(arr.put(i, elem));
        }

        public virtual RSVChartSerieArray insert(int pos, RSVChartSerie elem)
        {
            SchemaException.ensure(elem != null);
            return new RSVChartSerieArray(arr.insert(pos, elem));
        }

        public virtual RSVChartSerieArray remove(int index)
        {
            return new RSVChartSerieArray(arr.remove(index));
        }

        public virtual RSVChartSerieArray move(int oldpos, int newpos)
        {
            return new RSVChartSerieArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time through add, building a new wrapper for each
        /// element. An empty obj returns this same instance. An obj with two elements yields this
        /// array's elements followed by those two, in order.
        /// </summary>
        public virtual RSVChartSerieArray concat(RSVChartSerieArray obj)
        {
            RSVChartSerieArray result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }

            return result;
        }

        public virtual RSVChartSerie get(int ix)
        {
            return (RSVChartSerie) arr.get(ix);
        }

        public virtual int find(RSVChartSerie elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins each element's ToString with commas inside brackets: two elements give "[a, b]"
        /// and none gives "[]".
        /// </summary>
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("[");
            for (int i = 0; i < size(); i++)
            {
                result.Append(get(i));
                if (i < size() - 1)
                    result.Append(", ");
            }

            result.Append("]");
            return result.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElemTraverser(this));
        }

        public class Constr
        {
            /// <summary>
            /// Starts as EMPTY and grows by one add per finished element; isDone guards dispose.
            /// </summary>
            private RSVChartSerieArray constructed;
            private bool isDone;
            public Constr()
            {
                this.constructed = RSVChartSerieArray.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RSVChartSerieArray.Constr.ElemConstr(this));
            }

            public virtual RSVChartSerieArray dispose()
            {
                // Only allowed after ElemConstr.done has run, which is when the last element has
                // been appended.
                SchemaException.ensure(isDone);
                return constructed;
            }

            public class ElemConstr : ArrayConstr
            {
                private RSVChartSerie.Constr nextOrNull;
                private RSVChartSerieArray.Constr owner;

                /// <summary>
                /// Finishes the element constructor that was handed out last, if any, and appends
                /// its value. On the first call nextOrNull is still null, so nothing is appended.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        owner.constructed = owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Each call first finalizes the previous element, so three calls followed by done
                /// leave the owner holding three elements in call order.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    disposePrevious();
                    this.nextOrNull = RSVChartSerie.constructor();
                    return this.nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    // A second done call fails instead of appending the last element again.
                    SchemaException.ensure(!owner.isDone);
                    disposePrevious();
                    owner.isDone = true;
                }

                public ElemConstr(RSVChartSerieArray.Constr owner)
                {
                    this.owner = owner;
                    this.nextOrNull = null;
                }
            }
        }

        public class ElemTraverser : ArrayTraverser
        {
            private int index;
            private RSVChartSerieArray array;

            /// <summary>
            /// index is advanced before the element is read, so the element returned is the one at
            /// the old index: 0 on the first call.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(hasNext());
                index++;
                return array.get(index - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return (index < array.size());
            }

            public ElemTraverser(RSVChartSerieArray array)
            {
                this.array = array;
                this.index = 0;
            }
        }

        private readonly ObjectArray arr;
        private RSVChartSerieArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public RSVChartSerieArray()
            : this(ObjectArray.ZERO)
        {
        }

        public static readonly RSVChartSerieArray EMPTY = new RSVChartSerieArray();
        public static readonly Schema SCHEMA = new Schema(typeof(RSVChartSerieArray));
        public const string TYPE_NAME = "RSVChartSerieArray";
        public static Constr constructor()
        {
            return new Constr();
        }
    }
}
