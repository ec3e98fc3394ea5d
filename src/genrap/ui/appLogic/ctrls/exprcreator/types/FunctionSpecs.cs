/*
 * Wraps an ObjectArray as a list of FunctionSpec elements in which every edit goes to the array
 * and comes back as a new FunctionSpecs around the array the call returns. add, put and insert
 * reject null elements through the schema check; remove and move hand their indices straight to
 * ObjectArray, which does any range checking. Equality and hashing are delegated to the wrapped
 * array.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionSpecs : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO; the public constructor builds an equal one
        /// around the same array.
        /// </summary>
        public static readonly FunctionSpecs EMPTY = new FunctionSpecs();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private FunctionSpecs(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public FunctionSpecs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Equal when the wrapped arrays are equal under ObjectArray's own rule, so the elements'
        /// Equals take part.
        /// </summary>
        public virtual bool eq(FunctionSpecs obj)
        {
            return this.arr.Equals((object)obj.arr);
        }
        
        public override bool Equals(object obj)
        {
            int result;
            if (!(obj is FunctionSpecs) || !eq((FunctionSpecs)obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
            return result != 0;
        }
        
        public virtual int size()
        {
            return this.arr.size();
        }
        
        /// <summary>
        /// Appends at the end; a null element fails the schema check before the array is touched.
        /// put and insert below apply the same check.
        /// </summary>
        public virtual FunctionSpecs add(FunctionSpec elem)
        {
            int isNotNull;
            if (elem == null)
            {
                isNotNull = 0;
            }
            else
            {
                isNotNull = 1;
            }
            schema.runtime.err.SchemaException.ensure(isNotNull != 0);
            return new FunctionSpecs(this.arr.add((object)elem));
        }
        
        public virtual FunctionSpecs put(int i, FunctionSpec elem)
        {
            int isNotNull;
            if (elem == null)
            {
                isNotNull = 0;
            }
            else
            {
                isNotNull = 1;
            }
            schema.runtime.err.SchemaException.ensure(isNotNull != 0);
            return new FunctionSpecs(this.arr.put(i, (object)elem));
        }
        
        public virtual FunctionSpecs insert(int pos, FunctionSpec elem)
        {
            int isNotNull;
            if (elem == null)
            {
                isNotNull = 0;
            }
            else
            {
                isNotNull = 1;
            }
            schema.runtime.err.SchemaException.ensure(isNotNull != 0);
            return new FunctionSpecs(this.arr.insert(pos, (object)elem));
        }
        
        /// <summary>
        /// No null check is needed here since nothing is stored; an out-of-range index is left to
        /// ObjectArray.remove.
        /// </summary>
        public virtual FunctionSpecs remove(int index)
        {
            return new FunctionSpecs(this.arr.remove(index));
        }
        
        public virtual FunctionSpecs move(int oldpos, int newpos)
        {
            return new FunctionSpecs(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements in order through add, so each one goes through the null check
        /// again: [a, b] concat [c] gives [a, b, c], and concatenating an empty list returns this
        /// very instance because the loop never runs.
        /// </summary>
        public virtual FunctionSpecs concat(FunctionSpecs obj)
        {
            FunctionSpecs result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// Casts back from the untyped array; add, put and insert store only FunctionSpec values.
        /// </summary>
        public virtual FunctionSpec get(int ix)
        {
            return (FunctionSpec)this.arr.get(ix);
        }
        
        /// <summary>
        /// Returns whatever position ObjectArray.find reports for elem.
        /// </summary>
        public virtual int find(FunctionSpec elem)
        {
            return this.arr.find((object)elem);
        }
        
        /// <summary>
        /// Lists each element's own text between brackets with ", " between neighbours; an empty
        /// list gives [].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("[");
            for (int i = 0; i < size(); i++)
            {
                buffer.append((object)get(i));
                if (i < size() - 1)
                {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();
        }
        
        /// <summary>
        /// Uses the wrapped array's hash so it agrees with eq, which also compares through the
        /// array.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        
        /// <summary>
        /// Runs the runtime's clone hook, then returns a shallow copy that shares the same wrapped
        /// array.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
