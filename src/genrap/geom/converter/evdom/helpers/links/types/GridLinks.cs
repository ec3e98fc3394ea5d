/*
 * Immutable list of GridLink values backed by ObjectArray. Each add, put, insert, remove or move
 * returns a new GridLinks and leaves the receiver as it was. Null links are refused on entry.
 * Equality and hash are taken from the backing array.
 */
namespace genrap.geom.converter.evdom.helpers.links.types
{
    public class GridLinks : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list, equal to any new GridLinks().
        /// </summary>
        public static readonly GridLinks EMPTY = new GridLinks();


        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;



        private GridLinks(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }


        public GridLinks()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }


        public override bool Equals(object obj)
        {
            return obj is GridLinks && eq((GridLinks)obj);
        }

        /// <summary>
        /// Reads obj.arr without a null test, so a null argument must not reach here; Equals
        /// filters null out through its type test.
        /// </summary>
        public virtual bool eq(GridLinks obj)
        {
            return arr.Equals((object)obj.arr);
        }


        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Checked non-null through SchemaException.ensure, as in put and insert, so the cast to
        /// GridLink in get holds for stored links.
        /// </summary>
        public virtual GridLinks add(GridLink elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new GridLinks(arr.add((object)elem));
        }

        public virtual GridLinks put(int i, GridLink elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new GridLinks(arr.put(i, (object)elem));
        }

        public virtual GridLinks insert(int pos, GridLink elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new GridLinks(arr.insert(pos, (object)elem));
        }

        public virtual GridLinks remove(int index)
        {
            return new GridLinks(arr.remove(index));
        }

        public virtual GridLinks move(int oldpos, int newpos)
        {
            return new GridLinks(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Walks obj from index 0 and appends each link, producing one intermediate list per link;
        /// concatenating an empty list returns this unchanged.
        /// </summary>
        public virtual GridLinks concat(GridLinks obj)
        {
            GridLinks result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }


        public virtual GridLink get(int ix)
        {
            return (GridLink)(object)arr.get(ix);
        }

        public virtual int find(GridLink elem)
        {
            return arr.find((object)elem);
        }


        /// <summary>
        /// Comma-separated links in brackets, each printed through GridLink.ToString; [] when
        /// empty.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < size(); i++)
            {
                buf.append((object)get(i));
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
