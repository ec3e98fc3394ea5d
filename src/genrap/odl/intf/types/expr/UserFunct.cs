/*
 * Represents a call to a user function as an immutable pair: a function reference and its list of
 * argument expressions. New instances are built only through create, setName and setArgs. Each
 * requires a non-null argument via SchemaException.ensure, so name and args are never null. eq
 * compares the name first and the arguments second using their eq methods, and Equals delegates to
 * it for UserFunct instances. GetHashCode caches a value mixed from both fields.
 */
namespace genrap.odl.intf.types.expr
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable user function call used as a domain: the function reference and its argument expressions.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UserFunct : ImmObject
    {
        private const int TYPE_HASH = -1974525691;
        /// <summary>
        /// Zero until GetHashCode first runs, then holds the cached nonzero hash.
        /// </summary>
        private int hash;
        private readonly FunctionRef name;
        private readonly ValueExprs args;
        private UserFunct(FunctionRef name, ValueExprs args)
        {
            this.hash = 0;
            this.name = name;
            this.args = args;
        }
        public static UserFunct create(FunctionRef name, ValueExprs args)
        {
            {
                SchemaException.ensure(name != null);
            }
            ;
            {
                SchemaException.ensure(args != null);
            }
            ;
            return new UserFunct(name, args);
        }
        public virtual FunctionRef getName()
        {
            return name;
        }
        public virtual ValueExprs getArgs()
        {
            return args;
        }
        /// <summary>
        /// Returns a copy with the new function reference and the same arguments.
        /// </summary>
        public virtual UserFunct setName(FunctionRef name)
        {
            {
                SchemaException.ensure(name != null);
            }
            ;
            return new UserFunct(name, args);
        }
        /// <summary>
        /// Returns a copy with new arguments and the same function reference.
        /// </summary>
        public virtual UserFunct setArgs(ValueExprs args)
        {
            {
                SchemaException.ensure(args != null);
            }
            ;
            return new UserFunct(name, args);
        }
        public override bool Equals(Object obj)
        {
            // Any object that is not a UserFunct, including null, compares unequal.
            return obj is UserFunct && this.eq((UserFunct)obj);
        }
        public virtual bool eq(UserFunct obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqName(this, obj) && eqArgs(this, obj);
        }
        private static bool eqName(UserFunct o1, UserFunct o2)
        {
            FunctionRef v1 = o1.getName();
            FunctionRef v2 = o2.getName();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqArgs(UserFunct o1, UserFunct o2)
        {
            ValueExprs v1 = o1.getArgs();
            ValueExprs v2 = o2.getArgs();
            // Both-null is treated as equal and one-null as unequal, but since every construction
            // path rejects null, only v1.eq(v2) decides in practice.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            // Produces text of the form {name=..., args=...} using each field's own ToString.
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("name=");
            v.append((Object)this.getName());
            v.append(", ");
            v.append("args=");
            v.append((Object)this.getArgs());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= this.name.GetHashCode() + -364810796;
                v ^= this.args.GetHashCode() + -365181914;
                // Zero is never stored, so a hash that happens to compute to zero is still cached,
                // as TYPE_HASH.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Shallow copy: the clone shares the name and args objects with this instance; the
            // ObjectImpl.clone result is not used.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
