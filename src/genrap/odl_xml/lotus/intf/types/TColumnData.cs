/*
 * Immutable ordered list of non-null strings wrapped around one ObjectArray. Each edit returns a
 * fresh TColumnData around the array that the edit produced, while this instance keeps its own
 * array reference. Equality and the hash code come straight from the wrapped array.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_xml.lotus.intf.types
{
    public class TColumnData : ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly TColumnData EMPTY = new TColumnData();

        private readonly ObjectArray arr;

        private TColumnData(ObjectArray arr)
        {
            this.arr = arr;
        }

        public TColumnData() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(TColumnData obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is TColumnData && this.eq((TColumnData) obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Rejects null up front, so the string cast in get holds for elements added through this
        /// method.
        /// </summary>
        public virtual TColumnData add(string elem)
        {
            SchemaException.ensure(elem != null);
            return new TColumnData(this.arr.add(elem));
        }

        public virtual TColumnData put(int i, string elem)
        {
            SchemaException.ensure(elem != null);
            return new TColumnData(this.arr.put(i, elem));
        }

        public virtual TColumnData insert(int pos, string elem)
        {
            SchemaException.ensure(elem != null);
            return new TColumnData(this.arr.insert(pos, elem));
        }

        public virtual TColumnData remove(int index)
        {
            return new TColumnData(this.arr.remove(index));
        }

        public virtual TColumnData move(int oldpos, int newpos)
        {
            return new TColumnData(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Folds obj into this list element by element through add. For example, [x] concat [y, z]
        /// yields [x, y, z], and concatenating an empty list hands back this same instance.
        /// </summary>
        public virtual TColumnData concat(TColumnData obj)
        {
            TColumnData result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }

            return result;
        }

        public virtual string get(int ix)
        {
            return (string) this.arr.get(ix);
        }

        public virtual int find(string elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Separator only between elements: two items print "[x, y]", one prints "[x]", none prints
        /// "[]".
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

        /// <summary>
        /// Delegates to the array, matching eq so that equal lists hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
    }
}
