/*
 * Holds an ordered list of LinkItem values around a readonly ObjectArray. Each editing method
 * (add, put, insert, remove, move, concat) builds a new LinkItems from the array that the matching
 * ObjectArray call returns, and never reassigns the receiver's arr field. The edits that take an
 * element reject null through SchemaException.ensure before the array is touched. Equality and
 * hashing both defer to the wrapped array.
 */
using System;
using System.Text;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.logic.intf.appliers;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.ui.appLogic.portal.common.types
{
    public class LinkItems : ImmObject
    {
        /// <summary>
        /// Shared empty list; it and the public constructor both start from ObjectArray.ZERO.
        /// </summary>
        public static readonly LinkItems EMPTY = new LinkItems();
        readonly ObjectArray arr;
        LinkItems(ObjectArray arr)
        {
            this.arr = arr;
        }

        // public constructor
        public LinkItems() : this(ObjectArray.ZERO)
        { }

        /// <summary>
        /// Reads obj.arr directly, so obj must be non-null; Equals calls it only after an is-check
        /// has ruled null out.
        /// </summary>
        public virtual bool eq(LinkItems obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        { return (obj is LinkItems && eq((LinkItems)obj)); }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual LinkItems add(LinkItem elem)
        {
            SchemaException.ensure(elem != null);
            return new LinkItems(arr.add(elem));
        }

        public virtual LinkItems put(int i, LinkItem elem)
        {
            SchemaException.ensure(elem != null);
            return new LinkItems(arr.put(i, elem));
        }

        public virtual LinkItems insert(int pos, LinkItem elem)
        {
            SchemaException.ensure(elem != null);
            return new LinkItems(arr.insert(pos, elem));
        }

        public virtual LinkItems remove(int index)
        {
            return new LinkItems(arr.remove(index));
        }

        public virtual LinkItems move(int oldpos, int newpos)
        {
            return new LinkItems(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each element passes the null check
        /// again. [a, b].concat([c]) runs the loop once and yields [a, b, c]; an empty obj returns
        /// this itself.
        /// </summary>
        public virtual LinkItems concat(LinkItems obj)
        {
            LinkItems res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }

        public virtual LinkItem get(int ix)
        {
            return (LinkItem)arr.get(ix);
        }

        public virtual int find(LinkItem elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Renders as [a, b], with ", " only between elements, and as [] for an empty list.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("[");
            for (int i = 0; i < size(); i++)
            {
                buf.Append(get(i));
                if (i < size() - 1) { buf.Append(", "); }
            }
            buf.Append("]");
            return buf.ToString();
        }

        #region Adapter Code

        // Methods for Object
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        #endregion
    }
}
