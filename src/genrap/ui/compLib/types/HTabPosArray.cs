/*
 * Immutable, typed list of HTabPos values built on ObjectArray. Every editing method passes the
 * change to the wrapped ObjectArray and wraps the returned array in a fresh HTabPosArray, so the
 * receiver is left as it was. The methods that store an element reject null first. The get method
 * casts each stored object back to HTabPos. Equality and hashing are delegated to the wrapped
 * array.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.compLib.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;
namespace genrap.ui.compLib.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HTabPosArray : ImmObject
    {
        /// <summary>
        /// Shared empty list, usable as the starting point for building lists with add.
        /// </summary>
        public static readonly genrap.ui.compLib.types.HTabPosArray EMPTY = new genrap.ui.compLib.types.HTabPosArray();
        private readonly ObjectArray arr;
        private HTabPosArray(ObjectArray arr)
            : base()
        {
            this.arr = arr;
        }
        /// <summary>
        /// The public constructor starts from the same ObjectArray.ZERO that EMPTY wraps.
        /// </summary>
        public HTabPosArray()
            : this(ObjectArray.ZERO)
        {
        }
        public virtual System.Boolean eq(genrap.ui.compLib.types.HTabPosArray obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override System.Boolean Equals(System.Object obj)
        {
            return (obj is genrap.ui.compLib.types.HTabPosArray && eq((genrap.ui.compLib.types.HTabPosArray)obj));
        }
        public virtual System.Int32 size()
        {
            return this.arr.size();
        }
        /// <summary>
        /// Returns a new list built from the wrapped array's add with elem; a null elem fails the
        /// ensure before the array is touched.
        /// </summary>
        public virtual genrap.ui.compLib.types.HTabPosArray add(genrap.ui.compLib.types.HTabPos elem)
        {
            SchemaException.ensure(null != elem);
            return new genrap.ui.compLib.types.HTabPosArray(this.arr.add(elem));
        }
        public virtual genrap.ui.compLib.types.HTabPosArray put(System.Int32 i, genrap.ui.compLib.types.HTabPos elem)
        {
            SchemaException.ensure(null != elem);
            return new genrap.ui.compLib.types.HTabPosArray(this.arr.put(i, elem));
        }
        public virtual genrap.ui.compLib.types.HTabPosArray insert(System.Int32 pos, genrap.ui.compLib.types.HTabPos elem)
        {
            SchemaException.ensure(null != elem);
            return new genrap.ui.compLib.types.HTabPosArray(this.arr.insert(pos, elem));
        }
        public virtual genrap.ui.compLib.types.HTabPosArray remove(System.Int32 index)
        {
            return new genrap.ui.compLib.types.HTabPosArray(this.arr.remove(index));
        }
        public virtual genrap.ui.compLib.types.HTabPosArray move(System.Int32 oldpos, System.Int32 newpos)
        {
            return new genrap.ui.compLib.types.HTabPosArray(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends the elements of obj one at a time through add, so each step builds a new list:
        /// for example, [a] concat [b, c] goes from [a] to [a, b] to [a, b, c]. Neither the
        /// receiver nor obj is changed.
        /// </summary>
        public virtual genrap.ui.compLib.types.HTabPosArray concat(genrap.ui.compLib.types.HTabPosArray obj)
        {
            genrap.ui.compLib.types.HTabPosArray _r = this;
            System.Int32 _i = 0;
            while (_i < obj.size())
            {
                _r = _r.add(obj.get(_i));
                _i = _i + 1;
            }
            return _r;
        }
        public virtual genrap.ui.compLib.types.HTabPos get(System.Int32 ix)
        {
            return (genrap.ui.compLib.types.HTabPos)this.arr.get(ix);
        }
        public virtual System.Int32 find(genrap.ui.compLib.types.HTabPos elem)
        {
            return this.arr.find(elem);
        }
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            // Writes the elements as "[a, b, c]"; the separator follows every element but the
            // last, and an empty list gives "[]".
            for (System.Int32 i = 0; i < size(); i++)
            {
                buf.append(get(i));
                if (i < size() - 1)
                    buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
    }
}
