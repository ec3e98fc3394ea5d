/*
 * Immutable ordered list of LotusCol values kept in an ObjectArray. Each edit returns a new
 * LotusCols around the array the edit returned, and this instance keeps its own reference.
 * Equality and hashing come from the array and so depend on LotusCol's own Equals and GetHashCode.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_xml.lotus.types
{
    public class LotusCols : ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly LotusCols EMPTY = new LotusCols();

        private readonly ObjectArray arr;

        private LotusCols(ObjectArray arr)
        {
            this.arr = arr;
        }

        public LotusCols() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(LotusCols obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is LotusCols && this.eq((LotusCols) obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Null columns are rejected, which keeps the cast in get valid for columns added through
        /// this method.
        /// </summary>
        public virtual LotusCols add(LotusCol elem)
        {
            SchemaException.ensure(elem != null);
            return new LotusCols(this.arr.add(elem));
        }

        public virtual LotusCols put(int i, LotusCol elem)
        {
            SchemaException.ensure(elem != null);
            return new LotusCols(this.arr.put(i, elem));
        }

        public virtual LotusCols insert(int pos, LotusCol elem)
        {
            SchemaException.ensure(elem != null);
            return new LotusCols(this.arr.insert(pos, elem));
        }

        public virtual LotusCols remove(int index)
        {
            return new LotusCols(this.arr.remove(index));
        }

        public virtual LotusCols move(int oldpos, int newpos)
        {
            return new LotusCols(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's columns in order via add: two columns plus three gives five. An empty obj
        /// returns this same instance.
        /// </summary>
        public virtual LotusCols concat(LotusCols obj)
        {
            LotusCols result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }

            return result;
        }

        /// <summary>
        /// The cast succeeds for elements stored by add, put and insert, because each of them
        /// accepts only LotusCol.
        /// </summary>
        public virtual LotusCol get(int ix)
        {
            return (LotusCol) this.arr.get(ix);
        }

        public virtual int find(LotusCol elem)
        {
            return this.arr.find(elem);
        }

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

        /// <summary>
        /// Matches eq by delegating to the array, so equal column lists produce equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
    }
}
