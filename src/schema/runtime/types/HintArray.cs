/*
 * Wraps an ObjectArray as an immutable, typed list of Hint values. Every edit hands off to the
 * ObjectArray and returns a new HintArray around the result. add, put and insert reject a null
 * hint through SchemaException.ensure. eq and GetHashCode both use the ObjectArray, so the two
 * stay consistent.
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
    public class HintArray: ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectArray.ZERO, with the same contents the public
        /// constructor builds.
        /// </summary>
        public static readonly HintArray EMPTY = new HintArray();
        private readonly ObjectArray arr;
        private HintArray(ObjectArray arr)
        {
            this.arr = arr;
        }
        public HintArray(): this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Reads obj.arr directly, so the argument must be non-null; Equals filters out null and
        /// other types first.
        /// </summary>
        virtual public bool eq(HintArray obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj)
        {
            var a = obj;
            return (a != null) && (a is HintArray && this.eq((HintArray) a));
        }
        virtual public int size()
        {
            return this.arr.size();
        }
        /// <summary>
        /// Wraps what arr.add returns instead of reassigning this instance's readonly arr.
        /// </summary>
        virtual public HintArray add(Hint elem)
        {
            SchemaException.ensure(elem != null);
            return new HintArray(this.arr.add(elem));
        }
        virtual public HintArray put(int i, Hint elem)
        {
            SchemaException.ensure(elem != null);
            return new HintArray(this.arr.put(i, elem));
        }
        virtual public HintArray insert(int pos, Hint elem)
        {
            SchemaException.ensure(elem != null);
            return new HintArray(this.arr.insert(pos, elem));
        }
        virtual public HintArray remove(int index)
        {
            return new HintArray(this.arr.remove(index));
        }
        virtual public HintArray move(int oldpos, int newpos)
        {
            return new HintArray(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends the hints of obj in order, so [a] concat [b, c] yields [a, b, c]; an empty obj
        /// returns this same instance.
        /// </summary>
        virtual public HintArray concat(HintArray obj)
        {
            var b = this;
            for (var i = 0; i < obj.size(); i++) {
                b = b.add(obj.get(i));
            }
            return b;
        }
        /// <summary>
        /// Casts the stored element back to Hint.
        /// </summary>
        virtual public Hint get(int ix)
        {
            return (Hint) this.arr.get(ix);
        }
        virtual public int find(Hint elem)
        {
            return this.arr.find(elem);
        }
        /// <summary>
        /// Separators appear only between elements, giving [] when empty and [java(list), xml(...)]
        /// for two hints.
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
        /// Delegates to the ObjectArray, matching the rule eq uses.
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
