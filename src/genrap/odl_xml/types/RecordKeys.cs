/*
 * Keeps a keyed set of XmlRecordKeys elements in an ObjectRecord, each stored under the string its
 * own getKey returns. Every put or remove wraps the map's result in a new RecordKeys. Existing
 * instances, including the shared EMPTY one that create hands out, therefore stay as they were.
 * Lookups go through hasKey and tryGet, and getAll copies elements out in iterator order. Equality
 * and hashing walk the entries so that their result does not depend on that order, and the hash is
 * cached lazily in a field that starts at zero.
 */
namespace genrap.odl_xml.types
{
    
    using com.ms.vjsharp.cor;
    
    
    // ///
    // Struktura danych reprezentująca zbiór elementów
    // RecordKeys, wszystkie elementy tej struktury powinny mieć
    // <i>różne</i> klucze.
    // 
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RecordKeys : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Shared empty set backed by ObjectRecord.ZERO; create returns this same instance every
        /// time, and no method of this class changes it.
        /// </summary>
        public static readonly RecordKeys EMPTY = new RecordKeys();
        
        /// <summary>
        /// Stored as the hash when the XOR of element hashes is zero, which includes the empty set.
        /// </summary>
        private const int TYPE_HASH = 1273437873;
        
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        // ///
        // If nonzero, cached hash code (value may legitimately be zero).
        // 
        private int hash;
        
        // ///
        // Private constructor - do not use.
        // 
        private RecordKeys(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }
        
