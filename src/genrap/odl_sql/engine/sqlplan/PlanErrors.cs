/*
 * Keeps an immutable ordered list of PlanError entries over an ObjectArray, built the same way as
 * IdentArr: each change calls the matching ObjectArray operation and wraps the result in a new
 * PlanErrors. Reads cast stored elements back to PlanError. Equality and hashing come from the
 * wrapped array.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.sqlplan
{
    public class PlanErrors : ImmObject
    {
        /// <summary>
        /// Pusta tablica błędów
        /// </summary>
        public static readonly PlanErrors EMPTY = new PlanErrors();

        private readonly ObjectArray arr;

        private PlanErrors(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        public PlanErrors() : this(ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Compares only the wrapped arrays. obj is dereferenced, so a null argument is not allowed
        /// here, while Equals screens out null through its is check.
        /// </summary>
        public virtual bool eq(PlanErrors obj)
        {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj)
        {
            return obj is PlanErrors && eq((PlanErrors) obj);
        }

        /// <summary>
        /// Zwróć ilość błędów
        /// </summary>
        public virtual int size()
        {
            return this.arr.size();
        }
        
        /// <summary>
        /// Dodaj błąd na końcu
        /// </summary>
        public virtual PlanErrors add(PlanError elem)
        {
            // Null errors are refused before the array is changed; put and insert apply the same
            // check.
            SchemaException.ensure(elem != null);
            return new PlanErrors(this.arr.add(elem));
        }

        public virtual PlanErrors put(int i, PlanError elem)
        {
            SchemaException.ensure(elem != null);
            return new PlanErrors(this.arr.put(i, elem));
        }

        /// <summary>
        /// Wstaw błąd przed danym indeksem
        /// </summary>
        public virtual PlanErrors insert(int pos, PlanError elem)
        {
            SchemaException.ensure(elem != null);
            return new PlanErrors(this.arr.insert(pos, elem));
        }

        /// <summary>
        /// Usuń błąd
        /// </summary>
        public virtual PlanErrors remove(int index)
        {
            // Checking whether index is in range is left to ObjectArray.
            return new PlanErrors(this.arr.remove(index));
        }

        public virtual PlanErrors move(int oldpos, int newpos)
        {
            // Passes both positions to ObjectArray.move and wraps the result, with no checks made
            // here.
            return new PlanErrors(this.arr.move(oldpos, newpos));
        }


        public virtual PlanErrors concat(PlanErrors obj)
        {
            // Appends the errors of obj in order by repeated add, so [e1] and [e2, e3] give [e1,
            // e2, e3]; an empty obj gives back this same instance.
            PlanErrors ret = this;
            for (int i = 0; i < obj.size(); i++)
            {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }

        public virtual PlanError get(int ix)
        {
            return (PlanError) this.arr.get(ix);
        }

        /// <summary>
        /// Pierwszy indeks o danej wartości
        /// </summary>
        /// <returns>-1 jeśli nie znaleziono</returns>
        public virtual int find(PlanError elem)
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
                // Items are separated by ", " with no separator after the last one; an empty list
                // prints "[]".
                if (i != size()-1) strBuf.Append(", ");
            }
            strBuf.Append("]");
            return strBuf.ToString();
        }

        public override int GetHashCode()
        {
            // Uses the hash of the wrapped array, which keeps it in line with eq.
            return this.arr.GetHashCode();
        }

        /// <returns>
        /// Kopia płytka bieżącego obiektu
        /// </returns>
        public new virtual object MemberwiseClone()
        {
            // Public shallow copy that shares the same wrapped array.
            return base.MemberwiseClone();
        }
    }
}
