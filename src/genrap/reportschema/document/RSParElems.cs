/*
 * Wraps an ObjectArray of RSParElem as a list value. Every editing method returns a new RSParElems
 * around the array that the matching ObjectArray call returns, and the receiver's own field is
 * never reassigned. add, put and insert reject null elements. Equality and hashing are passed
 * straight to the wrapped array.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.reportschema.document
{
    /**
     * \content
     * <code>
     * recarr RSParElems <0,> RSParElem
     * 
     * Recarr of RSParElem.
     * </code>
     * \endcontent
     */
    public class RSParElems : ImmObject
    {
        /// <summary>
        /// Shared empty list, built the same way as new RSParElems().
        /// </summary>
        public static readonly RSParElems EMPTY = new RSParElems();

        private readonly ObjectArray arr;

        private RSParElems(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Starts from ObjectArray.ZERO.
        /// </summary>
        public RSParElems() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Delegates entirely to the wrapped array's Equals.
        /// </summary>
        public virtual bool eq(RSParElems obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is RSParElems && eq((RSParElems) obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual RSParElems add(RSParElem elem)
        {
            SchemaException.ensure(elem != null);
            return new RSParElems(arr.add(elem));
        }

        public virtual RSParElems put(int i, RSParElem elem)
        {
            SchemaException.ensure(elem != null);
            return new RSParElems(arr.put(i, elem));
        }

        public virtual RSParElems insert(int pos, RSParElem elem)
        {
            SchemaException.ensure(elem != null);
            return new RSParElems(arr.insert(pos, elem));
        }

        public virtual RSParElems remove(int index)
        {
            return new RSParElems(arr.remove(index));
        }

        public virtual RSParElems move(int oldpos, int newpos)
        {
            return new RSParElems(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time in order and builds a new wrapper at each
        /// step. For example, [a] concat [b, c] gives [a, b, c], and concatenating an empty list
        /// returns this same instance.
        /// </summary>
        public virtual RSParElems concat(RSParElems obj)
        {
            RSParElems res = this;
            for (int i = 0; i < obj.size(); i++)
                res = res.add(obj.get(i));
            return res;
        }

        public virtual RSParElem get(int ix)
        {
            return (RSParElem) arr.get(ix);
        }

        public virtual int find(RSParElem elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Writes the elements inside brackets separated by ", "; an empty list gives [].
        /// </summary>
        public override String ToString()
        {
            var sb = new StringBuilder();
            sb.Append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.Append((object) get(i) ?? "null");
                if (i < size() - 1) sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
