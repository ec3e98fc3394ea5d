/*
 * Immutable ordered list of non-null strings held in a single ObjectArray. Each edit (add, put,
 * insert, remove, move, concat) leaves this instance's array reference as it was and returns a new
 * TColMetaName wrapping the array the edit produced. Equality and hashing are handed to that
 * array, so two lists compare equal exactly when their arrays do.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_xml.lotus.intf.types
{
    public class TColMetaName : ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly TColMetaName EMPTY = new TColMetaName();

        private readonly ObjectArray arr;

        private TColMetaName(ObjectArray arr)
        {
            this.arr = arr;
        }

        public TColMetaName() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(TColMetaName obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is TColMetaName && this.eq((TColMetaName) obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Null is rejected before it reaches the array, which keeps the string cast in get valid
        /// for every element that add placed there.
        /// </summary>
        public virtual TColMetaName add(string elem)
        {
            SchemaException.ensure(elem != null);
            return new TColMetaName(this.arr.add(elem));
        }

        public virtual TColMetaName put(int i, string elem)
        {
            SchemaException.ensure(elem != null);
            return new TColMetaName(this.arr.put(i, elem));
        }

        public virtual TColMetaName insert(int pos, string elem)
        {
            SchemaException.ensure(elem != null);
            return new TColMetaName(this.arr.insert(pos, elem));
        }

        public virtual TColMetaName remove(int index)
        {
            return new TColMetaName(this.arr.remove(index));
        }

        public virtual TColMetaName move(int oldpos, int newpos)
        {
            return new TColMetaName(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order through add, making one new instance per element. For
        /// example, [a, b] concat [c] gives [a, b, c], and an empty obj returns this very instance.
        /// </summary>
        public virtual TColMetaName concat(TColMetaName obj)
        {
            TColMetaName result = this;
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
        /// Joins the elements with ", " inside brackets, so [a, b] prints "[a, b]" and an empty
        /// list prints "[]".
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
