/*
 * Immutable ordered list of ParLink values backed by an ObjectArray. Every change, whether add,
 * put, insert, remove or move, wraps the array that the ObjectArray call returns in a new ParLinks
 * and leaves this one as it was. The three methods that take an element check it against null
 * through SchemaException.ensure. Equality and hashing are handed to the ObjectArray.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace genrap.geom.converter.evdom.helpers.links.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParLinks : ImmObject
    {
        private ParLinks(ObjectArray arr)
        {
            this.arr = arr;
        }
        public ParLinks()
            : this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO; since no operation changes an instance, one
        /// copy can serve every caller.
        /// </summary>
        public static readonly ParLinks EMPTY = new ParLinks();

        private readonly ObjectArray arr;

        /// <summary>
        /// Compares only the backing arrays, so two lists are equal exactly when ObjectArray.Equals
        /// says their arrays are.
        /// </summary>
        public virtual bool eq(ParLinks obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is ParLinks && this.eq((ParLinks)obj);
        }
        public virtual int size()
        {
            return this.arr.size();
        }
        public virtual ParLinks add(ParLink elem)
        {
            SchemaException.ensure(elem != null);
            return new ParLinks(this.arr.add((object)elem));
        }
        public virtual ParLinks put(int i, ParLink elem)
        {
            SchemaException.ensure(elem != null);
            return new ParLinks(this.arr.put(i, (object)elem));
        }
        public virtual ParLinks insert(int pos, ParLink elem)
        {
            SchemaException.ensure(elem != null);
            return new ParLinks(this.arr.insert(pos, (object)elem));
        }
        public virtual ParLinks remove(int index)
        {
            return new ParLinks(this.arr.remove(index));
        }
        public virtual ParLinks move(int oldpos, int newpos)
        {
            return new ParLinks(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Passes the elements of obj to add one by one in order, building a new list per step; if
        /// obj is empty the loop does not run and this same instance is returned. For example,
        /// [a].concat([b, c]) goes through [a, b] to [a, b, c].
        /// </summary>
        public virtual ParLinks concat(ParLinks obj)
        {
            ParLinks res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }
        /// <summary>
        /// The cast holds because elements only enter through add, put and insert, which take a
        /// ParLink.
        /// </summary>
        public virtual ParLink get(int ix)
        {
            return (ParLink)this.arr.get(ix);
        }
        public virtual int find(ParLink elem)
        {
            return this.arr.find((object)elem);
        }
        public override System.String ToString()
        {
            StringBuffer _sb = new StringBuffer();
            _sb.append("[");
            // A separator follows each element except the last: with two elements, index 0 is
            // followed by ", " and index 1 is not, giving [x, y]; an empty list gives [].
            for (int _i = 0; _i < this.size(); _i++)
            {
                _sb.append(this.get(_i));
                if (_i < this.size() - 1)
                {
                    _sb.append(", ");
                }
            }
            _sb.append("]");
            return _sb.ToString();
        }
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
