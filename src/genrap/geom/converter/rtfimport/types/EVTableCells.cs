/*
 * Keeps the cells of one imported table row as an ordered list of EVTableCellOption values. Each
 * change returns a new EVTableCells built from the ObjectArray operation of the same name. add,
 * put and insert refuse null elements, and get casts the stored value back to EVTableCellOption.
 * Equality and hash are taken from the array alone.
 */
namespace genrap.geom.converter.rtfimport.types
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
    /// Immutable ordered list of the cells of one imported table row; a cell is a real cell or covered.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVTableCells : ImmObject
    {
        public static readonly EVTableCells EMPTY = new EVTableCells(ObjectArray.ZERO);

        private readonly ObjectArray arr;

        private EVTableCells(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// The public constructor wraps ObjectArray.ZERO, the same array EMPTY uses.
        /// </summary>
        public EVTableCells()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(EVTableCells obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is EVTableCells && this.eq((EVTableCells)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual EVTableCells add(EVTableCellOption elem)
        {
            SchemaException.ensure(elem != null);
            return new EVTableCells(this.arr.add(elem));
        }

        public virtual EVTableCells put(int i, EVTableCellOption elem)
        {
            SchemaException.ensure(elem != null);
            return new EVTableCells(this.arr.put(i, elem));
        }

        public virtual EVTableCells insert(int pos, EVTableCellOption elem)
        {
            SchemaException.ensure(elem != null);
            return new EVTableCells(this.arr.insert(pos, elem));
        }

        public virtual EVTableCells remove(int index)
        {
            // remove, move and find pass their indexes straight to ObjectArray. Range handling is
            // left to it.
            return new EVTableCells(this.arr.remove(index));
        }

        public virtual EVTableCells move(int oldpos, int newpos)
        {
            return new EVTableCells(this.arr.move(oldpos, newpos));
        }

        public virtual EVTableCells concat(EVTableCells obj)
        {
            // concat appends the argument's cells one at a time through add, so each is
            // null-checked. Example: [a, b] concat [c] gives [a, b, c], and neither input changes.
            EVTableCells result = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual EVTableCellOption get(int ix)
        {
            return (EVTableCellOption)this.arr.get(ix);
        }

        public virtual int find(EVTableCellOption elem)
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
            // ObjectImpl.clone(this) is called first and its result discarded. The copy returned
            // comes from base.MemberwiseClone.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
