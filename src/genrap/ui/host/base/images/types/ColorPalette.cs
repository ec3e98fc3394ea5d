/*
 * Maps colour keys to Color elements on top of an ObjectRecord, keyed by each Color's getKey(). It
 * starts from the shared EMPTY instance, which create also returns. It grows or shrinks only
 * through put and remove, each of which wraps the record those calls return in a new palette.
 * Equality is by matching keys and Color.eq, and the hash is an XOR of element hashes kept after
 * first use.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.@base.images.types
{
    public class ColorPalette : ImmObject
    {
        public static readonly ColorPalette EMPTY = new ColorPalette();
        private ObjectRecord map;
        private int hash;
        private ColorPalette(ObjectRecord map) : base()
        {
            this.hash = 0;
            this.map = map;
        }

        private ColorPalette() : this(ObjectRecord.ZERO)
        {

        }

        public static ColorPalette create()
        {
            return EMPTY;
        }

        /// <summary>
        /// After a size check, each element of this palette is looked up in obj by its key. A
        /// missing key or an element that differs by eq ends the comparison with false.
        /// </summary>
        public virtual bool eq(ColorPalette obj)
        {
            ColorPalette self = this;
            if (ReferenceEquals(obj, null))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (map.size() != obj.map.size())
                return false;
            java.util.Iterator i = map.iterator();
            while (i.hasNext())
            {
                object p1 = ((ObjectRecord.Entry)i.next()).value;
                Color e1 = castElem(p1);
                Color e2 = obj.tryGet(self.getKey(e1));
                if (e2 == null)
                    return false;
                if (!eqElem(e1, e2))
                    return false;
            }
            return true;
        }

        private static bool eqElem(Color o1, Color o2)
        {
            return ReferenceEquals(o1, null) ? ReferenceEquals(o2, null) : (!ReferenceEquals(o2, null) && o1.eq(o2));
        }

        public override bool Equals(object obj)
        {
            return obj is ColorPalette && eq((ColorPalette)obj);
        }

        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static Color castElem(object obj)
        {
            return (Color)obj;
        }

        /// <summary>
        /// Casts whatever the record yields for key to Color. The null check in eq treats a null
        /// result as an absent key.
        /// </summary>
        public virtual Color tryGet(string key)
        {
            return (Color)map.get(key);
        }

        /// <summary>
        /// The array length is size(), and elements appear in the record's iteration order.
        /// </summary>
        public virtual Color[] getAll()
        {
            if (size() < 0)
                throw new java.lang.NegativeArraySizeException();
            Color[] ret = new Color[size()];
            int ix = 0;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                object o = ((ObjectRecord.Entry)iter.next()).value;
                Color v = castElem(o);
                ret[ix++] = v;
            }
            return ret;
        }

        public virtual int size()
        {
            return map.size();
        }

        public virtual ColorPalette put(Color elem)
        {
            ColorPalette self = this;
            // Rejects a null Color and one with a null key. The key is the Color's own key field.
            SchemaException.ensure((!ReferenceEquals(elem, null)) && self.getKey(elem) != null);
            return new ColorPalette(map.put(self.getKey(elem), elem));
        }

        private string getKey(Color elem)
        {
            return elem.getKey();
        }

        public virtual ColorPalette remove(string key)
        {
            // A null key fails ensure, and the removal itself is left to the record's removeKey.
            SchemaException.ensure(!ReferenceEquals(key, null));
            return new ColorPalette(map.removeKey(key));
        }

        public override string ToString()
        {
            // Prints [c1, c2] using Color.ToString, for example [{key=a, value=1, index=0}].
            Color[] a = getAll();
            java.lang.StringBuffer ret = new java.lang.StringBuffer();
            ret.append("[");
            for (int i = 0; i < a.Length; i++)
            {
                ret.append(a[i]);
                if (i < size() - 1)
                    ret.append(", ");
            }
            ret.append("]");
            return ret.ToString();
        }

        private const int TYPE_HASH = 1630522808;
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Starting from 0, the XOR of element hashes gives the same result whatever the
                // iteration order. An empty palette, or a total of 0, stores TYPE_HASH instead.
                int h = hash;
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext())
                {
                    object obj = ((ObjectRecord.Entry)iter.next()).value;
                    h = h ^ ((obj is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj));
                }
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
