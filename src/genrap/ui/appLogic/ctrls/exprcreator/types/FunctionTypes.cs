/*
 * Wraps an ObjectArray as a list of FunctionType elements, the child list held by function nodes.
 * Every edit goes to the array and comes back as a new FunctionTypes around the array the call
 * returns. add, put and insert reject null elements through the schema check, while remove and
 * move leave index handling to ObjectArray. Equality and hashing are delegated to the wrapped
 * array.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionTypes : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO; the public constructor builds an equal one
        /// around the same array.
        /// </summary>
        public static readonly FunctionTypes EMPTY = new FunctionTypes();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private FunctionTypes(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }
        
        public FunctionTypes() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }
        
        /// <summary>
        /// Equal when the wrapped arrays are equal under ObjectArray's own rule, which brings each
        /// FunctionType's Equals into play.
        /// </summary>
        public virtual bool eq(FunctionTypes obj)
        {
            return this.arr.Equals((object)obj.arr);
        }
        
        public override bool Equals(object obj)
        {
            int result;
            if (!(obj is FunctionTypes) || !eq((FunctionTypes)obj))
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
        public virtual FunctionTypes add(FunctionType elem)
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
            return new FunctionTypes(this.arr.add((object)elem));
        }
        
        public virtual FunctionTypes put(int i, FunctionType elem)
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
            return new FunctionTypes(this.arr.put(i, (object)elem));
        }
        
        public virtual FunctionTypes insert(int pos, FunctionType elem)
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
            return new FunctionTypes(this.arr.insert(pos, (object)elem));
        }
        
        public virtual FunctionTypes remove(int index)
        {
            return new FunctionTypes(this.arr.remove(index));
        }
        
        public virtual FunctionTypes move(int oldpos, int newpos)
        {
            return new FunctionTypes(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements in order through add, repeating the null check per element: [x]
        /// concat [y, z] gives [x, y, z], and an empty obj returns this same instance.
        /// </summary>
        public virtual FunctionTypes concat(FunctionTypes obj)
        {
            FunctionTypes result = this;
            for (int i = 0; i < obj.size(); i++)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }
        
        /// <summary>
        /// Casts back from the untyped array; add, put and insert store only FunctionType values.
        /// </summary>
        public virtual FunctionType get(int ix)
        {
            return (FunctionType)this.arr.get(ix);
        }
        
        public virtual int find(FunctionType elem)
        {
            return this.arr.find((object)elem);
        }
        
        /// <summary>
        /// Lists each element's text between brackets with ", " between neighbours; an empty list
        /// prints [].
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
        /// Uses the wrapped array's hash, matching eq, which also compares through the array.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        
        /// <summary>
        /// Runs the runtime's clone hook, then returns a shallow copy that shares the same wrapped
        /// array.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
