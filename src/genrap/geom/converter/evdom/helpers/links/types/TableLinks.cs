/*
 * Immutable ordered list of TableLink values wrapped around an ObjectArray. Each editing method
 * returns a new TableLinks around the array that ObjectArray hands back and does not touch the
 * current one. add, put and insert first check their element against null. Equals, eq and
 * GetHashCode defer to the backing array.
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
    public class TableLinks : ImmObject
    {
        private TableLinks(ObjectArray arr)
        {
            this.arr = arr;
        }
        public TableLinks()
            : this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Single empty instance on ObjectArray.ZERO, which can be shared because no method alters
        /// a list in place.
        /// </summary>
        public static readonly TableLinks EMPTY = new TableLinks();

        private readonly ObjectArray arr;

        public virtual bool eq(TableLinks obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is TableLinks && this.eq((TableLinks)obj);
        }
        public virtual int size()
        {
            return this.arr.size();
        }
        public virtual TableLinks add(TableLink elem)
        {
            SchemaException.ensure(elem != null);
            return new TableLinks(this.arr.add((object)elem));
        }
        public virtual TableLinks put(int i, TableLink elem)
        {
            SchemaException.ensure(elem != null);
            return new TableLinks(this.arr.put(i, (object)elem));
        }
        public virtual TableLinks insert(int pos, TableLink elem)
        {
            SchemaException.ensure(elem != null);
            return new TableLinks(this.arr.insert(pos, (object)elem));
        }
        public virtual TableLinks remove(int index)
        {
            return new TableLinks(this.arr.remove(index));
        }
        public virtual TableLinks move(int oldpos, int newpos)
        {
            return new TableLinks(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Feeds obj's elements to add in their order, making one new list per step; an empty obj
        /// returns this very instance, so concat(EMPTY) makes no new list.
        /// </summary>
        public virtual TableLinks concat(TableLinks obj)
        {
            TableLinks res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }
        /// <summary>
        /// Casting back is sound because elements only enter through add, put and insert, which
        /// each take a TableLink.
        /// </summary>
        public virtual TableLink get(int ix)
        {
            return (TableLink)this.arr.get(ix);
        }
        public virtual int find(TableLink elem)
        {
            return this.arr.find((object)elem);
        }
        public override System.String ToString()
        {
            StringBuffer _sb = new StringBuffer();
            _sb.append("[");
            // Elements are joined by ", " inside brackets: three elements print as [a, b, c], none
            // as [].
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
