/*
 * Wraps an ObjectArray of RSChartModifier values behind a typed interface that returns new arrays
 * rather than editing in place. Each editing method wraps the ObjectArray returned by the matching
 * ObjectArray call in a new RSChartModifierArray. add, put and insert first reject a null element.
 * Equality, size, lookup and hashing all delegate to the underlying ObjectArray.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    public class RSChartModifierArray : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance backed by ObjectArray.ZERO, which is the same state the public
        /// constructor produces.
        /// </summary>
        public static readonly RSChartModifierArray EMPTY = new RSChartModifierArray();
        private readonly ObjectArray arr;
        private RSChartModifierArray(ObjectArray arr)
        {
            this.arr = arr;
        }
        public RSChartModifierArray() : this(ObjectArray.ZERO)
        {
        }
        public virtual bool eq(RSChartModifierArray obj)
        {
            // Equals reaches this only after the type test, so obj is non-null on that path.
            return arr.Equals((object)obj.arr);
        }
        public override bool Equals(object obj)
        {
            return obj is RSChartModifierArray && eq((RSChartModifierArray)obj);
        }
        public virtual int size()
        {
            return arr.size();
        }
        public virtual RSChartModifierArray add(RSChartModifier elem)
        {
            SchemaException.ensure(elem != null);
            return new RSChartModifierArray(arr.add((object)elem));
        }
        public virtual RSChartModifierArray put(int i, RSChartModifier elem)
        {
            SchemaException.ensure(elem != null);
            return new RSChartModifierArray(arr.put(i, (object)elem));
        }
        public virtual RSChartModifierArray insert(int pos, RSChartModifier elem)
        {
            SchemaException.ensure(elem != null);
            return new RSChartModifierArray(arr.insert(pos, (object)elem));
        }
        public virtual RSChartModifierArray remove(int index)
        {
            return new RSChartModifierArray(arr.remove(index));
        }
        public virtual RSChartModifierArray move(int oldpos, int newpos)
        {
            return new RSChartModifierArray(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends the elements of obj one by one through add, creating an intermediate array for
        /// each element. For example, [a, b].concat([c, d]) goes to [a, b, c] and then [a, b, c,
        /// d]. An empty obj returns this itself.
        /// </summary>
        public virtual RSChartModifierArray concat(RSChartModifierArray obj)
        {
            RSChartModifierArray res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }
        public virtual RSChartModifier get(int ix)
        {
            // add, put and insert accept only RSChartModifier values, and this cast relies on
            // that.
            return (RSChartModifier)arr.get(ix);
        }
        public virtual int find(RSChartModifier elem)
        {
            return arr.find((object)elem);
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.append((object)get(i));
                // The separator goes only between elements, so two items print as [x, y] and none
                // as [].
                if (i < (size() - 1))
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
