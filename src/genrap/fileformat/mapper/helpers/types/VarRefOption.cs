/*
 * Represents a tagged choice among four payloads, selected by the integer variant: 0 global and 1
 * folioNew each carry a VarRef, 2 wordy carries a VarRefWordyStruct, and 3 id carries a string.
 * Instances come only from the create methods or mkWordy, and the constructor rejects a null
 * payload. Each isX test reads the tag. Each asX accessor checks its tag with
 * SchemaException.ensure before casting, so reading the wrong variant is rejected instead of
 * returning a wrongly typed value. Equality and the cached hash combine the tag with the payload.
 */
namespace genrap.fileformat.mapper.helpers.types
{
    using System;
    using schema;
    using schema.runtime;
    using schema.runtime.types;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.constructors;
    using schema.runtime.@internal.datatypes;

    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VarRefOption : ImmObject
    {
        private const int TYPE_HASH = -474547295;

        int hash;
        /// <summary>
        /// Tag from 0 to 3, fixed by the factory that was used; the runtime type of value follows
        /// from it.
        /// </summary>
        readonly int variant;
        readonly object value;

        VarRefOption(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static VarRefOption createGlobal(genrap.fileformat.types.document.VarRef value)
        {
            return new VarRefOption(0, value);
        }

        public static VarRefOption createFolioNew(genrap.fileformat.types.document.VarRef value)
        {
            return new VarRefOption(1, value);
        }

        public static VarRefOption createWordy(VarRefWordyStruct value)
        {
            return new VarRefOption(2, value);
        }

        public static VarRefOption createId(string value)
        {
            return new VarRefOption(3, value);
        }

        /// <summary>
        /// Builds the wordy variant from its four parts; VarRefWordyStruct.create rejects a null in
        /// any of them.
        /// </summary>
        public static VarRefOption mkWordy(string mainId, genrap.fileformat.types.document.VarRef value, genrap.fileformat.types.document.VarRef major, genrap.fileformat.types.document.VarRef minor)
        {
            return VarRefOption.createWordy(VarRefWordyStruct.create(mainId, value, major, minor));
        }

        public virtual bool isGlobal()
        {
            return this.variant == 0;
        }

        public virtual genrap.fileformat.types.document.VarRef asGlobal()
        {
            SchemaException.ensure(this.isGlobal());
            return (genrap.fileformat.types.document.VarRef)this.value;
        }

        public virtual bool isFolioNew()
        {
            return this.variant == 1;
        }

        public virtual genrap.fileformat.types.document.VarRef asFolioNew()
        {
            SchemaException.ensure(this.isFolioNew());
            return (genrap.fileformat.types.document.VarRef)this.value;
        }

        public virtual bool isWordy()
        {
            return this.variant == 2;
        }

        public virtual VarRefWordyStruct asWordy()
        {
            SchemaException.ensure(this.isWordy());
            return (VarRefWordyStruct)this.value;
        }

        public virtual bool isId()
        {
            return this.variant == 3;
        }

        public virtual string asId()
        {
            SchemaException.ensure(this.isId());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
        }

        /// <summary>
        /// Checks only that the tag is one of the four known variants, reports the instance through
        /// Err.errM otherwise, and returns nothing.
        /// </summary>
        public virtual void match()
        {
            if (!this.isGlobal() && !this.isFolioNew() && !this.isWordy() && !this.isId())
                throw ocean.common.Err.errM((object)this);
        }

        /// <summary>
        /// Calls the accessor for the current variant and discards its result, so both the tag
        /// check and the payload cast run; an unknown tag is reported through Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isGlobal())
                this.asGlobal();
            else if (this.isFolioNew())
                this.asFolioNew();
            else if (this.isWordy())
                this.asWordy();
            else if (this.isId())
                this.asId();
            else
                throw ocean.common.Err.errM((object)this);
        }

        /// <summary>
        /// Wraps the payload's string form in the variant name, so createId("x") prints as "id(x)".
        /// </summary>
        public override string ToString()
        {
            if (this.isGlobal())
                return "global" + "(" + this.asGlobal() + ")";
            if (this.isFolioNew())
                return "folioNew" + "(" + this.asFolioNew() + ")";
            if (this.isWordy())
                return "wordy" + "(" + this.asWordy() + ")";
            if (this.isId())
                return "id" + "(" + this.asId() + ")";
            throw SchemaException.err();
        }

        /// <summary>
        /// Equal only when the tags match and the payloads are equal by Equals, so a global and a
        /// folioNew holding the same VarRef are not equal.
        /// </summary>
        public virtual bool eq(VarRefOption obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            if (this.variant != obj.variant)
                return false;
            if (this.value == null)
                return obj.value == null;
            return obj.value != null && this.value.Equals(obj.value);
        }

        public override bool Equals(object obj)
        {
            return obj is VarRefOption && this.eq((VarRefOption)obj);
        }

        /// <summary>
        /// The tag seeds the hash as variant*(variant-79)+1601, which gives 1601, 1523, 1447 and
        /// 1373 for tags 0 to 3, so equal payloads under different tags usually hash apart. The
        /// payload's hash is then XOR-ed in. A zero result becomes TYPE_HASH so the cache stays
        /// set.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    object current = this.value;
                    result ^= current is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)current) : com.ms.vjsharp.lang.ObjectImpl.hashCode(current);
                }
                else
                {
                    result ^= TYPE_HASH;
                }
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Runs the runtime clone check, then returns a shallow copy that includes the cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
