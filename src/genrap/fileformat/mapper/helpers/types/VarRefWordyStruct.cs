/*
 * Holds an immutable record of a mainId string and three VarRef references named value, major and
 * minor, used as the payload of the wordy choice in VarRefOption. create and each setX check their
 * arguments with SchemaException.ensure, so every instance has four non-null fields. Each setter
 * copies the other three fields into a fresh instance. Equality compares mainId as a string and
 * the VarRef fields through VarRef.eq, and GetHashCode folds all four fields into a cached value.
 */
namespace genrap.fileformat.mapper.helpers.types
{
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
    public class VarRefWordyStruct : ImmObject
    {
        private const int TYPE_HASH = -845464648;

        int hash;
        readonly string mainId;
        readonly genrap.fileformat.types.document.VarRef value;
        readonly genrap.fileformat.types.document.VarRef major;
        readonly genrap.fileformat.types.document.VarRef minor;

        VarRefWordyStruct(string mainId, genrap.fileformat.types.document.VarRef value, genrap.fileformat.types.document.VarRef major, genrap.fileformat.types.document.VarRef minor)
        {
            this.hash = 0;
            this.mainId = mainId;
            this.value = value;
            this.major = major;
            this.minor = minor;
        }

        /// <summary>
        /// Arguments follow the field order; a null in any of them is rejected before the private
        /// constructor runs.
        /// </summary>
        public static VarRefWordyStruct create(string mainId, genrap.fileformat.types.document.VarRef value, genrap.fileformat.types.document.VarRef major, genrap.fileformat.types.document.VarRef minor)
        {
            SchemaException.ensure(mainId != null);
            SchemaException.ensure(value != null);
            SchemaException.ensure(major != null);
            SchemaException.ensure(minor != null);
            return new VarRefWordyStruct(mainId, value, major, minor);
        }

        public virtual string getMainId()
        {
            return this.mainId;
        }

        public virtual genrap.fileformat.types.document.VarRef getValue()
        {
            return this.value;
        }

        public virtual genrap.fileformat.types.document.VarRef getMajor()
        {
            return this.major;
        }

        public virtual genrap.fileformat.types.document.VarRef getMinor()
        {
            return this.minor;
        }

        /// <summary>
        /// Returns a copy with only mainId replaced and leaves the receiver unchanged; setValue,
        /// setMajor and setMinor follow the same pattern for their own fields.
        /// </summary>
        public virtual VarRefWordyStruct setMainId(string mainId)
        {
            SchemaException.ensure(mainId != null);
            return new VarRefWordyStruct(mainId, this.value, this.major, this.minor);
        }

        public virtual VarRefWordyStruct setValue(genrap.fileformat.types.document.VarRef value)
        {
            SchemaException.ensure(value != null);
            return new VarRefWordyStruct(this.mainId, value, this.major, this.minor);
        }

        public virtual VarRefWordyStruct setMajor(genrap.fileformat.types.document.VarRef major)
        {
            SchemaException.ensure(major != null);
            return new VarRefWordyStruct(this.mainId, this.value, major, this.minor);
        }

        public virtual VarRefWordyStruct setMinor(genrap.fileformat.types.document.VarRef minor)
        {
            SchemaException.ensure(minor != null);
            return new VarRefWordyStruct(this.mainId, this.value, this.major, minor);
        }

        public override bool Equals(object obj)
        {
            return obj is VarRefWordyStruct && this.eq((VarRefWordyStruct)obj);
        }

        /// <summary>
        /// Compares the fields in the order mainId, value, major, minor and stops at the first
        /// mismatch; the VarRef fields use VarRef.eq rather than Equals.
        /// </summary>
        public virtual bool eq(VarRefWordyStruct obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            return VarRefWordyStruct.eqMainId(this, obj) && VarRefWordyStruct.eqValue(this, obj) && VarRefWordyStruct.eqMajor(this, obj) && VarRefWordyStruct.eqMinor(this, obj);
        }

        private static bool eqMainId(VarRefWordyStruct o1, VarRefWordyStruct o2)
        {
            string first = o1.getMainId();
            string second = o2.getMainId();
            if (first == null)
                return second == null;
            return second != null && com.ms.vjsharp.lang.StringImpl.equals(first, (object)second);
        }

        private static bool eqValue(VarRefWordyStruct o1, VarRefWordyStruct o2)
        {
            genrap.fileformat.types.document.VarRef first = o1.getValue();
            genrap.fileformat.types.document.VarRef second = o2.getValue();
            if (first == null)
                return second == null;
            return second != null && first.eq(second);
        }

        private static bool eqMajor(VarRefWordyStruct o1, VarRefWordyStruct o2)
        {
            genrap.fileformat.types.document.VarRef first = o1.getMajor();
            genrap.fileformat.types.document.VarRef second = o2.getMajor();
            if (first == null)
                return second == null;
            return second != null && first.eq(second);
        }

        private static bool eqMinor(VarRefWordyStruct o1, VarRefWordyStruct o2)
        {
            genrap.fileformat.types.document.VarRef first = o1.getMinor();
            genrap.fileformat.types.document.VarRef second = o2.getMinor();
            if (first == null)
                return second == null;
            return second != null && first.eq(second);
        }

        /// <summary>
        /// Produces "{mainId=..., value=..., major=..., minor=...}", printing each VarRef through
        /// its own string form; VarRefOption.ToString nests this inside "wordy(...)".
        /// </summary>
        public override string ToString()
        {
            global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("mainId=");
            buffer.append(this.getMainId());
            buffer.append(", ");
            buffer.append("value=");
            buffer.append((object)this.getValue());
            buffer.append(", ");
            buffer.append("major=");
            buffer.append((object)this.getMajor());
            buffer.append(", ");
            buffer.append("minor=");
            buffer.append((object)this.getMinor());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Calls GetHashCode directly on the three VarRef fields, which relies on create and the
        /// setters never storing null. Each field's hash has its own constant added before the XOR,
        /// so swapping, for example, major and minor generally changes the result. Hashing uses
        /// VarRef.GetHashCode while eq uses VarRef.eq, so the two agree only as far as VarRef keeps
        /// those two consistent.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.mainId) + 1888931332;
                result ^= this.value.GetHashCode() + -1593319903;
                result ^= this.major.GetHashCode() + -1601633687;
                result ^= this.minor.GetHashCode() + -1601391515;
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
