/*
 * Wraps an ObjectArray as an immutable, typed list of JavaHint values. Each edit method passes the
 * request to the ObjectArray and returns a new JavaHints around the result. add, put and insert
 * first check that the hint is non-null. Equality and hashing are taken from the ObjectArray, so
 * they agree with each other.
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
    public class JavaHints: ImmObject
    {
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO, with the same contents the public constructor
        /// creates.
        /// </summary>
        public static readonly JavaHints EMPTY = new JavaHints();
        private readonly ObjectArray arr;
        private JavaHints(ObjectArray arr)
        {
            this.arr = arr;
        }
        public JavaHints(): this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Needs a non-null argument because it reads obj.arr directly; Equals rules out null and
        /// other types before calling it.
        /// </summary>
        virtual public bool eq(JavaHints obj)
        {
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(System.Object obj)
        {
            var a = obj;
            return (a != null) && (a is JavaHints && this.eq((JavaHints) a));
        }
        virtual public int size()
        {
            return this.arr.size();
        }
        /// <summary>
        /// The result of arr.add goes into a new JavaHints; the readonly arr of this instance is
        /// not reassigned.
        /// </summary>
        virtual public JavaHints add(JavaHint elem)
        {
            SchemaException.ensure(elem != null);
            return new JavaHints(this.arr.add(elem));
        }
        virtual public JavaHints put(int i, JavaHint elem)
        {
            SchemaException.ensure(elem != null);
            return new JavaHints(this.arr.put(i, elem));
        }
        virtual public JavaHints insert(int pos, JavaHint elem)
        {
            SchemaException.ensure(elem != null);
            return new JavaHints(this.arr.insert(pos, elem));
        }
        virtual public JavaHints remove(int index)
        {
            return new JavaHints(this.arr.remove(index));
        }
        virtual public JavaHints move(int oldpos, int newpos)
        {
            return new JavaHints(this.arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Adds the hints of obj one by one at the end, so [list] concat [generateMeta] gives
        /// [list, generateMeta]; an empty obj returns this same instance.
        /// </summary>
        virtual public JavaHints concat(JavaHints obj)
        {
            var b = this;
            for (var i = 0; i < obj.size(); i++) {
                b = b.add(obj.get(i));
            }
            return b;
        }
        /// <summary>
        /// Casts the stored element back to JavaHint.
        /// </summary>
        virtual public JavaHint get(int ix)
        {
            return (JavaHint) this.arr.get(ix);
        }
        virtual public int find(JavaHint elem)
        {
            return this.arr.find(elem);
        }
        /// <summary>
        /// The separator is written only between elements, so the singleton hints render as [list,
        /// nianioAcc] and an empty list renders as [].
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
        /// Hashing is delegated to the ObjectArray, the same contents eq compares.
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
