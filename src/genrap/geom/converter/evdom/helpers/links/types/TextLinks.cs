/*
 * Immutable ordered list of TextLink values held in an ObjectArray. Methods that change contents
 * build a new TextLinks from the ObjectArray result, so earlier lists remain usable unchanged.
 * Elements passed to add, put or insert are checked against null. Size, lookup, equality and
 * hashing all go straight to the backing array.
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
    public class TextLinks : ImmObject
    {
        private TextLinks(ObjectArray arr)
        {
            this.arr = arr;
        }
        public TextLinks()
            : this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Empty list over ObjectArray.ZERO, shareable because lists are never changed in place.
        /// </summary>
        public static readonly TextLinks EMPTY = new TextLinks();

        private readonly ObjectArray arr;

        public virtual bool eq(TextLinks obj)
        {
            return this.arr.Equals(obj.arr);
        }
        /// <summary>
        /// The type check turns a null or non-TextLinks argument into false before eq is reached.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            return obj is TextLinks && this.eq((TextLinks)obj);
        }
        public virtual int size()
        {
            return this.arr.size();
        }
        public virtual TextLinks add(TextLink elem)
        {
            SchemaException.ensure(elem != null);
            return new TextLinks(this.arr.add((object)elem));
        }
        public virtual TextLinks put(int i, TextLink elem)
        {
            SchemaException.ensure(elem != null);
            return new TextLinks(this.arr.put(i, (object)elem));
        }
        public virtual TextLinks insert(int pos, TextLink elem)
        {
            SchemaException.ensure(elem != null);
            return new TextLinks(this.arr.insert(pos, (object)elem));
        }
        public virtual TextLinks remove(int index)
        {
            return new TextLinks(this.arr.remove(index));
        }
        public virtual TextLinks move(int oldpos, int newpos)
        {
            return new TextLinks(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Makes obj.size() add calls on a growing result, so joining with a three-element list
        /// creates three intermediate lists; an empty obj returns this unchanged.
        /// </summary>
        public virtual TextLinks concat(TextLinks obj)
        {
            TextLinks res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }
        /// <summary>
        /// The cast is backed by the rule that only TextLink values are stored, which the typed
        /// add, put and insert enforce.
        /// </summary>
        public virtual TextLink get(int ix)
        {
            return (TextLink)this.arr.get(ix);
        }
        public virtual int find(TextLink elem)
        {
            return this.arr.find((object)elem);
        }
        public override System.String ToString()
        {
            StringBuffer _sb = new StringBuffer();
            _sb.append("[");
            // The separator test skips the last index, so one element prints as [x] with no
            // trailing comma.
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
