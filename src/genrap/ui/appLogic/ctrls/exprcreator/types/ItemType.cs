/*
 * Represents a tagged union of nine item kinds, holding an integer variant tag and an optional
 * payload. The factory methods fix both the tag and the payload type. Variant 0 carries nothing
 * and is one shared instance. Variants 1 and 2 carry a StackContext, variant 4 a string, and
 * variants 3 and 5 through 8 a boxed java.lang.Boolean. Each isX method tests the tag, and each
 * asX method checks the tag through SchemaException.ensure before casting the payload. Equality
 * and hashing combine tag and payload, and the hash is computed once and then cached in a mutable
 * field.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types
{
    using System;
    using schema.runtime.@internal;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using StringBuffer = java.lang.StringBuffer;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ItemType : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Used when the payload is null, which happens only for the value variant. It also
        /// replaces a computed hash that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1242177805;
        /// <summary>
        /// Hash cache, where zero means not yet computed; GetHashCode relies on this.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Shared instance for variant 0. createValue returns it, so every value item is this same
        /// object.
        /// </summary>
        private static readonly ItemType CONST_VALUE = new ItemType(0);
        /// <summary>
        /// Tag from 0 to 8, set by the factories; the isX tests compare against it.
        /// </summary>
        private readonly int variant;
        private readonly System.Object value;

        /// <summary>
        /// Payload-free constructor; only CONST_VALUE uses it, which leaves value null.
        /// </summary>
        private ItemType(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private ItemType(int variant, System.Object value)
        {
            this.hash = 0;
            // Rejects a null payload, so every item built through this constructor has a non-null
            // value for the asX casts to read.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ItemType createValue()
        {
            return ItemType.CONST_VALUE;
        }

        public static ItemType createAttribute(StackContext value)
        {
            return new ItemType(1, value);
        }

        public static ItemType createRef(StackContext value)
        {
            return new ItemType(2, value);
        }

        public static ItemType createValueParam(bool value)
        {
            // The flag is boxed so every variant can share the single Object field; asValueParam
            // unboxes it again.
            return new ItemType(3, new java.lang.Boolean(value));
        }

        public static ItemType createEntityParam(String value)
        {
            return new ItemType(4, value);
        }

        public static ItemType createPlain(bool value)
        {
            return new ItemType(5, new java.lang.Boolean(value));
        }

        public static ItemType createFunction(bool value)
        {
            return new ItemType(6, new java.lang.Boolean(value));
        }

        public static ItemType createEntity(bool value)
        {
            return new ItemType(7, new java.lang.Boolean(value));
        }

        public static ItemType createUnknown(bool value)
        {
            return new ItemType(8, new java.lang.Boolean(value));
        }

        public static ItemType mkAttribute(int level, Refs refs)
        {
            // Builds the StackContext in one step. StackContext.create rejects a null refs, so a
            // null refs fails before any item is made.
            return ItemType.createAttribute(StackContext.create(level, refs));
        }

        public static ItemType mkRef(int level, Refs refs)
        {
            return ItemType.createRef(StackContext.create(level, refs));
        }

        public virtual bool isValue()
        {
            return this.variant == 0;
        }

        public virtual bool isAttribute()
        {
            return this.variant == 1;
        }

        public virtual StackContext asAttribute()
        {
            // Fails through SchemaException.ensure when called on another variant, instead of
            // casting the wrong payload; the same guard protects each asX method below.
            SchemaException.ensure(this.isAttribute());
            return (StackContext)this.value;
        }

        public virtual bool isRef()
        {
            return this.variant == 2;
        }

        public virtual StackContext asRef()
        {
            SchemaException.ensure(this.isRef());
            return (StackContext)this.value;
        }

        public virtual bool isValueParam()
        {
            return this.variant == 3;
        }

        public virtual bool asValueParam()
        {
            SchemaException.ensure(this.isValueParam());
            return ((java.lang.Boolean)this.value).booleanValue();
        }

        public virtual bool isEntityParam()
        {
            return this.variant == 4;
        }

        public virtual String asEntityParam()
        {
            SchemaException.ensure(this.isEntityParam());
            return (String)this.value;
        }

        public virtual bool isPlain()
        {
            return this.variant == 5;
        }

        public virtual bool asPlain()
        {
            SchemaException.ensure(this.isPlain());
            return ((java.lang.Boolean)this.value).booleanValue();
        }

        public virtual bool isFunction()
        {
            return this.variant == 6;
        }

        public virtual bool asFunction()
        {
            SchemaException.ensure(this.isFunction());
            return ((java.lang.Boolean)this.value).booleanValue();
        }

        public virtual bool isEntity()
        {
            return this.variant == 7;
        }

        public virtual bool asEntity()
        {
            SchemaException.ensure(this.isEntity());
            return ((java.lang.Boolean)this.value).booleanValue();
        }

        public virtual bool isUnknown()
        {
            return this.variant == 8;
        }

        public virtual bool asUnknown()
        {
            SchemaException.ensure(this.isUnknown());
            return ((java.lang.Boolean)this.value).booleanValue();
        }

        public virtual void match()
        {
            // Throws Err.errM for a tag outside the nine known variants; the known variants pass
            // through without effect.
            if (this.isValue())
            {
            }
            else if (this.isAttribute())
            {
            }
            else if (this.isRef())
            {
            }
            else if (this.isValueParam())
            {
            }
            else if (this.isEntityParam())
            {
            }
            else if (this.isPlain())
            {
            }
            else if (this.isFunction())
            {
            }
            else if (this.isEntity())
            {
            }
            else if (this.isUnknown())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            // Works like match, but calls the accessor for each payload-carrying variant, so that
            // accessor's ensure check and cast run. The unpacked value is discarded.
            if (this.isValue())
            {
            }
            else if (this.isAttribute())
            {
                this.asAttribute();
            }
            else if (this.isRef())
            {
                this.asRef();
            }
            else if (this.isValueParam())
            {
                this.asValueParam();
            }
            else if (this.isEntityParam())
            {
                this.asEntityParam();
            }
            else if (this.isPlain())
            {
                this.asPlain();
            }
            else if (this.isFunction())
            {
                this.asFunction();
            }
            else if (this.isEntity())
            {
                this.asEntity();
            }
            else if (this.isUnknown())
            {
                this.asUnknown();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override System.String ToString()
        {
            // Formats the variant name followed by its payload in parentheses. For example,
            // createPlain(true) gives plain(true) and createValue gives value. StackContext
            // payloads print through their own ToString.
            if (this.isValue())
            {
                return "value";
            }
            else if (this.isAttribute())
            {
                return new StringBuffer().append("attribute(").append(this.asAttribute()).append(")").ToString();
            }
            else if (this.isRef())
            {
                return new StringBuffer().append("ref(").append(this.asRef()).append(")").ToString();
            }
            else if (this.isValueParam())
            {
                return new StringBuffer().append("valueParam(").append(this.asValueParam()).append(")").ToString();
            }
            else if (this.isEntityParam())
            {
                return new StringBuffer().append("entityParam(").append(this.asEntityParam()).append(")").ToString();
            }
            else if (this.isPlain())
            {
                return new StringBuffer().append("plain(").append(this.asPlain()).append(")").ToString();
            }
            else if (this.isFunction())
            {
                return new StringBuffer().append("function(").append(this.asFunction()).append(")").ToString();
            }
            else if (this.isEntity())
            {
                return new StringBuffer().append("entity(").append(this.asEntity()).append(")").ToString();
            }
            else if (this.isUnknown())
            {
                return new StringBuffer().append("unknown(").append(this.asUnknown()).append(")").ToString();
            }
            else
            {
                // A tag outside 0 to 8 makes formatting fail with SchemaException.err.
                throw SchemaException.err();
            }
        }

        public virtual bool eq(ItemType obj)
        {
            // Two items are equal when they are the same reference, or when they have the same tag
            // and payloads equal by Equals; two null payloads (variant 0) count as equal. For
            // example, two createEntityParam("a") items are equal through string equality, and two
            // mkRef calls with equal level and refs are equal through StackContext.eq.
            return obj != null && (this == obj || this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)));
        }

        public override bool Equals(System.Object obj)
        {
            return obj is ItemType && this.eq((ItemType)obj);
        }

        public override int GetHashCode()
        {
            // Computes the hash once and caches it. A result of zero is stored as TYPE_HASH so the
            // cache never holds the zero marker after computing.
            if (this.hash == 0)
            {
                // Spreads the tag: variant 0 gives 1601, and variant 3 gives 3 * (3 - 79) + 1601 =
                // 1373.
                int res = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    System.Object o = this.value;
                    // Strings hash through StringImpl.hashCode; every other payload hashes through
                    // ObjectImpl.hashCode.
                    res ^= (o is String) ? StringImpl.hashCode((String)o) : ObjectImpl.hashCode(o);
                }
                else
                {
                    // Only variant 0 reaches this branch, which gives 1601 ^ TYPE_HASH.
                    res ^= TYPE_HASH;
                }
                this.hash = res == 0 ? TYPE_HASH : res;
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // Calls ObjectImpl.clone on this instance, then returns the shallow copy from
            // base.MemberwiseClone, which shares the payload and the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
