/*
 * Wraps an ObjectArray as an immutable list of RenderDocPage values. Each change method (add, put,
 * insert, remove, move) wraps the array operation's result in a new instance and leaves the
 * receiver as it was. The methods that take an element reject null pages. Equality and hashing are
 * delegated to the wrapped array.
 */
using System;
namespace genrap.renderschema
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RenderDocPages : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly RenderDocPages EMPTY = new RenderDocPages();
        /// <summary>
        /// Set only through the private constructor; the public constructor and EMPTY start from
        /// ObjectArray.ZERO.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private RenderDocPages(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public RenderDocPages() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// obj must be non-null, since its array is read directly.
        /// </summary>
        public virtual bool eq(RenderDocPages obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is RenderDocPages && this.eq((RenderDocPages)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual RenderDocPages add(RenderDocPage elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new RenderDocPages(this.arr.add(elem));
        }

        public virtual RenderDocPages put(int i, RenderDocPage elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new RenderDocPages(this.arr.put(i, elem));
        }

        public virtual RenderDocPages insert(int pos, RenderDocPage elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new RenderDocPages(this.arr.insert(pos, elem));
        }

        public virtual RenderDocPages remove(int index)
        {
            return new RenderDocPages(this.arr.remove(index));
        }

        public virtual RenderDocPages move(int oldpos, int newpos)
        {
            return new RenderDocPages(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's pages one at a time through add, creating an intermediate list per
        /// element; for example, [a, b].concat([c]) yields [a, b, c] and leaves both inputs
        /// unchanged.
        /// </summary>
        public virtual RenderDocPages concat(RenderDocPages obj)
        {
            RenderDocPages renderDocPages = this;
            for (int i = 0; i < obj.size(); i++)
            {
                renderDocPages = renderDocPages.add(obj.get(i));
            }
            return renderDocPages;
        }

        /// <summary>
        /// Casts the stored element back to RenderDocPage; the null checks on add, put and insert
        /// mean entries placed through those methods are never null.
        /// </summary>
        public virtual RenderDocPage get(int ix)
        {
            return (RenderDocPage)this.arr.get(ix);
        }

        public virtual int find(RenderDocPage elem)
        {
            return this.arr.find(elem);
        }

        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                stringBuffer.append(this.get(i));
                // The separator goes between elements only, so two pages print as [p0, p1] and an
                // empty list prints as [].
                if (i < this.size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        public override int GetHashCode()
        {
            // Not cached here, unlike the record types; each call asks the array.
            return this.arr.GetHashCode();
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
