/*
 * Ordered list of CValue backed by an ObjectArray. Every editing method wraps the array returned
 * by the matching ObjectArray call in a new CValues and never reassigns this one's field. add, put
 * and insert reject null elements. Equality, size, lookup and hashing all defer to the
 * ObjectArray. EMPTY is a shared instance over ObjectArray.ZERO.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using java.lang;
using Boolean = System.Boolean;
namespace genrap.odl_sql.engine.planner.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CValues : ImmObject
    {
        
        public static readonly CValues EMPTY = new CValues();
        private readonly ObjectArray arr;
        
        private CValues(ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public CValues():this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Does not check obj for null, so a null argument throws NullReferenceException. Equals
        /// screens out null through its type test.
        /// </summary>
        public virtual System.Boolean eq(CValues obj)
        {
            return arr.Equals(obj.arr);
        }
        
        public override System.Boolean Equals(System.Object obj)
        {
            return obj is CValues && this.eq((CValues)obj);
        }
        
        public virtual System.Int32 size()
        {
            return arr.size();
        }
        
        /// <summary>
        /// Rejects null, then wraps whatever arr.add returns; this instance still refers to its own
        /// arr.
        /// </summary>
        public virtual CValues add(CValue elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new CValues(arr.add(elem));
        }
        
        public virtual CValues put(System.Int32 i, CValue elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new CValues(arr.put(i, elem));
        }
        
        public virtual CValues insert(System.Int32 pos, CValue elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new CValues(arr.insert(pos, elem));
        }
        
        public virtual CValues remove(System.Int32 index)
        {
            return new CValues(arr.remove(index));
        }
        
        public virtual CValues move(System.Int32 oldpos, System.Int32 newpos)
        {
            return new CValues(arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time through add, creating a new CValues per element.
        /// For example, [a] concat [b, c] builds [a, b], then [a, b, c]. When obj is empty, the
        /// result is this same instance.
        /// </summary>
        public virtual CValues concat(CValues obj)
        {
            CValues aux_result = this;
            for (System.Int32 i = 0; i < obj.size(); i++)
            {
                aux_result = aux_result.add(obj.get(i));
            }
            return aux_result;
        }
        
        public virtual CValue get(System.Int32 ix)
        {
            // The cast relies on the stored elements being CValue, which add, put and insert
            // enforce through their parameter types.
            return (CValue) arr.get(ix);
        }
        
        public virtual System.Int32 find(CValue elem)
        {
            return arr.find(elem);
        }
        
        public override System.String ToString()
        {
            StringBuffer aux_buf = new StringBuffer();
            aux_buf.append("[");
            // The separator is written only between elements, so an empty list prints [] and a
            // single element prints [x].
            for (System.Int32 i = 0; i < this.size(); )
            {
                aux_buf.append(this.get(i));
                if (i < this.size() - 1)
                {
                    aux_buf.append(", ");
                }
                ++i;
            }
            aux_buf.append("]");
            return aux_buf.ToString();
        }

        public override System.Int32 GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
