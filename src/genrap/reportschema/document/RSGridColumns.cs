using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using System.Text;

namespace genrap.reportschema.document
{
    /// <summary>
    /// Immutable ordered list of RSGridColumn. Every change returns a new list over the result of
    /// the matching ObjectArray operation.
    /// </summary>
    public class RSGridColumns : ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly RSGridColumns EMPTY = new RSGridColumns();

        private readonly ObjectArray arr;

        private RSGridColumns(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Utworzenie obiektu typu RSGridColumns.
        /// </summary>
        /// <returns> Obiekt typu RSGridColumns </returns>
        public RSGridColumns() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Delegates to the array's Equals, so order and element equality both count. obj must not
        /// be null, because obj.arr is read directly.
        /// </summary>
        public virtual bool eq(RSGridColumns obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is RSGridColumns && eq((RSGridColumns)obj);
        }

        /**
         * 
         * Zwraca liczbę elementów.  
         *   
         */
        public virtual int size()
        {
            return arr.size();
        }

        /**
         * 
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.             
         * 
         * @param elem .
         * @return Zwraca nową instacje obiektu z nowym elementem.
         *   
         */
        public virtual RSGridColumns add(RSGridColumn elem)
        {
            // Null elements are rejected, so get never returns null for an index within range.
            SchemaException.ensure(elem != null);
            return new RSGridColumns(arr.add(elem));
        }

        /**
         * 
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.             
         * 
         * @param i .
         * @param elem .
         * @return Zwraca nową instacje obiektu z nowym elementem.
         *   
         */
        public virtual RSGridColumns put(int i, RSGridColumn elem)
        {
            SchemaException.ensure(elem != null);
            return new RSGridColumns(arr.put(i, elem));
        }

        /**
         * 
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.             
         * 
         * @param pos .
         * @param elem .
         * @return Zwraca nową instacje obiektu z nowym elementem.
         *   
         */
        public virtual RSGridColumns insert(int pos, RSGridColumn elem)
        {
            SchemaException.ensure(elem != null);
            return new RSGridColumns(arr.insert(pos, elem));
        }

        /**
         * 
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.             
         * 
         * @param index .
         * @return Zwraca nową instacje obiektu z nowym elementem.
         *   
         */
        public virtual RSGridColumns remove(int index)
        {
            return new RSGridColumns(arr.remove(index));
        }

        /**
         * 
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.             
         * 
         * @param oldpos .
         * @param newpos .
         * @return Zwraca nową instacje obiektu z nowym elementem.
         *   
         */
        public virtual RSGridColumns move(int oldpos, int newpos)
        {
            return new RSGridColumns(arr.move(oldpos, newpos));
        }

        /**
         * 
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.             
         * 
         * @param obj .
         * @return Zwraca nową instacje obiektu z nowym elementem.
         *   
         */
        public virtual RSGridColumns concat(RSGridColumns obj)
        {
            // Appends the elements of obj one at a time. With 3 columns here and 2 in obj, that
            // builds two intermediate lists and ends with 5 columns. The loop reads obj.size() on
            // every pass, so obj must not be null.
            RSGridColumns out1 = this;
            for (int i = 0; i < obj.size(); i++)
            {
                out1 = out1.add(obj.get(i));
            }
            return out1;
        }

        /**
         * 
         * Zwraca element pod wskazanym indeksem.  
         * 
         * @param ix .
         * @return Zwraca wskazany element
         *   
         */
        public virtual RSGridColumn get(int ix)
        {
            // The cast succeeds because add, put and insert accept only RSGridColumn.
            return (RSGridColumn)arr.get(ix);
        }

        /**
         * 
         * Zwraca indeks pierwszego wystąpienia podanego elementu
         * lub -1 dla braku elementu.  
         * 
         * @param elem .
         * @return Zwraca referencje do obiektu
         *   
         */
        public virtual int find(RSGridColumn elem)
        {
            // Returns -1 when the element is absent.
            return arr.find(elem);
        }

        public override string ToString()
        {
            StringBuilder sb1 = new StringBuilder();
            sb1.Append("[");
            for (int i = 0; i < size(); i++)
            {
                sb1.Append(get(i));
                if (i < size() - 1)
                {
                    sb1.Append(", ");
                }
            }
            sb1.Append("]");
            return sb1.ToString();
        }

        /// <summary>
        /// Matches eq, since both delegate to the same array. Unlike the other classes, there is no
        /// cache here.
        /// </summary>
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
