using java.lang;
using com.ms.vjsharp.lang;
using vjca = com.ms.vjsharp.cor;

namespace genrap.config
{
    /// <summary>
    /// A class representing immutable algebraic datatype genrap.config.SQLLogin. 
    /// The class implements interface schema.runtime.datatypes.ImmObject.
    /// </summary>
    [vjca.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLLogin : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Construct a new genrap.config.SQLLogin.trusted object.
        /// </summary>
        /// <returns> object of type genrap.config.SQLLogin</returns>
        public static SQLLogin createTrusted()
        {
            return SQLLogin.CONST_TRUSTED;
        }

        /// <summary>
        /// Construct a new genrap.config.SQLLogin.user object.
        /// </summary>
        /// <param name="value">a value of type .system.FString</param>
        /// <returns> object of type genrap.config.SQLLogin</returns>
        public static SQLLogin createUser(System.String value)
        {
            // Each call creates a new instance, unlike createTrusted. A null value is rejected by
            // the two-argument constructor's ensure.
            return new SQLLogin(1, value);
        }

        /// <summary>
        /// Checks whether this instance represents the constructor trusted
        /// </summary>
        /// <returns> true iff this instance represents the constructor trusted</returns>
        public virtual bool isTrusted()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// Checks whether this instance represents the constructor user
        /// </summary>
        /// <returns> true iff this instance represents the constructor user</returns>
        public virtual bool isUser()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Returns the value field of this instance, which represents the constructor user
        /// </summary>
        /// <returns> the value of the user field.</returns>
        public virtual System.String asUser()
        {
            // Calling this on a trusted login fails the ensure; check isUser first.
            schema.runtime.err.SchemaException.ensure(this.isUser());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
        }

        /// <summary>
        /// Checks dissjointness of the wnt.
        /// </summary>
        public virtual void match()
        {
            if (this.isTrusted())
            {
            }
            else if (this.isUser())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Checks dissjointness of the wnt.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isTrusted())
            {
            }
            else if (this.isUser())
            {
                // Forces the cast of the stored value to a string, so an invalid user value fails
                // here rather than at a later use.
                this.asUser();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Overriden version of toString defined in Object. 
        /// Guaranteed to return a string representation of this object
        /// </summary>
        /// <returns> a string representation of this object</returns>
        public override System.String ToString()
        {
            if (this.isTrusted())
            {
                return "trusted";
            }
            else if (this.isUser())
            {
                return new StringBuffer().append("user(").append(this.asUser()).append(")").ToString();
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        /// <summary>
        /// Est the equality of this instance and the argument. Needed 
        /// for the implementation of structural equality in CAL.
        /// </summary>
        /// <param name="obj">
        /// a instance of the genrap.config.SQLLogin class. obj is null or
        /// obj.getClass() == this.getClass()</param>
        /// <returns> true  iff this.toString().equals(obj.toString()). For maximal 
        /// efficiency first ensure that this.getClass() == obj.getClass()</returns>
        public virtual bool eq(SQLLogin obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (this == obj)
            {
                return true;
            }
            // The variant and the user string must both match. Trusted values always hold a null
            // value, so two trusted logins compare equal.
            return (this.variant == obj.variant) && (this.value == null ? obj.value == null : (obj.value == null ? false : this.value.Equals(obj.value)));
        }

        /// <summary>
        /// Overriden version of equals defined in Object. 
        /// Estabilishes the equivalence relation.
        /// </summary>
        /// <param name="obj">
        /// An object compared with this object. obj == null or  
        /// obj.getClass().equals(this.getClass()) is guranteed</param>
        /// <returns> true iff this object equals obj</returns>
        public override bool Equals(System.Object obj)
        {
            return (obj is SQLLogin) && this.eq(((SQLLogin)obj));
        }

        /// <summary>
        /// Overriden version of hashCode defined in Object. Guaranteed to return 
        /// a unique hashcode for each generated wasm type
        /// </summary>
        /// <returns> an integer hashcode for this object</returns>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // This uses the same variant mix as ShowParams: trusted gives 1601 before the XOR
                // and user gives 1523.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    System.Object obj = this.value;
                    // User strings are hashed with the Java string hash, so equal strings give
                    // equal hashes, which keeps this consistent with eq.
                    h ^= obj is System.String ? StringImpl.hashCode((System.String)obj) : ObjectImpl.hashCode(obj);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A zero result would look like "not computed" in the cache, so it is swapped for
                // TYPE_HASH.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }

        private const int TYPE_HASH = -252863909;

        private static readonly SQLLogin CONST_TRUSTED = new SQLLogin(0);
        private int hash;
        private readonly int variant;
        private readonly System.Object value;

        /// <summary>
        /// Only CONST_TRUSTED uses this constructor, so a null value always means variant 0.
        /// </summary>
        private SQLLogin(int variant)
            : base()
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private SQLLogin(int variant, System.Object value)
            : base()
        {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
    }
}
