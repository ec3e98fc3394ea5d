/*
 * Holds an immutable list of ContentModifierDataArray lists, giving a two-level collection of
 * ContentModifierData. As in the single-level list, each change forwards to the wrapped
 * ObjectArray and returns a new wrapper. Null elements are refused. Equality and hashing come from
 * the ObjectArray.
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
    public class ContentModifierDataArrays : ImmObject
    {

        // Schema implementation

        public readonly static ContentModifierDataArrays EMPTY = new ContentModifierDataArrays();
        private readonly ObjectArray arr;

        // Constructor

        private ContentModifierDataArrays(ObjectArray arr)
        {
            this.arr = arr;
        }

        public ContentModifierDataArrays()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(ContentModifierDataArrays obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is ContentModifierDataArrays && eq((ContentModifierDataArrays)obj);
        }

        // Operations

        public virtual int size()
        {
            return arr.size();
        }

        // Adds a whole inner list as one element; it is not flattened into its items.
        public virtual ContentModifierDataArrays add(ContentModifierDataArray elem)
        {
            SchemaException.ensure(elem != null);
            return new ContentModifierDataArrays(arr.add(elem));
        }

        public virtual ContentModifierDataArrays put(int i, ContentModifierDataArray elem)
        {
            SchemaException.ensure(elem != null);
            return new ContentModifierDataArrays(arr.put(i, elem));
        }

        public virtual ContentModifierDataArrays insert(int pos, ContentModifierDataArray elem)
        {
            SchemaException.ensure(elem != null);
            return new ContentModifierDataArrays(arr.insert(pos, elem));
        }

        public virtual ContentModifierDataArrays remove(int index)
        {
            return new ContentModifierDataArrays(arr.remove(index));
        }

        public virtual ContentModifierDataArrays move(int oldpos, int newpos)
        {
            return new ContentModifierDataArrays(arr.move(oldpos, newpos));
        }

        // Each inner list of obj becomes one element here, appended in order through add, so
        // concatenating a 2-element outer list with a 3-element one gives 5 inner lists, not
        // merged items.
        public virtual ContentModifierDataArrays concat(ContentModifierDataArrays obj)
        {
            ContentModifierDataArrays array = this;
            for (int i = 0; i < obj.size(); i++)
            {
                array = array.add(obj.get(i));
            }
            return array;
        }

        // The cast to ContentModifierDataArray holds because only add, put and insert place
        // elements, and each takes that type.
        public virtual ContentModifierDataArray get(int ix)
        {
            return (ContentModifierDataArray)arr.get(ix);
        }

        public virtual int find(ContentModifierDataArray elem)
        {
            return arr.find(elem);
        }

        // Each inner list prints through its own ToString, so nesting shows as [[a, b], []].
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

        // Delegates to the ObjectArray, the same object that Equals compares.
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
