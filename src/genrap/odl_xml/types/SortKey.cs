namespace genrap.odl_xml.types
{
    
    using com.ms.vjsharp.cor;
    
    
    // ///
    // Struktura danych reprezentująca zbiór elementów SortKey.
    // 
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SortKey : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Shared empty list; the public constructor builds an equal but distinct instance.
        /// </summary>
        public static readonly SortKey EMPTY = new SortKey();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        // ///
        // Private constructor - do not use.
        // 
        private SortKey(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public SortKey()
            : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        public virtual bool eq(SortKey obj)
        {
            // Equality and hashing come entirely from ObjectArray: element by element, in order. A
            // null argument fails here on dereference instead of returning false.
            return arr.Equals(((object)(obj.arr)));
        }
        
        public override bool Equals(object obj)
        {
            int tempVar = (((obj is SortKey) 
                        && this.eq(((SortKey)(obj)))) ? 1 : 0);
            return (tempVar != 0);
        }
        
        // ///
        //   zwraca liczbę elementów w zbiorze
        // 
        // @return(liczba elementów w zbiorze)
        // 
        public virtual int size()
        {
            return this.arr.size();
        }
        
        // ///
        //   dodaje element typu XmlTypedValue na koniec zbioru
        // 
        // @param(elem - element dodawany do zbioru)
        // 
        // @return(zwraca poszerzony zbiór)
        // 
        public virtual SortKey add(XmlTypedValue elem)
        {
            int tempVar;
            if ((elem == null))
            {
                tempVar = 0;
            }
            else
            {
                tempVar = 1;
            }
            schema.runtime.err.SchemaException.ensure((tempVar != 0));
            return new SortKey(this.arr.add(elem));
        }
        
        // ///
        //   zamienia element na wybranej pozycji na inny
        // 
        // @param(i - pozycja elementu w zbiorze)
        // 
        // @param(elem - element przypisywany do zbioru na
        // wybranej pozycji)
        // 
        // @return(zamieniony zbiór)
        // 
        public virtual SortKey put(int i, XmlTypedValue elem)
        {
            int tempVar;
            if ((elem == null))
            {
                tempVar = 0;
            }
            else
            {
                tempVar = 1;
            }
            schema.runtime.err.SchemaException.ensure((tempVar != 0));
            // Index range checking is left to ObjectArray.put, and likewise for insert, remove and
            // move below.
            return new SortKey(this.arr.put(i, elem));
        }
        
        // ///
        //   wstawia na wybraną pozycję w zbiorze element
        // 
        // @param(pos - pozycja, na którą ma być wstawiony
        // element)
        // 
        // @param(elem - element do wstawienia do zbioru)
        // 
        // @return(zmodyfikowany zbiór)
        // 
        public virtual SortKey insert(int pos, XmlTypedValue elem)
        {
            int tempVar;
            if ((elem == null))
            {
                tempVar = 0;
            }
            else
            {
                tempVar = 1;
            }
            schema.runtime.err.SchemaException.ensure((tempVar != 0));
            return new SortKey(this.arr.insert(pos, elem));
        }
        
        // ///
        //   usuwa element na podanej pozycji
        // 
        // @param(index - pozycja, z której należy usunąć
        // element)
        // 
        // @return(zmodyfikowany zbiór)
        // 
        public virtual SortKey remove(int index)
        {
            return new SortKey(this.arr.remove(index));
        }
        
        // ///
        //   zamienia pozycje dwóch elementów ze zbioru
        // 
        // @param(oldpos - pozycja pierwszego z zamienianych
        // elementów)
        // 
        // @param(newpos - pozycja drugiego z zamienianych
        // elementów)
        // 
        // @return(zamieniony zbiór)
        // 
        public virtual SortKey move(int oldpos, int newpos)
        {
            return new SortKey(this.arr.move(oldpos, newpos));
        }
        
        // ///
        //   dodaje na koniec podany zbiór
        // 
        // @param(obj - wstawiany zbiór)
        // 
        // @return(połączony zbiór)
        // 
        public virtual SortKey concat(SortKey obj)
        {
            // Appends one element at a time, so n elements create n intermediate instances.
            // Neither input is changed.
            SortKey result = this;
            for (int i = 0; (i < obj.size()); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        // ///
        //   zwraca element o wybranej pozycji w zbiorze
        // 
        // @param(ix - pozycja, z której należy pobrać element
        // ze zbioru)
        // 
        // @return(element na podanej pozycji)
        // 
        public virtual XmlTypedValue get(int ix)
        {
            return ((XmlTypedValue)(this.arr.get(ix)));
        }
        
        // ///
        //   zwraca indeks elementu w zbiorze
        // 
        // @param(elem - element dla którego należy określić
        // indeks)
        // 
        // @return(indeks lub -1)
        // 
        public virtual int find(XmlTypedValue elem)
        {
            // Returns -1 when the element is absent; matching follows ObjectArray.find.
            return this.arr.find(elem);
        }
        
        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; (i < this.size()); i++)
            {
                result.append(((object)(this.get(i))));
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
            return this.arr.GetHashCode();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
