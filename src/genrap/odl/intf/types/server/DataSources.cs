/*
 * Immutable collection of DataSource elements, keyed by each element's name and backed by an
 * ObjectRecord map. put and remove return a new DataSources wrapping the map that the ObjectRecord
 * call returns. create hands out the shared EMPTY instance, which is built on ObjectRecord.ZERO.
 * Equality requires the same size and, for every entry here, an element under the same name in the
 * other collection that is eq to it. The hash XORs per-element hashes, so it does not depend on
 * iteration order.
 */
namespace genrap.odl.intf.types.server
{
    #region Using Directives

    using System.Text;

    #endregion

    public class DataSources : schema.runtime.datatypes.ImmObject
    {

        /// <summary>
        /// Shared empty collection returned by create. The map-taking constructor is otherwise
        /// called only from put and remove.
        /// </summary>
        public static readonly DataSources EMPTY = new DataSources();
        private const int TYPE_HASH = -1835214706;

        /// <summary>
        /// Map from a DataSource's name to the DataSource itself; keys come from getKey.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

        private int hash;

        private DataSources(schema.runtime.@internal.datatypes.ObjectRecord map)
        {

            this.hash = 0;

            this.map = map;
        }


        private DataSources()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {

        }


        public static DataSources create()
        {

            return EMPTY;
        }


        public virtual bool eq(DataSources obj)
        {

            DataSources _this = this;

            if ((obj) == null)
            {

                return false;
            }

            if (this == obj)
            {

                return true;
            }

            // Sizes must match first. Map keys are unique, so once sizes are equal, checking that
            // every entry here has an equal match in obj is enough.
            if (this.map.size() != obj.map.size())
            {

                return false;
            }
            else
            {

                java.util.Iterator entries = this.map.iterator();

                while (entries.hasNext())
                {

                    object val = (((schema.runtime.@internal.datatypes.ObjectRecord.Entry)entries.next())).value;

                    DataSource lhs = castElem(val);

                    // Looks up this element's name in obj. A null result counts as no match and
                    // makes eq return false.
                    DataSource rhs = obj.tryGet(_this.getKey(lhs));

                    if ((rhs) == null)
                    {

                        return false;
                    }

                    if (!eqElem(lhs, rhs))
                    {

                        return false;
                    }
                }
            }

            return true;
        }


        private static bool eqElem(DataSource o1, DataSource o2)
        {

            return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
        }


        public override bool Equals(object obj)
        {

            return obj is DataSources && this.eq((DataSources)obj);
        }


        public virtual bool hasKey(string key)
        {

            return this.map.hasField((key));
        }

        private static DataSource castElem(object obj)
        {
            DataSource ret;

            ret = (DataSource)(obj);
            return ret;
        }


        /// <summary>
        /// Casts whatever the map returns for key to DataSource. eq treats a null result as the key
        /// being absent.
        /// </summary>
        public virtual DataSource tryGet(string key)
        {

            return (DataSource)(this.map.@get(key));
        }


        public virtual DataSource[] getAll()
        {


            DataSource[] ret;

            int i;

            java.util.Iterator it;

            object obj;


            // The array is sized by the map's count and then filled in the map's iteration order.
            int n = this.map.size();

            if (n < 0)
            {

                throw new java.lang.NegativeArraySizeException();
            }
            
            ret = new DataSource[n];

            i = 0;

            it = this.map.iterator();

            while (it.hasNext())
            {

                obj = (((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next())).value;

                ret[i++] = castElem(obj);
            }


            return ret;
        }


        public virtual int size()
        {

            return this.map.size();
        }

        public virtual DataSources put(DataSource elem)
        {

            DataSources _this = this;

            // Both the element and its name must be non-null, because the name becomes the map
            // key.
            schema.runtime.err.SchemaException.ensure(elem != null && _this.getKey(elem) != null);

            return new DataSources((this.map).put(_this.getKey(elem), elem));
        }


        private string getKey(DataSource elem)
        {

            return elem.getName();
        }


        public virtual DataSources remove(string key)
        {

            schema.runtime.err.SchemaException.ensure(key != null);

            return new DataSources(this.map.removeKey(key));
        }

        /// <exclude/>
        public override string ToString()
        {

            DataSource[] elems = this.getAll();


            StringBuilder sb = new StringBuilder();

            sb.Append("[");

            for (int i = 0; i < elems.Length; i++)
            {

                sb.Append(elems[i].ToString());

                // A separator goes after every element except the last, so two elements print as
                // [x, y].
                if (i < this.size() - 1)
                {

                    sb.Append(", ");
                }
            }

            sb.Append("]");

            return sb.ToString();
        }


        /// <exclude/>
        public override int GetHashCode()
        {

            if (this.hash == 0)
            {

                // Starts from the cached value, which is always zero inside this branch.
                int h1 = this.hash;

                java.util.Iterator it = this.map.iterator();

                while (it.hasNext())
                {

                    object value = (((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next())).value;


                    // XOR is order-independent, so collections holding the same elements hash
                    // alike whatever order the map iterates in. An empty map leaves h1 at 0, which
                    // then yields TYPE_HASH.
                    h1 ^= ((value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)));
                }

                this.hash = (h1 != 0) ? h1 : TYPE_HASH;
            }

            return this.hash;
        }

    }
}
