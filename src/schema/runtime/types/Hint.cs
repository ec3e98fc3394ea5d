/*
 * Represents a hint as a tagged union: variant 0 carries a JavaHint and variant 1 an XmlHint, both
 * held in the untyped value field. The constructor checks that the value is non-null, and the
 * create methods fix the variant. The is methods test the tag, and the as methods check it before
 * casting. Equality and hashing both use the variant together with the payload's own Equals or
 * hash.
 */
#pragma warning disable 1591

using System;
using ocean.common;
using vjc = global::com.ms.vjsharp.cor;
using vjl = global::com.ms.vjsharp.lang;
using vju = global::com.ms.vjsharp.util;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace schema.runtime.types
{
    [vjc::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Hint: ImmObject
    {
        private const int TYPE_HASH = 2249383;
        private int hash;
        /// <summary>
        /// 0 for Java and 1 for Xml; set only by the create methods.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        private Hint(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        static public Hint createJava(JavaHint value)
        {
            return new Hint(0, value);
        }
        static public Hint createXml(XmlHint value)
        {
            return new Hint(1, value);
        }
        virtual public bool isJava()
        {
            return this.variant == 0;
        }
        /// <summary>
        /// On an Xml hint this fails the ensure check instead of attempting the cast.
        /// </summary>
        virtual public JavaHint asJava()
        {
            SchemaException.ensure(this.isJava());
            return (JavaHint) this.value;
        }
        virtual public bool isXml()
        {
            return this.variant == 1;
        }
        virtual public XmlHint asXml()
        {
            SchemaException.ensure(this.isXml());
            return (XmlHint) this.value;
        }
        /// <summary>
        /// Returns quietly for either known variant and raises Err.errM with this hint for any
        /// other tag.
        /// </summary>
        virtual public void match()
        {
            if (this.isJava()) {
                return;
            }
            if (this.isXml()) {
                return;
            }
            throw Err.errM(this);
        }
        /// <summary>
        /// Like match, but it also calls the variant's accessor, which repeats the tag check and
        /// performs the cast.
        /// </summary>
        virtual public void matchUnpack()
        {
            if (this.isJava()) {
                this.asJava();
            }
            else if (this.isXml()) {
                this.asXml();
            }
            else {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Wraps the payload text; for example, a Java hint holding the list JavaHint prints
        /// java(list).
        /// </summary>
        public override System.String ToString()
        {
            if (this.isJava()) {
                return "java(" + this.asJava() + ")";
            }
            if (this.isXml()) {
                return "xml(" + this.asXml() + ")";
            }
            throw SchemaException.err();
        }
        virtual public bool eq(Hint obj)
        {
            if (obj == null) {
                return false;
            }
            if ((System.Object) this == (System.Object) obj) {
                return true;
            }
            // Hints match only when both the tag and the payload match; the payload is compared
            // with its own Equals, such as JavaHint value equality.
            return (this.variant == obj.variant) && ((this.value == null) ? obj.value == null : ((obj.value != null) && this.value.Equals(obj.value)));
        }
        public override bool Equals(System.Object obj)
        {
            var a = obj;
            return (a != null) && (a is Hint && this.eq((Hint) a));
        }
        public override int GetHashCode()
        {
            if (this.hash == 0) {
                // The tag part is variant*(variant-79)+1601, which gives 1601 for Java and
                // 1*(-78)+1601 = 1523 for Xml. The payload hash is then XORed in, with strings
                // hashed by StringImpl.hashCode. A zero result is replaced by TYPE_HASH.
                var a = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    var x = this.value;
                    a = a ^ ((x is System.String) ? vjl::StringImpl.hashCode((System.String) x) : vjl::ObjectImpl.hashCode(x));
                }
                else {
                    a = a ^ Hint.TYPE_HASH;
                }
                this.hash = (a != 0) ? a : Hint.TYPE_HASH;
            }
            return this.hash;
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
