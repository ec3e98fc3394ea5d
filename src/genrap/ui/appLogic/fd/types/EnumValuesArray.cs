/*
 * Wraps an ObjectArray of EnumValue elements as an immutable list. Every change method delegates
 * to the ObjectArray and wraps the result in a new instance, leaving the receiver as it was. EMPTY
 * and the public constructor both start from ObjectArray.ZERO. Element insertions reject null, and
 * equality and hashing are delegated to the backing array.
 */
namespace genrap.ui.appLogic.fd.types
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
    /// Immutable ordered list of the enum values edited in the format dialog.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EnumValuesArray : ImmObject
    {
        public static readonly EnumValuesArray EMPTY = new EnumValuesArray(ObjectArray.ZERO);

        private readonly ObjectArray arr;

        private EnumValuesArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        public EnumValuesArray()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Has no null or identity check: equality is just the backing arrays' Equals, and the
        /// argument must be non-null because obj.arr is read directly.
        /// </summary>
        public virtual bool eq(EnumValuesArray obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is EnumValuesArray && this.eq((EnumValuesArray)obj);
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// Rejects null through SchemaException.ensure; elements enter only through add, put and
        /// insert, and all three check, which is what lets get cast without a check.
        /// </summary>
        public virtual EnumValuesArray add(genrap.ufn.intf.types.EnumValue elem)
        {
            SchemaException.ensure(elem != null);
            return new EnumValuesArray(this.arr.add(elem));
        }

        /// <summary>
        /// Index checks for put, insert, remove and move are left to ObjectArray; this class
        /// performs none itself.
        /// </summary>
        public virtual EnumValuesArray put(int i, genrap.ufn.intf.types.EnumValue elem)
        {
            SchemaException.ensure(elem != null);
            return new EnumValuesArray(this.arr.put(i, elem));
        }

        public virtual EnumValuesArray insert(int pos, genrap.ufn.intf.types.EnumValue elem)
        {
            SchemaException.ensure(elem != null);
            return new EnumValuesArray(this.arr.insert(pos, elem));
        }

        public virtual EnumValuesArray remove(int index)
        {
            return new EnumValuesArray(this.arr.remove(index));
        }

        public virtual EnumValuesArray move(int oldpos, int newpos)
        {
            return new EnumValuesArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order through add, creating one new instance per element; with
        /// an empty obj the receiver itself is returned.
        /// </summary>
        public virtual EnumValuesArray concat(EnumValuesArray obj)
        {
            EnumValuesArray result = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual genrap.ufn.intf.types.EnumValue get(int ix)
        {
            return (genrap.ufn.intf.types.EnumValue)this.arr.get(ix);
        }

        public virtual int find(genrap.ufn.intf.types.EnumValue elem)
        {
            return this.arr.find(elem);
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            // Separators go only between elements, so two elements print as [a, b] and none print
            // as [].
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
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
