/*
 * Encodes a Java-side hint as a tagged union of eight variants numbered 0 to 7, with the number in
 * variant and any payload in value. Variants 0, 2, 5 and 6 carry a PrimitiveTypeHint, DictKey,
 * VariantName or NianioTypeHint and are built by the two-argument constructor, which requires a
 * non-null payload. Variants 1, 3, 4 and 7 carry nothing and are served as shared static
 * instances. The mk methods build the payload from plain arguments and then call the matching
 * create method. Each is test compares the tag, and each as accessor checks it before casting.
 */
#pragma warning disable 1591

using System;
using ocean.common;
using vjc = global::com.ms.vjsharp.cor;
using vjl = global::com.ms.vjsharp.lang;
using vju = global::com.ms.vjsharp.util;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace schema.runtime.types
{
    [vjc::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JavaHint: ImmObject
    {
        /// <summary>
        /// XORed into the hash of the payload-free variants, and used whenever a computed hash
        /// would be zero.
        /// </summary>
        private const int TYPE_HASH = -517439511;
        private int hash;
        /// <summary>
        /// The payload-free variants are created once here, so createModelManipulator, createList,
        /// createGenerateMeta and createNianioAcc always return the same object.
        /// </summary>
        private static readonly JavaHint CONST_MODELMANIPULATOR = new JavaHint(1);
        private static readonly JavaHint CONST_LIST = new JavaHint(3);
        private static readonly JavaHint CONST_GENERATEMETA = new JavaHint(4);
        private static readonly JavaHint CONST_NIANIOACC = new JavaHint(7);
        private readonly int variant;
        private readonly Object value;
        /// <summary>
        /// Used only for the payload-free singletons; value stays null, which eq and GetHashCode
        /// handle through their null branches.
        /// </summary>
        private JavaHint(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Used by every payload-carrying create method; the non-null check keeps those variants
        /// from holding a null value.
        /// </summary>
        private JavaHint(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        static public JavaHint createType(PrimitiveTypeHint value)
        {
            return new JavaHint(0, value);
        }
        static public JavaHint createModelManipulator()
        {
            return JavaHint.CONST_MODELMANIPULATOR;
        }
        static public JavaHint createDictionary(DictKey value)
        {
            return new JavaHint(2, value);
        }
        static public JavaHint createList()
        {
            return JavaHint.CONST_LIST;
        }
        static public JavaHint createGenerateMeta()
        {
            return JavaHint.CONST_GENERATEMETA;
        }
        static public JavaHint createGenerateMetaWithVariant(VariantName value)
        {
            return new JavaHint(5, value);
        }
        static public JavaHint createNianio(NianioTypeHint value)
        {
            return new JavaHint(6, value);
        }
        static public JavaHint createNianioAcc()
        {
            return JavaHint.CONST_NIANIOACC;
        }
        /// <summary>
        /// Shortcut that wraps a plain name in a DictKey; the result is the same as
        /// createDictionary(DictKey.create(name)).
        /// </summary>
        static public JavaHint mkDictionary(System.String name)
        {
            return JavaHint.createDictionary(DictKey.create(name));
        }
        static public JavaHint mkGenerateMetaWithVariant(System.String name)
        {
            return JavaHint.createGenerateMetaWithVariant(VariantName.create(name));
        }
        /// <summary>
        /// extCmdsOrNull is passed to NianioTypeHint.create as given, so that method decides
        /// whether null is accepted.
        /// </summary>
        static public JavaHint mkNianio(NianioElemInfo state, NianioElemInfo extCmdsOrNull)
        {
            return JavaHint.createNianio(NianioTypeHint.create(state, extCmdsOrNull));
        }
        virtual public bool isType()
        {
            return this.variant == 0;
        }
        /// <summary>
        /// Fails the ensure check for any other variant, so callers test isType first or go through
        /// matchUnpack.
        /// </summary>
        virtual public PrimitiveTypeHint asType()
        {
            SchemaException.ensure(this.isType());
            return (PrimitiveTypeHint) this.value;
        }
        virtual public bool isModelManipulator()
        {
            return this.variant == 1;
        }
        virtual public bool isDictionary()
        {
            return this.variant == 2;
        }
        virtual public DictKey asDictionary()
        {
            SchemaException.ensure(this.isDictionary());
            return (DictKey) this.value;
        }
        virtual public bool isList()
        {
            return this.variant == 3;
        }
        virtual public bool isGenerateMeta()
        {
            return this.variant == 4;
        }
        virtual public bool isGenerateMetaWithVariant()
        {
            return this.variant == 5;
        }
        virtual public VariantName asGenerateMetaWithVariant()
        {
            SchemaException.ensure(this.isGenerateMetaWithVariant());
            return (VariantName) this.value;
        }
        virtual public bool isNianio()
        {
            return this.variant == 6;
        }
        virtual public NianioTypeHint asNianio()
        {
            SchemaException.ensure(this.isNianio());
            return (NianioTypeHint) this.value;
        }
        virtual public bool isNianioAcc()
        {
            return this.variant == 7;
        }
        /// <summary>
        /// Checks the variants in tag order 0 to 7 and raises Err.errM with this hint when the tag
        /// is none of them. A new variant needs a branch here, in matchUnpack and in ToString, as
        /// well as its own is method.
        /// </summary>
        virtual public void match()
        {
            if (this.isType()) {
                return;
            }
            if (this.isModelManipulator()) {
                return;
            }
            if (this.isDictionary()) {
                return;
            }
            if (this.isList()) {
                return;
            }
            if (this.isGenerateMeta()) {
                return;
            }
            if (this.isGenerateMetaWithVariant()) {
                return;
            }
            if (this.isNianio()) {
                return;
            }
            if (this.isNianioAcc()) {
                return;
            }
            throw Err.errM(this);
        }
        /// <summary>
        /// The empty branches are the payload-free variants, which have nothing to unpack; the
        /// other branches call their as accessor, which repeats the tag check and the cast.
        /// </summary>
        virtual public void matchUnpack()
        {
            if (this.isType()) {
                this.asType();
            }
            else if (this.isModelManipulator()) {
            }
            else if (this.isDictionary()) {
                this.asDictionary();
            }
            else if (this.isList()) {
            }
            else if (this.isGenerateMeta()) {
            }
            else if (this.isGenerateMetaWithVariant()) {
                this.asGenerateMetaWithVariant();
            }
            else if (this.isNianio()) {
                this.asNianio();
            }
            else if (this.isNianioAcc()) {
            }
            else {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Payload-free variants print a bare word such as list; the others wrap their payload, for
        /// example dictionary(...) with the DictKey text inside.
        /// </summary>
        public override System.String ToString()
        {
            if (this.isType()) {
                return "type(" + this.asType() + ")";
            }
            if (this.isModelManipulator()) {
                return "modelManipulator";
            }
            if (this.isDictionary()) {
                return "dictionary(" + this.asDictionary() + ")";
            }
            if (this.isList()) {
                return "list";
            }
            if (this.isGenerateMeta()) {
                return "generateMeta";
            }
            if (this.isGenerateMetaWithVariant()) {
                return "generateMetaWithVariant(" + this.asGenerateMetaWithVariant() + ")";
            }
            if (this.isNianio()) {
                return "nianio(" + this.asNianio() + ")";
            }
            if (this.isNianioAcc()) {
                return "nianioAcc";
            }
            throw SchemaException.err();
        }
        virtual public bool eq(JavaHint obj)
        {
            if (obj == null) {
                return false;
            }
            if ((System.Object) this == (System.Object) obj) {
                return true;
            }
            // A reference match covers the singletons; otherwise the tags must match and the
            // payloads must either both be null or be equal by their own Equals.
            return (this.variant == obj.variant) && ((this.value == null) ? obj.value == null : ((obj.value != null) && this.value.Equals(obj.value)));
        }
        public override bool Equals(System.Object obj)
        {
            var a = obj;
            return (a != null) && (a is JavaHint && this.eq((JavaHint) a));
        }
        public override int GetHashCode()
        {
            if (this.hash == 0) {
                // The tag part is variant*(variant-79)+1601: 1601 for type, 1523 for
                // modelManipulator, 1447 for dictionary, 1373 for list, 1301 for generateMeta,
                // 1231 for generateMetaWithVariant, 1163 for nianio and 1097 for nianioAcc.
                // Payload-free variants XOR in TYPE_HASH, so list hashes as 1373 ^ TYPE_HASH; the
                // others XOR in the payload hash.
                var a = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    var x = this.value;
                    a = a ^ ((x is System.String) ? vjl::StringImpl.hashCode((System.String) x) : vjl::ObjectImpl.hashCode(x));
                }
                else {
                    a = a ^ JavaHint.TYPE_HASH;
                }
                this.hash = (a != 0) ? a : JavaHint.TYPE_HASH;
            }
            return this.hash;
        }
        [vjc::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [vjc::JavaFlags(4227077)]
        virtual public Object MemberwiseClone()
        {
            // Returns a shallow copy; a copied singleton is a different object but is still equal
            // through eq and keeps the same cached hash.
            vjl::ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
