/*
 * Holds an ordered list of ValueExpr items backed by an ObjectArray. Every edit calls the matching
 * ObjectArray operation and wraps the array it returns in a new ValueExprs. Equality and hashing
 * come straight from the array, so two lists match only when they hold the same elements in the
 * same order.
 */
namespace genrap.odl.intf.types.expr
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    using schema.runtime.@internal.datatypes;

    /// <summary>
    /// Immutable ordered list of ValueExpr items; add, put, insert, remove and move each return a new
    /// list.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValueExprs : ImmObject
    {
        /// <summary>
        /// This is the shared empty list. The public constructor builds a separate instance that is
        /// equal to it.
        /// </summary>
        public static readonly ValueExprs EMPTY = new ValueExprs(ObjectArray.ZERO);

        private readonly ObjectArray arr;

        private ValueExprs(ObjectArray arr)
        {
            this.arr = arr;
        }

        public ValueExprs()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares the backing arrays. A null argument is dereferenced, so it throws instead of
        /// returning false. Equals filters null out through its type test.
        /// </summary>
        public virtual bool eq(ValueExprs obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is ValueExprs && this.eq((ValueExprs)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Only add, put and insert check for null, so every stored element is non-null. remove and
        /// move pass their indexes straight to the array.
        /// </summary>
        public virtual ValueExprs add(ValueExpr elem)
        {
            SchemaException.ensure(elem != null);
            return new ValueExprs(this.arr.add(elem));
        }

        public virtual ValueExprs put(int i, ValueExpr elem)
        {
            SchemaException.ensure(elem != null);
            return new ValueExprs(this.arr.put(i, elem));
        }

        public virtual ValueExprs insert(int pos, ValueExpr elem)
        {
            SchemaException.ensure(elem != null);
            return new ValueExprs(this.arr.insert(pos, elem));
        }

        public virtual ValueExprs remove(int index)
        {
            return new ValueExprs(this.arr.remove(index));
        }

        public virtual ValueExprs move(int oldpos, int newpos)
        {
            return new ValueExprs(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends through add, so each element is null-checked again and one intermediate list is
        /// built per element. An empty argument returns this same instance. For example, a 3-item
        /// list concatenated with a 2-item list goes through two adds and ends with 5 items.
        /// </summary>
        public virtual ValueExprs concat(ValueExprs obj)
        {
            ValueExprs result = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual ValueExpr get(int ix)
        {
            return (ValueExpr)this.arr.get(ix);
        }

        public virtual int find(ValueExpr elem)
        {
            return this.arr.find(elem);
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); ++i)
            {
                sb.append((Object)this.get(i));
                // The separator is written after every item but the last, so two items give [a, b]
                // and an empty list gives [].
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Applies the J# runtime clone rules first, so CloneNotSupportedException can be
            // thrown, as the attribute declares, before the shallow copy is made.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
