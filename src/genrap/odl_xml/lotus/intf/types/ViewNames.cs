/*
 * Immutable ordered list of non-null strings stored in an ObjectArray. Edits produce new ViewNames
 * around the array the edit returned, and the current instance's reference stays as it was.
 * Equality and hashing both come from the underlying array.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_xml.lotus.intf.types
{
    public class ViewNames : ImmObject
    {
        /// <summary>
        /// Built over ObjectArray.ZERO; lists are typically grown from here with add.
        /// </summary>
        public static readonly ViewNames EMPTY = new ViewNames();

        private readonly ObjectArray arr;

        private ViewNames(ObjectArray arr)
        {
            this.arr = arr;
        }

        public ViewNames() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(ViewNames obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is ViewNames && this.eq((ViewNames) obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Refuses null so that the string cast in get stays valid for added elements.
        /// </summary>
        public virtual ViewNames add(string elem)
        {
            SchemaException.ensure(elem != null);
            return new ViewNames(this.arr.add(elem));
        }

        public virtual ViewNames put(int i, string elem)
        {
            SchemaException.ensure(elem != null);
            return new ViewNames(this.arr.put(i, elem));
        }

        public virtual ViewNames insert(int pos, string elem)
        {
            SchemaException.ensure(elem != null);
            return new ViewNames(this.arr.insert(pos, elem));
        }

        public virtual ViewNames remove(int index)
        {
            return new ViewNames(this.arr.remove(index));
        }

        public virtual ViewNames move(int oldpos, int newpos)
        {
            return new ViewNames(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds obj's names one at a time in order: [a] concat [b, c] gives [a, b, c], and an empty
        /// obj returns this instance.
        /// </summary>
        public virtual ViewNames concat(ViewNames obj)
        {
            ViewNames result = this;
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

        /// <summary>
        /// Returns whatever position value ObjectArray.find reports for the string.
        /// </summary>
        public virtual int find(string elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Prints "[a, b]" for two names and "[]" for none, with the separator only between names.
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
