/*
 * Wraps an ObjectArray as an immutable, typed list of ContentModifierData items. Every editing
 * method forwards to the matching ObjectArray operation and wraps the result in a new instance,
 * leaving the receiver as it was. The methods that take an element refuse null items. Equality and
 * hashing are delegated to the wrapped ObjectArray.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.expr;

namespace genrap.reportschema.document
{
    [JavaInterfaces(new string[] { "1;schema/runtime/datatypes/ImmObject;" })]
    public class ContentModifierDataArray : ImmObject
    {

        // Schema implementation

        public readonly static ContentModifierDataArray EMPTY = new ContentModifierDataArray();
        private readonly ObjectArray arr;

        // Constructor

        private ContentModifierDataArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        // Starts from ObjectArray.ZERO, the same base as EMPTY.
        public ContentModifierDataArray()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(ContentModifierDataArray obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is ContentModifierDataArray && eq((ContentModifierDataArray)obj);
        }

        // Operations

        public virtual int size()
        {
            return arr.size();
        }

        // Null items are rejected by SchemaException.ensure before the ObjectArray is touched.
        public virtual ContentModifierDataArray add(ContentModifierData elem)
        {
            SchemaException.ensure(elem != null);
            return new ContentModifierDataArray(arr.add(elem));
        }

        public virtual ContentModifierDataArray put(int i, ContentModifierData elem)
        {
            SchemaException.ensure(elem != null);
            return new ContentModifierDataArray(arr.put(i, elem));
        }

        public virtual ContentModifierDataArray insert(int pos, ContentModifierData elem)
        {
            SchemaException.ensure(elem != null);
            return new ContentModifierDataArray(arr.insert(pos, elem));
        }

        public virtual ContentModifierDataArray remove(int index)
        {
            return new ContentModifierDataArray(arr.remove(index));
        }

        public virtual ContentModifierDataArray move(int oldpos, int newpos)
        {
            return new ContentModifierDataArray(arr.move(oldpos, newpos));
        }

        // Appends obj's items one at a time through add, so each is null-checked again and a new
        // wrapper is made per item; for an obj of three items, three intermediate arrays are built
        // and the last is returned. An empty obj returns this unchanged.
        public virtual ContentModifierDataArray concat(ContentModifierDataArray obj)
        {
            ContentModifierDataArray array = this;
            for (int i = 0; i < obj.size(); i++)
            {
                array = array.add(obj.get(i));
            }
            return array;
        }

        // The cast holds because add, put and insert only accept ContentModifierData.
        public virtual ContentModifierData get(int ix)
        {
            return (ContentModifierData)arr.get(ix);
        }

        public virtual int find(ContentModifierData elem)
        {
            return arr.find(elem);
        }

        // Lists items in order between brackets, with a separator after every item but the last,
        // so two items print as [a, b] and an empty array as [].
        public override String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < size(); i++)
            {
                buf.append(get(i));
                if (i < size() - 1)
                {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
