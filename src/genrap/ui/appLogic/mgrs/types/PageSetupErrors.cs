/*
 * Holds an ordered sequence of PageSetupError values on top of an ObjectArray, without ever
 * changing it in place. Every operation that alters contents (add, put, insert, remove, move,
 * concat) leaves this instance as it is. Each returns a new PageSetupErrors around whatever array
 * ObjectArray gives back. Equality and hashing are delegated to the wrapped array.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PageSetupErrors : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared starting point built around ObjectArray.ZERO, the same array the public
        /// constructor uses.
        /// </summary>
        public static readonly PageSetupErrors EMPTY = new PageSetupErrors();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private PageSetupErrors(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public PageSetupErrors() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        public virtual bool eq(PageSetupErrors obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return ((obj is PageSetupErrors) && eq((PageSetupErrors)(obj)));
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// add, put and insert reject a null element through SchemaException.ensure before touching
        /// the array, so elements placed by these methods are never null.
        /// </summary>
        public virtual PageSetupErrors add(PageSetupError elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new PageSetupErrors(arr.add(elem));
        }

        public virtual PageSetupErrors put(int i, PageSetupError elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new PageSetupErrors(arr.put(i,elem));
        }

        public virtual PageSetupErrors insert(int pos, PageSetupError elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new PageSetupErrors(arr.insert(pos,elem));
        }

        public virtual PageSetupErrors remove(int index)
        {
            return new PageSetupErrors(arr.remove(index));
        }

        public virtual PageSetupErrors move(int oldpos, int newpos)
        {
            return new PageSetupErrors(arr.move(oldpos,newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, making a new instance at each step.
        /// Concatenating [a] with [b, c] goes from [a] to [a, b] to [a, b, c]. An empty obj returns
        /// this itself.
        /// </summary>
        public virtual PageSetupErrors concat(PageSetupErrors obj)
        {
            PageSetupErrors res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }

        public virtual PageSetupError get(int ix)
        {
            return (PageSetupError)(arr.get(ix));
        }

        public virtual int find(PageSetupError elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins each element's ToString with a comma and space, with no separator after the last,
        /// as in [widthInvalid, topNotGiven]. An empty sequence gives [].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.append(get(i));
                if ((i < (size() - 1)))
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
