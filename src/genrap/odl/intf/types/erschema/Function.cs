/*
 * Represents a function signature as an immutable pair of non-null FunctionParams and ReturnType.
 * Values are built by create, or derived by setParams and setReturnType. Each of these checks its
 * argument and returns a new Function that shares the other part. Two Functions are equal when
 * their params and return types are equal by their own eq methods, and FunctionDefs uses this eq
 * when it compares entries. The hash is cached after the first GetHashCode call.
 */
namespace genrap.odl.intf.types.erschema
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.datatypes;
    using java.lang;
    using java.util;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;


    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Function : ImmObject
    {
        /// <summary>
        /// The @ prefix lets the C# keyword params serve as a field name.
        /// </summary>
        private readonly FunctionParams @params;

        private readonly ReturnType returnType;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private const int TYPE_HASH = 1445582840;

        private Function(FunctionParams @params, ReturnType returnType)
        {
            this.hash = 0;
            this.@params = @params;
            this.returnType = returnType;
        }

        /// <summary>
        /// Checks params and then returnType; both must be non-null for SchemaException.ensure to
        /// pass before the constructor runs.
        /// </summary>
        public static Function create(FunctionParams @params, ReturnType returnType)
        {
            int num;
            if (@params == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            if (returnType == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new Function(@params, returnType);
        }

        public virtual FunctionParams getParams()
        {
            return this.@params;
        }

        public virtual ReturnType getReturnType()
        {
            return this.returnType;
        }

        /// <summary>
        /// Builds a new Function from the given params and this instance's returnType. The receiver
        /// and its cached hash are left untouched.
        /// </summary>
        public virtual Function setParams(FunctionParams @params)
        {
            int num;
            if (@params == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new Function(@params, this.returnType);
        }

        /// <summary>
        /// Mirrors setParams: the new returnType is checked, and params is shared with the
        /// receiver.
        /// </summary>
        public virtual Function setReturnType(ReturnType returnType)
        {
            int num;
            if (returnType == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new Function(this.@params, returnType);
        }

        public override bool Equals(object obj)
        {
            int num;
            if ((obj is Function) && this.eq((Function) obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true. Otherwise params are
        /// compared first, and returnType only if the params match.
        /// </summary>
        public virtual bool eq(Function obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            int num;
            if (eqParams(this, obj) && eqReturnType(this, obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// Two null params count as equal and one null as unequal; otherwise FunctionParams.eq
        /// decides. eqReturnType applies the same rule to ReturnType.
        /// </summary>
        private static bool eqParams(Function o1, Function o2)
        {
            FunctionParams @params = o1.getParams();
            FunctionParams params2 = o2.getParams();
            int num;
            if (@params == null)
            {
                if (params2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((params2 != null) && @params.eq(params2))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        private static bool eqReturnType(Function o1, Function o2)
        {
            ReturnType returnType = o1.getReturnType();
            ReturnType type2 = o2.getReturnType();
            int num;
            if (returnType == null)
            {
                if (type2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((type2 != null) && returnType.eq(type2))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// Formats as {params=..., returnType=...}, using each part's ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("params=");
            buffer.append((object) this.getParams());
            buffer.append(", ");
            buffer.append("returnType=");
            buffer.append((object) this.getReturnType());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// XORs TYPE_HASH with each part's hash plus a fixed offset, and stores TYPE_HASH if the
        /// outcome is 0, so the 0 marker always means not yet computed. Both parts are dereferenced
        /// without null checks.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = TYPE_HASH;
                num ^= this.@params.GetHashCode() + 1975075542;
                num ^= this.returnType.GetHashCode() + -757249574;
                this.hash = (num != 0) ? num : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The returned object is a shallow copy that shares params and returnType with this
            // instance.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
