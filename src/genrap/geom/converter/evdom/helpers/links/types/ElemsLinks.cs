/*
 * Immutable list of ElemsLink values on top of ObjectArray. Every change returns a new ElemsLinks
 * around the ObjectArray that the call returns. add, put and insert refuse null elements. Equality
 * and hashing are those of the wrapped array.
 */
namespace genrap.geom.converter.evdom.helpers.links.types
{
    public class ElemsLinks : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list; new ElemsLinks() builds an equal one over ObjectArray.ZERO.
        /// </summary>
        public static readonly ElemsLinks EMPTY = new ElemsLinks();


        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;



        private ElemsLinks(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }


        public ElemsLinks()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }


        public override bool Equals(object obj)
        {
            return obj is ElemsLinks && eq((ElemsLinks)obj);
        }

        /// <summary>
        /// Reads obj.arr directly, so obj must be non-null here; Equals ensures this through its
        /// type test.
        /// </summary>
        public virtual bool eq(ElemsLinks obj)
        {
            return arr.Equals((object)obj.arr);
        }


        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Checked non-null through SchemaException.ensure, as in put and insert, so the cast in
        /// get holds for every stored link.
        /// </summary>
        public virtual ElemsLinks add(ElemsLink elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new ElemsLinks(arr.add((object)elem));
        }

        public virtual ElemsLinks put(int i, ElemsLink elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new ElemsLinks(arr.put(i, (object)elem));
        }

        public virtual ElemsLinks insert(int pos, ElemsLink elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new ElemsLinks(arr.insert(pos, (object)elem));
        }

        public virtual ElemsLinks remove(int index)
        {
            return new ElemsLinks(arr.remove(index));
        }

        public virtual ElemsLinks move(int oldpos, int newpos)
        {
            return new ElemsLinks(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Adds obj's links in order through add, creating one new wrapper per link; an empty obj
        /// gives back this. Lists of 2 and 3 links give 5 links, with the receiver's links first.
        /// </summary>
        public virtual ElemsLinks concat(ElemsLinks obj)
        {
            ElemsLinks result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }


        public virtual ElemsLink get(int ix)
        {
            return (ElemsLink)(object)arr.get(ix);
        }

        public virtual int find(ElemsLink elem)
        {
            return arr.find((object)elem);
        }


        /// <summary>
        /// Each link prints through its own ToString, separated by commas, inside brackets; an
        /// empty list prints [].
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
