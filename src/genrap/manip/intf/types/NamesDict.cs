/*
 * Keeps NameDictEntry values in an ObjectRecord keyed by each entry's own getKey(), and offers
 * lookup, listing and size over that record. put and remove never assign this instance's fields;
 * they wrap the record returned by the ObjectRecord call in a new NamesDict. The shared EMPTY
 * instance, built on ObjectRecord.ZERO and returned by create(), is the starting point. Equality
 * walks one record and looks each entry up by key in the other, and the hash combines the entry
 * values and is cached in a field.
 */
namespace genrap.manip.intf.types
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NamesDict : ImmObject
    {
        /// <summary>
        /// Shared empty dictionary; create() returns this same instance each time, so dictionaries
        /// are grown from it with put.
        /// </summary>
        public static readonly genrap.manip.intf.types.NamesDict EMPTY = new genrap.manip.intf.types.NamesDict();

        private const int TYPE_HASH = -1040084226;

        /// <summary>
        /// Backing record from entry key to NameDictEntry; readonly, so each change yields a new
        /// NamesDict.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord @map;

        /// <summary>
        /// Cached hash where 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int @hash;

        private NamesDict(schema.runtime.@internal.datatypes.ObjectRecord @map)
        {
            @hash = 0;
            this.@map = map;
        }

        private NamesDict()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        [JavaFlags(25)]
        public static genrap.manip.intf.types.NamesDict create()
        {
            return EMPTY;
        }

        public virtual bool eq(genrap.manip.intf.types.NamesDict @obj)
        {
            genrap.manip.intf.types.NamesDict @this = this;
            if (@obj == null)
            {
                return false;
            }

            if (((object)@this) == ((object)@obj))
            {
                return true;
            }

            // Equal sizes plus every entry here being found under its key in obj and equal means
            // both hold the same entries, so no second pass over obj is needed.
            if (@map.size() != @obj.@map.size())
            {
                return false;
            }

            java.util.Iterator iter = @map.iterator();
            while (iter.hasNext())
            {
                object o1 = ((ObjectRecord.Entry)((object)iter.next())).value;
                genrap.manip.intf.types.NameDictEntry o1v = castElem(o1);
                // The key is taken from the entry itself, and a key missing from obj ends the
                // comparison as unequal.
                genrap.manip.intf.types.NameDictEntry o2v = @obj.tryGet(@this.getKey(o1v));
                if (o2v == null)
                {
                    return false;
                }

                if (!eqElem(o1v, o2v))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool eqElem(genrap.manip.intf.types.NameDictEntry @o1, genrap.manip.intf.types.NameDictEntry @o2)
        {
            // Two nulls are equal and a single null is not; otherwise NameDictEntry.eq decides.
            return ((@o1) == null ? (@o2) == (null) : (@o2) != (null) && @o1.eq(@o2));
        }

        public override bool Equals(object @obj)
        {
            return (@obj is genrap.manip.intf.types.NamesDict) && eq((genrap.manip.intf.types.NamesDict)@obj);
        }

        public virtual bool hasKey(string @key)
        {
            return @map.hasField(@key);
        }

        private static genrap.manip.intf.types.NameDictEntry castElem(object obj)
        {
            return (genrap.manip.intf.types.NameDictEntry)obj;
        }

        public virtual genrap.manip.intf.types.NameDictEntry tryGet(string @key)
        {
            return (genrap.manip.intf.types.NameDictEntry)((object)@map.get(@key));
        }

        public virtual genrap.manip.intf.types.NameDictEntry[] getAll()
        {
            int i;
            // The array length is fixed from size() and the array is filled in the record's
            // iteration order.
            genrap.manip.intf.types.NameDictEntry[] @result = new genrap.manip.intf.types.NameDictEntry[@map.size()];
            i = 0;
            java.util.Iterator iter = @map.iterator();
            while (iter.hasNext())
            {
                object @value = ((ObjectRecord.Entry)((object)iter.next())).value;
                @result[i++] = castElem(@value);
            }

            return @result;
        }

        public virtual int size()
        {
            return @map.size();
        }

        public virtual genrap.manip.intf.types.NamesDict put(genrap.manip.intf.types.NameDictEntry elem)
        {
            genrap.manip.intf.types.NamesDict @this = this;
            // A null entry or one whose getKey() is null is rejected with a SchemaException; what
            // happens to an existing entry under the same key is left to map.put.
            SchemaException.ensure(((elem != null) && ((@this.getKey(elem)) != (null))));
            return new NamesDict(@map.put(@this.getKey(elem), (object)elem));
        }

        private string getKey(genrap.manip.intf.types.NameDictEntry elem)
        {
            return elem.getKey();
        }

        public virtual genrap.manip.intf.types.NamesDict remove(string @key)
        {
            // A null key is rejected before the record is touched.
            SchemaException.ensure(((@key != null)));
            return new NamesDict(@map.removeKey(@key));
        }

        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            genrap.manip.intf.types.NameDictEntry[] @entries = getAll();
            sb.append("[");
            for (int i = 0; i < @entries.Length; i++)
            {
                sb.append((object)(@entries[i]));
                // The separator follows every entry but the last: entries a, b, c print as [a, b,
                // c], and an empty dictionary prints [].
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
            if (((@hash) == 0))
            {
                int @h = @hash;
                // XOR of the value hashes does not depend on iteration order, so two equal
                // dictionaries hash alike whatever order their records yield.
                for (java.util.Iterator it = @map.iterator(); it.hasNext(); )
                {
                    object o = ((ObjectRecord.Entry)((object)it.next())).value;
                    // String values are hashed with StringImpl.hashCode and all others with
                    // ObjectImpl.hashCode.
                    @h ^= (int)(!(o is string) ? ObjectImpl.hashCode(o) : StringImpl.hashCode((string)o));
                }

                // A zero result is replaced by TYPE_HASH so that the cache holds; the empty
                // dictionary, for example, XORs nothing, gets 0 and hashes to TYPE_HASH.
                @hash = @h == 0 ? TYPE_HASH : @h;
            }

            return @hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
