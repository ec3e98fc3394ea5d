/*
 * Wraps an ObjectArray as an immutable list of non-null strings. Each add, put, insert, remove or
 * move returns a new StringArray built around the array that the ObjectArray call returns. The
 * receiver is left untouched. Equality and hashing are those of the wrapped ObjectArray.
 */
namespace genrap.geom.clipboard.html.importHtml.types
{
    public class StringArray : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectArray.ZERO, the same state the public constructor
        /// gives.
        /// </summary>
        public static readonly StringArray EMPTY = new StringArray();


        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;



        private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }


        public StringArray()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }


        public override bool Equals(object obj)
        {
            return obj is StringArray && eq((StringArray)obj);
        }

        public virtual bool eq(StringArray obj)
        {
            // Reads obj.arr without a null test, so a null argument must not reach here; Equals
            // filters null out through its type test.
            return arr.Equals((object)obj.arr);
        }


        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// The element is checked non-null through SchemaException.ensure before the array is
        /// touched. put and insert repeat the check, so every element stored through these three
        /// methods is a non-null string, which get's cast relies on.
        /// </summary>
        public virtual StringArray add(string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StringArray(arr.add((object)elem));
        }

        public virtual StringArray put(int i, string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StringArray(arr.put(i, (object)elem));
        }

        public virtual StringArray insert(int pos, string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StringArray(arr.insert(pos, (object)elem));
        }

        public virtual StringArray remove(int index)
        {
            return new StringArray(arr.remove(index));
        }

        public virtual StringArray move(int oldpos, int newpos)
        {
            return new StringArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, creating a new wrapper per element; an
        /// empty obj returns this itself. For [a] concat [b, c], the steps are [a, b] and then [a,
        /// b, c].
        /// </summary>
        public virtual StringArray concat(StringArray obj)
        {
            StringArray result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }


        public virtual string get(int ix)
        {
            return (string)(object)arr.get(ix);
        }

        public virtual int find(string elem)
        {
            return arr.find((object)elem);
        }


        /// <summary>
        /// Strings are appended as they are, without quotes, and the separator is skipped after the
        /// last element. An empty array prints [], and a two-element array prints [a, b].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < size(); i++)
            {
                buf.append(get(i));
                if (i < size() - 1)
                {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
