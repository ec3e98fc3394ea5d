/*
 * Immutable ordered list of SingleRowData elements backed by an ObjectArray. Each modifying method
 * returns a new TRowsData around the array the operation returned, leaving this instance's
 * reference untouched. Equality and hashing are delegated to the array, so they depend on how
 * SingleRowData elements compare.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_xml.lotus.intf.types
{
    public class TRowsData : ImmObject
    {
        /// <summary>
        /// Shared starting point built over ObjectArray.ZERO by the public constructor.
        /// </summary>
        public static readonly TRowsData EMPTY = new TRowsData();

        private readonly ObjectArray arr;

        private TRowsData(ObjectArray arr)
        {
            this.arr = arr;
        }

        public TRowsData() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(TRowsData obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is TRowsData && this.eq((TRowsData) obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Null rows are refused, so every element added this way can be cast back to SingleRowData
        /// in get.
        /// </summary>
        public virtual TRowsData add(SingleRowData elem)
        {
            SchemaException.ensure(elem != null);
            return new TRowsData(this.arr.add(elem));
        }

        public virtual TRowsData put(int i, SingleRowData elem)
        {
            SchemaException.ensure(elem != null);
            return new TRowsData(this.arr.put(i, elem));
        }

        public virtual TRowsData insert(int pos, SingleRowData elem)
        {
            SchemaException.ensure(elem != null);
            return new TRowsData(this.arr.insert(pos, elem));
        }

        public virtual TRowsData remove(int index)
        {
            return new TRowsData(this.arr.remove(index));
        }

        public virtual TRowsData move(int oldpos, int newpos)
        {
            return new TRowsData(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's rows in order via add; three rows concat two rows gives five. An empty obj
        /// returns this instance itself.
        /// </summary>
        public virtual TRowsData concat(TRowsData obj)
        {
            TRowsData result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }

            return result;
        }

        /// <summary>
        /// The cast holds for elements inserted through add, put and insert, because each of them
        /// takes a SingleRowData only.
        /// </summary>
        public virtual SingleRowData get(int ix)
        {
            return (SingleRowData) this.arr.get(ix);
        }

        public virtual int find(SingleRowData elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Each row is appended through its own ToString, with ", " between rows and brackets
        /// around them; an empty list prints "[]".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("[");
            for (int i = 0; i < this.size(); i++)
            {
                buf.Append(this.get(i));
                if (i < this.size() - 1)
                {
                    buf.Append(", ");
                }
            }

            buf.Append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
    }
}
