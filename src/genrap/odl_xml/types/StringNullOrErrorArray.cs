namespace genrap.odl_xml.types
{
    
    using com.ms.vjsharp.cor;
    
    
    // ///
    // Struktura danych reprezentująca tablicę StringNullOrError.
    // 
    // @see(genrap.odl_common.types.StringNullOrError)
    // 
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StringNullOrErrorArray : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Shared empty instance for this array type.
        /// </summary>
        public static readonly StringNullOrErrorArray EMPTY = new StringNullOrErrorArray();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        // ///
        // Private constructor - do not use.
        // 
        private StringNullOrErrorArray(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public StringNullOrErrorArray()
            : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        public virtual bool eq(StringNullOrErrorArray obj)
        {
            // Order-sensitive content equality delegated to ObjectArray; a null argument throws.
            return arr.Equals(((object)(obj.arr)));
        }
        
        public override bool Equals(object obj)
        {
            int tempVar = (((obj is StringNullOrErrorArray) 
                        && this.eq(((StringNullOrErrorArray)(obj)))) ? 1 : 0);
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
        //   dodaje element typu StringNullOrError na koniec zbioru
        // 
        // @param(elem - element dodawany do zbioru)
        // 
        // @return(zwraca poszerzony zbiór)
        // 
        // @see(genrap.odl_common.types.StringNullOrError)
        // 
        public virtual StringNullOrErrorArray add(genrap.odl_common.types.StringNullOrError elem)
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
            return new StringNullOrErrorArray(this.arr.add(elem));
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
        // @see(genrap.odl_common.types.StringNullOrError)
        // 
        public virtual StringNullOrErrorArray put(int i, genrap.odl_common.types.StringNullOrError elem)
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
            // Replaces the element at position i; the bounds are checked by ObjectArray.
            return new StringNullOrErrorArray(this.arr.put(i, elem));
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
        // @see(genrap.odl_common.types.StringNullOrError)
        // 
        public virtual StringNullOrErrorArray insert(int pos, genrap.odl_common.types.StringNullOrError elem)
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
            // Elements at pos and after move one place toward the end.
            return new StringNullOrErrorArray(this.arr.insert(pos, elem));
        }
        
        // ///
        //   usuwa element na podanej pozycji
        // 
        // @param(index - pozycja, z której należy usunąć
        // element)
        // 
        // @return(zmodyfikowany zbiór)
        // 
        public virtual StringNullOrErrorArray remove(int index)
        {
            return new StringNullOrErrorArray(this.arr.remove(index));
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
        public virtual StringNullOrErrorArray move(int oldpos, int newpos)
        {
            return new StringNullOrErrorArray(this.arr.move(oldpos, newpos));
        }
        
        // ///
        //   dodaje na koniec podany zbiór
        // 
        // @param(obj - wstawiany zbiór)
        // 
        // @return(połączony zbiór)
        // 
        public virtual StringNullOrErrorArray concat(StringNullOrErrorArray obj)
        {
            // Builds the result through add, one copy per element; both inputs stay unchanged.
            StringNullOrErrorArray result = this;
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
        public virtual genrap.odl_common.types.StringNullOrError get(int ix)
        {
            return ((genrap.odl_common.types.StringNullOrError)(this.arr.get(ix)));
        }
        
        // ///
        //   zwraca indeks elementu w zbiorze
        // 
        // @param(elem - element dla którego należy określić
        // indeks)
        // 
        // @return(indeks lub -1)
        // 
        public virtual int find(genrap.odl_common.types.StringNullOrError elem)
        {
            // -1 when absent; equality follows ObjectArray.find.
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
            // Consistent with eq because both delegate to the same ObjectArray.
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
