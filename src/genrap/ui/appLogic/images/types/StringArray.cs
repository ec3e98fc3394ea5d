/*
 * Keeps an immutable list of strings on top of ObjectArray. Every change (add, put, insert,
 * remove, move) runs on the wrapped array and returns a new StringArray around the result. add,
 * put and insert reject null elements through SchemaException.ensure. Index limits and the value
 * find returns are those of ObjectArray. Equality and the hash both defer to the wrapped array.
 */
namespace genrap.ui.appLogic.images.types
{
    using System;
    using schema.runtime.@internal.datatypes;

    using com.ms.vjsharp.cor;
    using System.Runtime.CompilerServices;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StringArray : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance; it wraps ObjectArray.ZERO just as the public constructor does.
        /// </summary>
        public static readonly StringArray EMPTY = new StringArray();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private StringArray(  schema.runtime.@internal.datatypes.ObjectArray arr) : base()
        {
            this.arr = arr;
        }

        public StringArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(StringArray obj)
        {
            // Has no null check of its own; Equals only calls it after the is test, which is false
            // for null.
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return (((obj is StringArray) 
                        && this.eq((StringArray) obj)));
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual StringArray add(String elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StringArray(arr.add(elem));
        }

        public virtual StringArray put(int i, String elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StringArray(arr.put(i, elem));
        }

        public virtual StringArray insert(int pos, String elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new StringArray(arr.insert(pos, elem));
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
        /// Appends obj's elements one at a time with add, creating a new wrapper per element; an
        /// empty obj returns this same instance. Example: [a] concat [b, c] steps through [a, b] to
        /// [a, b, c].
        /// </summary>
        public virtual StringArray concat(StringArray obj)
        {
            StringArray result = this;
            for ( int i = 0; (i < obj.size()); i++)
            {
                result = result.add(obj.get(i));
            }
            
            return result;
        }

        public virtual String get(int ix)
        {
            // Casts to String, since add, put and insert only ever store strings.
            return ((String) arr.get(ix));
        }

        public virtual int find(String elem)
        {
            return arr.find(elem);
        }

        public override String ToString()
        {
            // Joins the elements with ", " inside brackets, e.g. [a, b]; an empty array gives [].
            System.Text.StringBuilder buf = new System.Text.StringBuilder("");
            buf.Append("[");
            for ( int i = 0; (i < size()); i++)
            {
                buf.Append(get(i));
                if ((i < (size() - 1)))
                {
                    buf.Append(", ");
                }
            }
            
            buf.Append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            object tempObject=this;
            com.ms.vjsharp.lang.ObjectImpl.clone(tempObject);
			return base.MemberwiseClone();
        }
    }
}
