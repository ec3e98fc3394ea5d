/*
 * Wraps an ObjectArray as an immutable, typed list of Field values. Each edit (add, put, insert,
 * remove, move) passes through to the ObjectArray and wraps what it returns in a new FieldArray.
 * add, put and insert first require a non-null field. Equality and hash code come straight from
 * the underlying ObjectArray.
 */
#pragma warning disable 1591

using System;
using vjc = global::com.ms.vjsharp.cor;
using vjl = global::com.ms.vjsharp.lang;
using vju = global::com.ms.vjsharp.util;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace schema.runtime.types
{
    [vjc::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FieldArray: ImmObject
    {
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO, the same contents the public constructor
        /// produces.
        /// </summary>
        public static readonly FieldArray EMPTY = new FieldArray();
        private readonly ObjectArray arr;
        private FieldArray(ObjectArray arr)
        {
            this.arr = arr;
        }
        public FieldArray(): this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Reads obj.arr directly, so it needs a non-null argument; Equals screens out null and
        /// other types before calling it.
        /// </summary>
        virtual public bool eq(FieldArray obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj)
        {
            var a = obj;
            return (a != null) && (a is FieldArray && this.eq((FieldArray) a));
        }
        virtual public int size()
        {
            return this.arr.size();
        }
        /// <summary>
        /// The result of arr.add is wrapped in a new FieldArray; this instance's readonly arr is
        /// never reassigned.
        /// </summary>
        virtual public FieldArray add(Field elem)
        {
            SchemaException.ensure(elem != null);
            return new FieldArray(this.arr.add(elem));
        }
        virtual public FieldArray put(int i, Field elem)
        {
            SchemaException.ensure(elem != null);
            return new FieldArray(this.arr.put(i, elem));
        }
        virtual public FieldArray insert(int pos, Field elem)
        {
            SchemaException.ensure(elem != null);
            return new FieldArray(this.arr.insert(pos, elem));
        }
        virtual public FieldArray remove(int index)
        {
            return new FieldArray(this.arr.remove(index));
        }
        virtual public FieldArray move(int oldpos, int newpos)
        {
            return new FieldArray(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends the fields of obj one add at a time, so [a, b] concat [c] yields [a, b, c]; with
        /// an empty obj the loop never runs and this same instance is returned.
        /// </summary>
        virtual public FieldArray concat(FieldArray obj)
        {
            var b = this;
            for (var i = 0; i < obj.size(); i++) {
                b = b.add(obj.get(i));
            }
            return b;
        }
        /// <summary>
        /// Casts the stored element back to Field.
        /// </summary>
        virtual public Field get(int ix)
        {
            return (Field) this.arr.get(ix);
        }
        virtual public int find(Field elem)
        {
            return this.arr.find(elem);
        }
        /// <summary>
        /// The separator goes only between elements, so an empty list prints [] and two fields
        /// print [{...}, {...}].
        /// </summary>
        public override System.String ToString()
        {
            var sb = new global::java.lang.StringBuffer();
            sb.append("[");
            for (var i = 0; i < this.size(); i++) {
                sb.append((System.Object) this.get(i));
                if (i < (this.size() - 1)) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        /// <summary>
        /// Delegates to the ObjectArray, so hashing follows the same contents that eq compares.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        [vjc::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [vjc::JavaFlags(4227077)]
        virtual public Object MemberwiseClone()
        {
            vjl::ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