        // ///
        // Private constructor - do not use.
        // 
        private RecordKeys()
            : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }
        
        // ///
        // Tworzy obiekt zbioru rekordów.
        // 
        [JavaFlags(25)]
        public static RecordKeys create()
        {
            return EMPTY;
        }
        
        /// <summary>
        /// Sizes are compared first; then each element of this set is looked up in obj by its key
        /// and must be present there and equal under eqElem. Example: {a:x, b:y} against {a:x, c:z}
        /// passes the size check with 2 each, but key b is absent from obj, so the result is false.
        /// </summary>
        public virtual bool eq(RecordKeys obj)
        {
            RecordKeys keys = this;
            if ((obj == null))
            {
                return false;
            }
            if ((((object)(keys)) == ((object)(obj))))
            {
                return true;
            }
            if ((keys.map.size() != obj.map.size()))
            {
                return false;
            }
            java.util.Iterator it = keys.map.iterator();
            while (it.hasNext())
            {
                object obj1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                XmlRecordKeys elem1 = RecordKeys.castElem(obj1);
                XmlRecordKeys elem2 = obj.tryGet(keys.getKey(elem1));
                if ((elem2 == null))
                {
                    return false;
                }
                if ((RecordKeys.eqElem(elem1, elem2) 
                            == false))
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Both null count as equal and one null as unequal; otherwise XmlRecordKeys.eq decides.
        /// </summary>
        private static bool eqElem(XmlRecordKeys o1, XmlRecordKeys o2)
        {
            int tempVar;
            if ((o1 == null))
            {
                if ((o2 != null))
                {
                    tempVar = 0;
                }
                else
                {
                    tempVar = 1;
                }
            }
            else if (((o2 != null) 
                        && o1.eq(o2)))
            {
                tempVar = 1;
            }
            else
            {
                tempVar = 0;
            }
            return (tempVar != 0);
        }
        
        public override bool Equals(object obj)
        {
            int tempVar = (((obj is RecordKeys) 
                        && this.eq(((RecordKeys)(obj)))) ? 1 : 0);
            return (tempVar != 0);
        }
        
        // ///
        // Sprawdza, czy element zbioru o podanym identyfikatorze
        // istnieje.
        // 
        // @param(key - identyfikator rekordu)
        // 
        // @return(istnieje)
        // 
        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }
        
        private static XmlRecordKeys castElem(object obj)
        {
            return ((XmlRecordKeys)(obj));
        }
        
        // ///
        //   zwraca element zbioru o danym identyfikatorze
        // lub null
        // 
        // @param(key - identyfikator rekordu)
        // 
        // @return(element zbioru o danym identyfikatorze)
        // 
        public virtual XmlRecordKeys tryGet(string key)
        {
            return ((XmlRecordKeys)(this.map.get(key)));
        }
        
        // ///
        //   zwraca wszystkie elementy zbioru w postaci tablicy
        // 
        // @return(tablica wszystkich elementów)
        // 
        public virtual XmlRecordKeys[] getAll()
        {
            // A negative size is turned into the Java NegativeArraySizeException before the array
            // is allocated.
            int size = this.map.size();
            if ((size < 0))
            {
                throw new java.lang.NegativeArraySizeException();
            }
            // Slots are filled in iterator order, which is also the order ToString prints.
            XmlRecordKeys[] result = new XmlRecordKeys[size];
            int i = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                result[i++] = RecordKeys.castElem(v);
            }
            return result;
        }
        
        // ///
        // Zwraca liczbę elementów w zbiorze.
        // 
        // @return(liczba elementów)
        // 
        public virtual int size()
        {
            return this.map.size();
        }
        
        // ///
        // wstawia element XmlRecordKeys do zbioru o identyfikatorze
        // getKey()
        // 
        // @param(elem - element do zbioru)
        // 
        // @return(powstały zbiór)
        // 
        // @see(XmlRecordKeys)
        public virtual RecordKeys put(XmlRecordKeys elem)
        {
            RecordKeys keys = this;
            int tempVar;
            // elem is tested for null before getKey is called on it, so the short-circuit order
            // matters; both a null element and a null key fail the ensure check.
            if ((((elem == null) 
                        || (keys.getKey(elem) == null))
                        == false))
            {
                tempVar = 1;
            }
            else
            {
                tempVar = 0;
            }
            schema.runtime.err.SchemaException.ensure((tempVar != 0));
            // The key is read again from the element, so the stored key always equals
            // elem.getKey(); the result is a new RecordKeys and this one is unchanged.
            return new RecordKeys(keys.map.put(keys.getKey(elem), elem));
        }
        
        private string getKey(XmlRecordKeys elem)
        {
            return elem.getKey();
        }
        
        // ///
        // usuwa element z zbioru
        // 
        // @param(key - identyfikator elementu)
        // 
        // @return(powstały zbiór)
        // 
        public virtual RecordKeys remove(string key)
        {
            int tempVar;
            if ((key == null))
            {
                tempVar = 0;
            }
            else
            {
                tempVar = 1;
            }
            // A null key fails the ensure check; the removal result from the map is wrapped in a
            // new RecordKeys.
            schema.runtime.err.SchemaException.ensure((tempVar != 0));
            return new RecordKeys(this.map.removeKey(key));
        }
        
        public override string ToString()
        {
            XmlRecordKeys[] arr = this.getAll();
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; (i < arr.Length); i++)
            {
                result.append(arr[i]);
                // No separator follows the last element: two elements give [a, b], and an empty
                // set gives [].
                if ((i < (this.size() - 1)))
                {
                    result.append(", ");
                }
            }
            result.append("]");
            return result.ToString();
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // this.hash is zero inside this branch, so the fold starts from zero.
                int v12 = this.hash;
                java.util.Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                    int previous = v12;
                    object part = v;
                    // XOR makes the hash independent of iteration order; strings use
                    // StringImpl.hashCode and other values ObjectImpl.hashCode. Example: element
                    // hashes 5 and 3 give 6 in either order, while two elements that each hash to
                    // 7 cancel to 0, so TYPE_HASH is stored.
                    v12 = (previous ^ ((v is string) ? 
                                com.ms.vjsharp.lang.StringImpl.hashCode(((string)(part))) : 
                                com.ms.vjsharp.lang.ObjectImpl.hashCode(part)));
                }
                this.hash = ((v12 != 0) ? v12 : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // Runs the runtime clone hook, then returns the shallow copy from
            // base.MemberwiseClone, which shares the same map and cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
