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
    /// <summary>
    /// Tagged union of code-generation hints. Variants 0, 2, 5 and 6 carry a payload, and variants
    /// 1, 3, 4 and 7 carry none.
    /// </summary>
    [vjc::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class JavaHint: ImmObject
    {
        private const int TYPE_HASH = -517439511;
        private int hash;
        /// <summary>
        /// Shared instances for the payload-less variants, returned by the matching create methods.
        /// </summary>
        private static readonly JavaHint CONST_MODELMANIPULATOR = new JavaHint(1);
        private static readonly JavaHint CONST_LIST = new JavaHint(3);
        private static readonly JavaHint CONST_GENERATEMETA = new JavaHint(4);
        private static readonly JavaHint CONST_NIANIOACC = new JavaHint(7);
        private readonly int variant;
        private readonly Object value;
        /// <summary>
        /// For the payload-less variants only. Value stays null, which eq and GetHashCode handle.
        /// </summary>
        private JavaHint(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Rejects a null payload for the variants that carry one.
        /// </summary>
        private JavaHint(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// Each variant number below must match its is* test. Renumbering changes equality and hash
        /// codes.
        /// </summary>
        static public JavaHint createType(PrimitiveTypeHint value)
        {
            var obj = new JavaHint(0, value);
            return obj;
        }
        /// <summary>
        /// Returns the shared instance, so repeated calls yield the same reference.
        /// </summary>
        static public JavaHint createModelManipulator()
        {
            var obj = JavaHint.CONST_MODELMANIPULATOR;
            return obj;
        }
        static public JavaHint createDictionary(DictKey value)
        {
            var obj = new JavaHint(2, value);
            return obj;
        }
        static public JavaHint createList()
        {
            var obj = JavaHint.CONST_LIST;
            return obj;
        }
        static public JavaHint createGenerateMeta()
        {
            var obj = JavaHint.CONST_GENERATEMETA;
            return obj;
        }
        static public JavaHint createGenerateMetaWithVariant(VariantName value)
        {
            var obj = new JavaHint(5, value);
            return obj;
        }
        static public JavaHint createNianio(NianioTypeHint value)
        {
            var obj = new JavaHint(6, value);
            return obj;
        }
        static public JavaHint createNianioAcc()
        {
            var obj = JavaHint.CONST_NIANIOACC;
            return obj;
        }
        /// <summary>
        /// Convenience helper that wraps a bare name in DictKey first.
        /// </summary>
        static public JavaHint mkDictionary(System.String name)
        {
            var ret = JavaHint.createDictionary(DictKey.create(name));
            return ret;
        }
        static public JavaHint mkGenerateMetaWithVariant(System.String name)
        {
            var ret = JavaHint.createGenerateMetaWithVariant(VariantName.create(name));
            return ret;
        }
        /// <summary>
        /// extCmdsOrNull is passed to NianioTypeHint.create unchanged.
        /// </summary>
        static public JavaHint mkNianio(NianioElemInfo state, NianioElemInfo extCmdsOrNull)
        {
            var ret = JavaHint.createNianio(NianioTypeHint.create(state, extCmdsOrNull));
            return ret;
        }
        virtual public bool isType()
        {
            var ret = this.variant == 0;
            return ret;
        }
        /// <summary>
        /// Fails through ensure on any other variant, before the cast.
        /// </summary>
        virtual public PrimitiveTypeHint asType()
        {
            SchemaException.ensure(this.isType());
            var ret = (PrimitiveTypeHint) this.value;
            return ret;
        }
        virtual public bool isModelManipulator()
        {
            var ret = this.variant == 1;
            return ret;
        }
        virtual public bool isDictionary()
        {
            var ret = this.variant == 2;
            return ret;
        }
        virtual public DictKey asDictionary()
        {
            SchemaException.ensure(this.isDictionary());
            var ret = (DictKey) this.value;
            return ret;
        }
        virtual public bool isList()
        {
            var ret = this.variant == 3;
            return ret;
        }
        virtual public bool isGenerateMeta()
        {
            var ret = this.variant == 4;
            return ret;
        }
        virtual public bool isGenerateMetaWithVariant()
        {
            var ret = this.variant == 5;
            return ret;
        }
        virtual public VariantName asGenerateMetaWithVariant()
        {
            SchemaException.ensure(this.isGenerateMetaWithVariant());
            var ret = (VariantName) this.value;
            return ret;
        }
        virtual public bool isNianio()
        {
            var ret = this.variant == 6;
            return ret;
        }
        virtual public NianioTypeHint asNianio()
        {
            SchemaException.ensure(this.isNianio());
            var ret = (NianioTypeHint) this.value;
            return ret;
        }
        virtual public bool isNianioAcc()
        {
            var ret = this.variant == 7;
            return ret;
        }
        /// <summary>
        /// Accepts exactly variants 0 to 7 and throws for anything else.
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
        /// Payload variants also run their typed accessor, so a mismatched payload fails here.
        /// Payload-less variants do nothing.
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
        /// Payload-less variants print as a bare name. The others print as name(payload).
        /// </summary>
        public override System.String ToString()
        {
            if (this.isType()) {
                var ret = "type(" + this.asType() + ")";
                return ret;
            }
            if (this.isModelManipulator()) {
                var ret_ = "modelManipulator";
                return ret_;
            }
            if (this.isDictionary()) {
                var ret_ = "dictionary(" + this.asDictionary() + ")";
                return ret_;
            }
            if (this.isList()) {
                var ret_ = "list";
                return ret_;
            }
            if (this.isGenerateMeta()) {
                var ret_ = "generateMeta";
                return ret_;
            }
            if (this.isGenerateMetaWithVariant()) {
                var ret_ = "generateMetaWithVariant(" + this.asGenerateMetaWithVariant() + ")";
                return ret_;
            }
            if (this.isNianio()) {
                var ret_ = "nianio(" + this.asNianio() + ")";
                return ret_;
            }
            if (this.isNianioAcc()) {
                var ret_ = "nianioAcc";
                return ret_;
            }
            throw SchemaException.err();
        }
        /// <summary>
        /// Equal when the variants match and the payloads are equal by value. Two payload-less
        /// hints of the same variant are always equal.
        /// </summary>
        virtual public bool eq(JavaHint obj)
        {
            if (obj == null) {
                return false;
            }
            if ((System.Object) this == (System.Object) obj) {
                return true;
            }
            var ret = (this.variant == obj.variant) && ((this.value == null) ? obj.value == null : ((obj.value != null) && this.value.Equals(obj.value)));
            return ret;
        }
        public override bool Equals(System.Object obj)
        {
            var a = obj;
            var ret = (a != null) && (a is JavaHint && this.eq((JavaHint) a));
            return ret;
        }
        public override int GetHashCode()
        {
            if (this.hash == 0) {
                // Variant seed. For example, variant 3 gives 3*(3-79)+1601 = 1373, and variant 7
                // gives 1097.
                var a = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    var x = this.value;
                    a = a ^ ((x is System.String) ? vjl::StringImpl.hashCode((System.String) x) : vjl::ObjectImpl.hashCode(x));
                }
                else {
                    // Payload-less variants mix in TYPE_HASH, so their hashes differ only through
                    // the variant seed.
                    a = a ^ JavaHint.TYPE_HASH;
                }
                // 0 stays reserved to mean "not computed", so it is replaced by TYPE_HASH.
                this.hash = (a != 0) ? a : JavaHint.TYPE_HASH;
            }
            var ret = this.hash;
            return ret;
        }
        [vjc::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [vjc::JavaFlags(4227077)]
        virtual public Object MemberwiseClone()
        {
            vjl::ObjectImpl.clone(this);
            var res_ = base.MemberwiseClone();
            return res_;
        }
    }
}
