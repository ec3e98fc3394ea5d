/*
 * Holds an ordered list of SimplifiedHTMLElem values backed by an ObjectArray. The editing methods
 * (add, put, insert, remove, move and concat) each return a new node that wraps the array returned
 * by the matching ObjectArray call. The three methods that take an element require it to be
 * non-null through SchemaException.ensure. Size, lookup, equality and hashing are delegated to the
 * array.
 */
namespace genrap.geom.clipboard.html.importHtml.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SimplifiedHTMLNode : ImmObject
    {
        /// <summary>
        /// Shared node over ObjectArray.ZERO, with the same content as new SimplifiedHTMLNode().
        /// </summary>
        public static readonly SimplifiedHTMLNode EMPTY = new SimplifiedHTMLNode();
        private readonly ObjectArray arr;

        private SimplifiedHTMLNode(ObjectArray arr) : base()
        {
            this.arr = arr;
        }

        public SimplifiedHTMLNode()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Reads obj.arr directly, so obj must be non-null. A null argument raises
        /// NullReferenceException rather than returning false.
        /// </summary>
        public virtual bool eq(SimplifiedHTMLNode obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            int num;
            if ((obj is SimplifiedHTMLNode) && this.eq((SimplifiedHTMLNode)obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return num != 0;
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Only non-null elements are accepted. remove and move take no element and make no such
        /// check.
        /// </summary>
        public virtual SimplifiedHTMLNode add(SimplifiedHTMLElem elem)
        {
            int num;
            if (elem != null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            SchemaException.ensure(num != 0);
            return new SimplifiedHTMLNode(this.arr.add(elem));
        }

        public virtual SimplifiedHTMLNode put(int i, SimplifiedHTMLElem elem)
        {
            int num;
            if (elem != null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            SchemaException.ensure(num != 0);
            return new SimplifiedHTMLNode(this.arr.put(i, elem));
        }

        public virtual SimplifiedHTMLNode insert(int pos, SimplifiedHTMLElem elem)
        {
            int num;
            if (elem != null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            SchemaException.ensure(num != 0);
            return new SimplifiedHTMLNode(this.arr.insert(pos, elem));
        }

        public virtual SimplifiedHTMLNode remove(int index)
        {
            return new SimplifiedHTMLNode(this.arr.remove(index));
        }

        public virtual SimplifiedHTMLNode move(int oldpos, int newpos)
        {
            return new SimplifiedHTMLNode(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time through add, so each element also passes the
        /// non-null check. For example, [a, b].concat([c, d]) gives [a, b, c, d]. An empty obj
        /// returns this node itself.
        /// </summary>
        public virtual SimplifiedHTMLNode concat(SimplifiedHTMLNode obj)
        {
            SimplifiedHTMLNode node = this;
            for (int i = 0; i < obj.size(); i++)
            {
                node = node.add(obj.get(i));
            }
            return node;
        }

        public virtual SimplifiedHTMLElem get(int ix)
        {
            return (SimplifiedHTMLElem)this.arr.get(ix);
        }

        public virtual int find(SimplifiedHTMLElem elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Builds a string such as [e1, e2, e3]. The separator is skipped after the last element,
        /// and an empty node prints [].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                buffer.append(this.get(i));
                if (i < (this.size() - 1))
                {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();
        }

        /// <summary>
        /// Nothing is cached here, so the array's hash is fetched on every call.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
