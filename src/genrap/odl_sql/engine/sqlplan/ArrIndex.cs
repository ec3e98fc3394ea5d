/*
 * Holds an immutable map from string keys to int indexes on top of an ObjectRecord. put and remove
 * each build a new ArrIndex around the record that the map operation returns, and the map field of
 * the original is never reassigned. Reads go straight to the map, and stored values come back as
 * objects that castElem unboxes to int. Equality compares entries by key and value. GetHashCode
 * combines all entries with XOR, so the result does not depend on iteration order, and it is
 * computed lazily and cached in a mutable field.
 */
using System;
using System.Collections;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.sqlplan
{
    public class ArrIndex : ImmObject
    {
        /// <summary>
        /// Pusta tablica indeksów
        /// </summary>
        public static readonly ArrIndex EMPTY = new ArrIndex();

        /// <summary>
        /// Stored as the cached hash when the computed value is zero, because zero in the hash
        /// field means the hash has not been computed yet.
        /// </summary>
        private const int TYPE_HASH = -1250724079;
        private readonly ObjectRecord map;
        /// <summary>
        /// Filled lazily by GetHashCode; zero means no value has been cached yet.
        /// </summary>
        private int hash;

        /// <summary>
        /// Only wraps the given record and makes no checks; other code reaches it through the
        /// parameterless constructor, put and remove.
        /// </summary>
        private ArrIndex(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ArrIndex() : this(ObjectRecord.ZERO)
        {
        }
        
        /// <summary>
        /// Porównuje klucze i wartości
        /// </summary>
        public virtual bool eq(ArrIndex obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object) this == (object) obj)
            {
                return true;
            }
            // When the sizes are equal, finding each key of this map in the other with the same
            // value is enough, so no reverse pass is made.
            if (this.map.size() != obj.map.size())
            {
                return false;
            }
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                ObjectRecord.Entry el = (ObjectRecord.Entry) it.next();
                // tryGetEntry returns null when the key is absent, which ends the comparison as
                // not equal.
                Entry other = obj.tryGetEntry(el.key);
                if (other == null)
                {
                    return false;
                }
                if (!ArrIndex.eqElem(castElem(el.value), other.value))
                {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqElem(int o1, int o2)
        {
            return o1 == o2;
        }

        public override bool Equals(object obj)
        {
            return obj is ArrIndex && eq((ArrIndex) obj);
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        /// <summary>
        /// Unboxes a stored value to int; a null value makes ret.Value throw
        /// InvalidOperationException, and a value that is not an int makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private static int castElem(object obj)
        {
            int? ret = (int?)obj;
            return ret.Value;
        }

        /// <summary>
        /// Casts the raw map value to int? without first checking hasKey, unlike tryGetEntry.
        /// </summary>
        public virtual int? tryGet(string key)
        {
            return (int?) this.map.get(key);
        }
        
        /// <summary>
        /// Szuka wpisu o podanym kluczu
        /// </summary>
        /// <returns>null jeśli nie znaleziono wpisu</returns>
        public virtual Entry tryGetEntry(string key)
        {
            // Checks hasKey before reading, so a missing key gives null instead of reaching
            // castElem.
            return !this.hasKey(key) ? null : new Entry(key, castElem(this.map.get(key)));
        }

        /// <summary>
        /// Utwórz tablicę ze wszystkimi wpisami
        /// </summary>
        public virtual Entry[] getAll()
        {
            // Entries are written in the order the map iterator yields them, so the array order
            // follows that iterator.
            Entry[] ret = new Entry[this.map.size()];
            int i = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                ObjectRecord.Entry el = (ObjectRecord.Entry) it.next();
                ret[i++] = new Entry(el.key, castElem(el.value));
            }
            return ret;
        }
        
        /// <summary>
        /// Utwórz tablicę ze wszystkimi indeksami
        /// </summary>
        public virtual int[] getAllValues()
        {
            // Same walk as getAll, but keeps only the values, in map iteration order.
            int[] ret = new int[this.map.size()];
            int i = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                Object value = ((ObjectRecord.Entry) it.next()).value;
                ret[i++] = castElem(value);
            }
            return ret;
        }

        /// <summary>
        /// Ustaw lub zmień indeks, jeśli  wpis jest już zdefiniowany to nowa jest wartość liczba jest zwracany nowy obiekt
        /// </summary>
        public virtual ArrIndex put(string key, int elem)
        {
            // A null key fails SchemaException.ensure before the map is touched; remove applies
            // the same rule.
            SchemaException.ensure(key != null);
            return new ArrIndex(this.map.put(key, elem));
        }

        /// <summary>
        /// Usuń wpis
        /// </summary>
        public virtual ArrIndex remove(string key)
        {
            SchemaException.ensure(key != null);
            return new ArrIndex(this.map.removeKey(key));
        }

        /// <summary>
        /// Zwróć ilość wpisów
        /// </summary>
        public virtual int size()
        {
            return this.map.size();
        }
        
        public override String ToString()
        {
            // For entries a=1 and b=2 this builds "[a = 1, b = 2]"; an empty index gives "[]".
            Entry[] tab = getAll();
            System.Text.StringBuilder strBuf = new System.Text.StringBuilder();
            strBuf.Append("[");
            for (int i = 0; i < tab.Length; i++)
            {
                strBuf.Append(tab[i].key + " = " + tab[i].value);
                // The separator is skipped after the last entry, since size() equals tab.Length
                // here.
                if (i < size()-1)
                    strBuf.Append(", ");
            }
            
            strBuf.Append("]");
            return strBuf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = 1;
                java.util.Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    ObjectRecord.Entry ix0 = (ObjectRecord.Entry) it.next();
                    int keyHash = ix0.key.GetHashCode();
                    Object obj = ix0.value;
                    int hashVal = (obj is String) ? (((String) obj).GetHashCode()): (obj.GetHashCode());
                    // keyHash ^ -1 flips every bit of the key hash; XOR-ing each entry into result
                    // keeps the total independent of iteration order, just as eq ignores order.
                    result = result ^ (hashVal | (keyHash ^ -1));
                }
                // If the entries cancel out to zero, TYPE_HASH is stored so the next call does not
                // compute the hash again.
                this.hash = result == 0 ? TYPE_HASH : result;
            }
            return this.hash;
        }

        /// <returns>
        /// Kopia płytka bieżącego obiektu
        /// </returns>
        public new virtual object MemberwiseClone()
        {
            // Hides object.MemberwiseClone to make it public; the copy shares the same map and the
            // same cached hash.
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Element tablicy - para klucz wartość
        /// </summary>
        public sealed class Entry
        {
            public readonly string key;
            public readonly int value;

            public Entry(string key, int value)
            {
                this.key = key;
                this.value = value;
            }
            
            /// <returns>
            /// Kopia płytka bieżącego obiektu
            /// </returns>
            public new object MemberwiseClone()
            {
                return base.MemberwiseClone();
            }
            
            /// <summary>
            /// Zwraca reprezentację tekstową obiektu.
            /// </summary>
            /// <returns>
            /// Napis zawierający nazwę klasy.
            /// </returns>
            public override String ToString()
            {
                // Shows only the type name and the default object hash in hex, not the key or the
                // value.
                return GetType().FullName + "@" + GetHashCode().ToString("x");
            }
        }
    }
}
