/*
 * Keeps an immutable ordered list of non-null string identifiers over an ObjectArray. add, put,
 * insert, remove and move each call the matching ObjectArray operation and wrap the returned array
 * in a new IdentArr. Equality and hashing are delegated to the wrapped ObjectArray, and get casts
 * each stored element back to string.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.sqlplan
{
    public class IdentArr : ImmObject
    {
        /// <summary>
        /// Pusta tablica identyfikatorów
        /// </summary>
        public static readonly IdentArr EMPTY = new IdentArr();

        private readonly ObjectArray arr;

        private IdentArr(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        public IdentArr() : this(ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Compares only the wrapped arrays through ObjectArray.Equals; the argument is
        /// dereferenced, so it must not be null.
        /// </summary>
        public virtual bool eq(IdentArr obj)
        {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj)
        {
            return obj is IdentArr && eq((IdentArr) obj);
        }

        /// <summary>
        /// Zwróć ilość identyfikatorów
        /// </summary>
        public virtual int size()
        {
            return this.arr.size();
        }
        
        /// <summary>
        /// Dodaj identyfikator na końcu
        /// </summary>
        public virtual IdentArr add(string elem)
        {
            // A null identifier is refused before the array is changed; put and insert apply the
            // same rule.
            SchemaException.ensure(elem != null);
            return new IdentArr(this.arr.add(elem));
        }

        public virtual IdentArr put(int i, string elem)
        {
            SchemaException.ensure(elem != null);
            return new IdentArr(this.arr.put(i, elem));
        }

        /// <summary>
        /// Wstaw identyfikator przed danym indeksem
        /// </summary>
        public virtual IdentArr insert(int pos, string elem)
        {
            SchemaException.ensure(elem != null);
            return new IdentArr(this.arr.insert(pos, elem));
        }

        /// <summary>
        /// Usuń identyfikator
        /// </summary>
        public virtual IdentArr remove(int index)
        {
            // Index checking is left to ObjectArray; no SchemaException check is made here or in
            // move.
            return new IdentArr(this.arr.remove(index));
        }

        public virtual IdentArr move(int oldpos, int newpos)
        {
            return new IdentArr(this.arr.move(oldpos, newpos));
        }


        public virtual IdentArr concat(IdentArr obj)
        {
            // Appends the items of obj one at a time, and each add makes a new IdentArr. For [a,
            // b] and [c] the result is [a, b, c]; an empty obj returns this same instance.
            IdentArr ret = this;
            for (int i = 0; i < obj.size(); i++)
            {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }

        public virtual string get(int ix)
        {
            return (string) this.arr.get(ix);
        }

        /// <summary>
        /// Pierwszy indeks o danej wartości
        /// </summary>
        /// <returns>-1 jeśli nie znaleziono</returns>
        public virtual int find(string elem)
        {
            return this.arr.find(elem);
        }

        public override String ToString()
        {
            System.Text.StringBuilder strBuf = new System.Text.StringBuilder();
            strBuf.Append("[");
            for (int i = 0; i < size(); i++)
            {
                strBuf.Append(get(i));
                // Gives "[x, y]" for two items and "[]" when the list is empty.
                if (i != size()-1) strBuf.Append(", ");
            }
            strBuf.Append("]");
            return strBuf.ToString();
        }

        public override int GetHashCode()
        {
            // Hashes the same wrapped array that eq compares, which keeps the two consistent.
            return this.arr.GetHashCode();
        }

        /// <returns>
        /// Kopia płytka bieżącego obiektu
        /// </returns>
        public new virtual object MemberwiseClone()
        {
            // Public shallow copy that shares the wrapped array.
            return base.MemberwiseClone();
        }
    }
}
