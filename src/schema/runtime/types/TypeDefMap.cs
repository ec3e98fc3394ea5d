using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace schema.runtime.types
{
    /// <summary><p>Mapa definicji typów.</p>
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TypeDefMap : ImmObject
    {
        /// <summary>
        /// The shared empty map returned by create. Every map grows from it through put.
        /// </summary>
        public static readonly TypeDefMap EMPTY = new TypeDefMap();
        private const int TYPE_HASH = 127070993;
        /// <summary>
        /// Keyed by TypeDef name. It holds the TypeDef objects themselves as values.
        /// </summary>
        private readonly ObjectRecord map;
        private int hash = 0;
        /// <summary>
        /// Each put and remove wraps the record that ObjectRecord returns in a new map, so this map
        /// is never changed.
        /// </summary>
        private TypeDefMap(ObjectRecord map) : base()
        {
            this.map = map;
        }
        private TypeDefMap() : this(ObjectRecord.ZERO)
        {
        }
        /// <summary>Zwraca pustą mapę.</summary>
        /// <returns>A TypeDefMap.</returns>
        [JavaFlags(25)]
        public static TypeDefMap create()
        {
            return EMPTY;
        }
        /// <summary><p>Porównuje dwie wartości {@code obj} i {@code this} przez wartość.</p>
        /// </summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe.</returns>
        public virtual bool eq(TypeDefMap obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // If the sizes match and every entry of this map is found equal in obj, the two maps
            // hold the same keys.
            if (map.size() != obj.map.size())
            {
                return false;
            }
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry next = (ObjectRecord.Entry) iter.next();
                TypeDef k1 = castElem(next.value);
                // Looks up the other map by this entry's name. A missing key means the maps are
                // not equal.
                TypeDef k2 = obj.tryGet(getKey(k1));
                if (k2 == null)
                {
                    return false;
                }
                if (!eqElem(k1, k2))
                {
                    return false;
                }
            }
            return true;
        }
        private static bool eqElem(TypeDef o1, TypeDef o2)
        {
            return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
        }
        /// <summary><p>Porównuje dwie wartości {@code obj} i {@code this} przez wartość pól.</p>
        /// </summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe.</returns>
        public override bool Equals(object obj)
        {
            return obj is TypeDefMap && eq((TypeDefMap) obj);
        }
        /// <summary><p>Testuje istnienie pola.</p>
        /// </summary>
        /// <param name='key'>Klucz.</param>
        /// <returns>Wartość {@code true} jeżeli pole istnieje.</returns>
        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }
        private static TypeDef castElem(object obj)
        {
            return (TypeDef) obj;
        }
        /// <summary><p>Zwraca {@code null} jeżeli nie ma pola w bieżącej wersji.</p>
        /// </summary>
        /// <param name='key'>Klucz.</param>
        /// <returns>A TypeDef.</returns>
        public virtual TypeDef tryGet(string key)
        {
            // Returns null when the key is absent.
            return (TypeDef) map.get(key);
        }
        /// <summary><p>Zwraca tablicę elementów.</p>
        /// </summary>
        /// <returns>A TypeDef[].</returns>
        public virtual TypeDef[] getAll()
        {
            int size = map.size();
            // map.size() must never be negative. The check turns a negative size into the Java
            // array-size exception.
            if (!(size >= 0))
            {
                throw new java.lang.NegativeArraySizeException();
            }
            // Elements come out in the record's iteration order, not in the order they were put.
            TypeDef[] result = new TypeDef[size];
            int i = 0;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry item = (ObjectRecord.Entry) iter.next();
                result[i++] = castElem(item.value);
            }
            return result;
        }
        /// <summary><p>Zwraca liczbę elementów.</p>
        /// </summary>
        /// <returns>A System.Int32.</returns>
        public virtual int size()
        {
            return map.size();
        }
        /// <summary><p>Tworzy odmianę {@code TypeDefMap} zawierającą dodany element.</p>
        /// </summary>
        /// <returns>A TypeDefMap.</returns>
        public virtual TypeDefMap put(TypeDef elem)
        {
            {
                // require elem != null && elem.getKey() != null;
                SchemaException.ensure((elem != null && getKey(elem) != null));
            }
            // Putting a name that is already present is expected to replace the entry under that
            // name. That depends on ObjectRecord.put.
            return new TypeDefMap(map.put(getKey(elem), elem));
        }
        private string getKey(TypeDef elem)
        {
            // The map key is always the definition name, so put cannot store two definitions with
            // the same name.
            return elem.getName();
        }
        /// <summary><p>Tworzy odmianę {@code TypeDefMap} nie zawierającą elementu.</p>
        /// </summary>
        /// <returns>A TypeDefMap.</returns>
        public virtual TypeDefMap remove(string key)
        {
            {
                // require key != null;
                SchemaException.ensure((key != null));
            }
            // Removing an absent key is left to ObjectRecord.removeKey.
            return new TypeDefMap(map.removeKey(key));
        }
        /// <summary><p>Zamienia wartość na tekst zawierający zapis dostępny dla człowieka.</p>
        /// </summary>
        /// <returns>Tekst zawierający informacje o wartości dostępne dla człowieka.</returns>
        public override string ToString()
        {
            TypeDef[] items = getAll();
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            {
                int i = 0;
                for (; i < items.Length; i++)
                {
                    result.append(items[i]);
                    // Compares against size(), which equals items.Length, so there is no comma
                    // after the last element.
                    if (i < size() - 1)
                    {
                        result.append(", ");
                    }
                }
            }
            result.append("]");
            return result.ToString();
        }
        public override int GetHashCode()
        {
            int cachedHash;
            if (hash == 0)
            {
                {
                    // Starts from 0, since hash is 0 in this branch, not from TYPE_HASH. The XOR
                    // over entries does not depend on iteration order, so equal maps hash the
                    // same.
                    cachedHash = hash;
                    java.util.Iterator iter = map.iterator();
                    while (iter.hasNext())
                    {
                        ObjectRecord.Entry item = (ObjectRecord.Entry) iter.next();
                        // Only values are hashed. Each key is the value's name and is already
                        // covered by TypeDef's hash.
                        cachedHash = cachedHash ^
                            (!(item.value is string) ? item.value.GetHashCode() : StringImpl.hashCode((string)
                                                                                                      item.value));
                    }
                }
                // Zero is kept free as the "not computed" marker. For example, an empty map hashes
                // to TYPE_HASH.
                hash = cachedHash != 0 ? cachedHash : TYPE_HASH;
            }
            return hash;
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
