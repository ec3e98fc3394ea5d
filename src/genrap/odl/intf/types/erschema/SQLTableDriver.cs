/*
 * Describes which driver a table uses: either the default, with no payload, or a named driver
 * carried as a string. Variant 0 is the default and variant 1 is named. The default case is one
 * shared instance built in the static constructor and returned by createDefault, while each
 * createNamed call builds a new instance. The is, as, match, ToString, eq and hash methods follow
 * the same tag-then-payload pattern, and each handles the default's null value explicitly.
 */
namespace genrap.odl.intf.types.erschema
{
    using System;
    using System.Text;

    public class SQLTableDriver : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1417763592;
        private int hash = 0;
        /// <summary>
        /// Shared default instance; because createDefault always returns it, comparing two defaults
        /// hits the reference check in eq.
        /// </summary>
        private static readonly SQLTableDriver CONST_DEFAULT;
        private readonly int variant;
        private readonly object value;

        static SQLTableDriver()
        {
            CONST_DEFAULT = new SQLTableDriver(0);
        }

        /// <summary>
        /// Used only for the payload-free default case, so it skips the non-null check and stores
        /// null.
        /// </summary>
        private SQLTableDriver (int variant)
            : base()
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// A named driver's name passes through this non-null check.
        /// </summary>
        private SQLTableDriver(int variant, object value)
        : base()
        {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
            return;
        }

        public static SQLTableDriver createDefault() 
        {
            return SQLTableDriver.CONST_DEFAULT;
        }

        public static SQLTableDriver createNamed(string value) 
        {
            return new SQLTableDriver(1, ((object)value));
        }

        public virtual bool isDefault() 
        {
            return (((variant == 0)
            ? true
            : false));
        }

        public virtual bool isNamed() 
        {
            return (((variant == 1)
            ? true
            : false));
        }

        /// <summary>
        /// ensure checks that the tag is 1 before the cast; the default case has no accessor
        /// because it holds nothing.
        /// </summary>
        public virtual string asNamed() 
        {
            schema.runtime.err.SchemaException.ensure(this.isNamed());
            return ((string)(value));
        }

        public virtual void match() 
        {
            if ((this.isDefault()))
            {
            }

            else
            {
                if ((this.isNamed()))
                {
                }

                else
                {
                    throw ocean.common.Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Only the named case has a payload to unpack; the default case matches with nothing to
        /// do.
        /// </summary>
        public virtual void matchUnpack() 
        {
            if ((this.isDefault()))
            {
            }

            else
            {
                if ((this.isNamed()))
                {
                    this.asNamed();
                }

                else
                {
                    throw ocean.common.Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Gives default for the default case and, for createNamed("x"), gives named(x).
        /// </summary>
        public override string ToString() 
        {
            if ((this.isDefault()))
            {
                return "default";
            }

            else
            {
                if ((this.isNamed()))
                {
                    return new StringBuilder("named(").Append(this.asNamed()).Append(")").ToString();
                }

                else
                {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
        }

        public virtual bool eq(SQLTableDriver obj) 
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // The default's value is null, so the null-null branch makes default-tagged values
            // compare equal; named values need the same tag and equal strings.
            if ((((((this.variant == obj.variant))
            ? (((( this.value == null))
            ? ((( obj.value == null)
            ? true
            : false))
            : ((( obj.value != null) && (this.value.Equals(obj.value)))
            ? true
            : false))
            ? true
            : false)
            : false)
            ? true
            : false)))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj) 
        {
            return ((((obj is SQLTableDriver)) && (this.eq(((SQLTableDriver)obj)))) ? true : false);
        }

        public override int GetHashCode() 
        {
            if (hash == 0)
            {
                // The default case has a null value, so its seed 1601 is XORed with TYPE_HASH; a
                // named driver starts from 1*(1-79)+1601 = 1523 and XORs in the string's hash.
                int result = variant * (variant - 79) + 1601;
                if ((this.value != null))
                {
                    object obj = (object)value;
                    result ^= ((((obj is string))
                        ? com.ms.vjsharp.lang.StringImpl.hashCode((string)obj)
                        :
                        com.ms.vjsharp.lang.ObjectImpl.hashCode(obj)));
                }
                else
                {
                    result ^= TYPE_HASH;
                }
                // A result of zero is swapped for TYPE_HASH so the cache is not left looking
                // uncomputed.
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }

        public virtual object MemberwiseClone() 
        {
            // Calls the ObjectImpl.clone hook, then returns a shallow copy that keeps the same
            // tag, value and cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
