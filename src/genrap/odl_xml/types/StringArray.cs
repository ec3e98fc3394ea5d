namespace genrap.odl_xml.types
{
    
    using com.ms.vjsharp.cor;
    
    
    // ///
    // Struktura danych reprezentująca tablicę String.
    // 
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StringArray : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Shared empty list; equal to any other empty StringArray because equality compares
        /// contents.
        /// </summary>
        public static readonly StringArray EMPTY = new StringArray();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        // ///
        // Private constructor - do not use.
        // 
        private StringArray(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public StringArray()
            : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        public virtual bool eq(StringArray obj)
        {
            // Compares the backing arrays by value and in order; a null argument throws instead of
            // returning false.
            return arr.Equals(((object)(obj.arr)));
        }
        
        public override bool Equals(object obj)
        {
            int tempVar = (((obj is StringArray) 
                        && this.eq(((StringArray)(obj)))) ? 1 : 0);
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
        //   dodaje element typu String na koniec zbioru
        // 
        // @param(elem - element dodawany do zbioru)
        // 
        // @return(zwraca poszerzony zbiór)
        // 
        public virtual StringArray add(string elem)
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
            return new StringArray(this.arr.add(elem));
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
        public virtual StringArray put(int i, string elem)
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
            // Replaces the element at i; the index range is checked by ObjectArray.
            return new StringArray(this.arr.put(i, elem));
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
        public virtual StringArray insert(int pos, string elem)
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
            // Inserting at pos moves later elements up by one; for example, inserting "x" at 1
            // into [a, b] gives [a, x, b].
            return new StringArray(this.arr.insert(pos, elem));
        }
        
        // ///
        //   usuwa element na podanej pozycji
        // 
        // @param(index - pozycja, z której należy usunąć
        // element)
        // 
        // @return(zmodyfikowany zbiór)
        // 
        public virtual StringArray remove(int index)
        {
            return new StringArray(this.arr.remove(index));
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
        public virtual StringArray move(int oldpos, int newpos)
        {
            return new StringArray(this.arr.move(oldpos, newpos));
        }
        
        // ///
        //   dodaje na koniec podany zbiór
        // 
        // @param(obj - wstawiany zbiór)
        // 
        // @return(połączony zbiór)
        // 
        public virtual StringArray concat(StringArray obj)
        {
            // Adds each element through add, so each one is checked again for null. Concatenating
            // with an empty array returns this same instance.
            StringArray result = this;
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
        public virtual string get(int ix)
        {
            return ((string)(this.arr.get(ix)));
        }
        
        // ///
        //   zwraca indeks elementu w zbiorze
        // 
        // @param(elem - element dla którego należy określić
        // indeks)
        // 
        // @return(indeks lub -1)
        // 
        public virtual int find(string elem)
        {
            // -1 means the string is absent.
            return this.arr.find(elem);
        }
        
        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; (i < this.size()); i++)
            {
                result.append(this.get(i));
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
