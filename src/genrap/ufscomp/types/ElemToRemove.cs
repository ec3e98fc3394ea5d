/*
 * Models a single item to remove as an eight-way tagged value: a parameter, a user query, a filter
 * entity, an entity, a user-defined relation name, an entity attribute reference, a function
 * reference or a folder. Each case has its own static factory that passes a fixed tag from 0 to 7.
 * Every case carries a non-null payload, so there are no shared singleton instances. Three cases
 * share the EntityRef payload type, so only the tag tells them apart in the accessors, equality,
 * hashing and text form.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufscomp.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ElemToRemove : ImmObject
    {
        /// <summary>
        /// Tag numbers here must match the isX tests below: 0 param, 1 userQuery, 2 filterEnt, 3
        /// ent, 4 userDefRel, 5 ufExpr, 6 func, 7 folder.
        /// </summary>
        public static ElemToRemove createParam(ParamToRemove value)
        {
            return new ElemToRemove(0, value);
        }

        public static ElemToRemove createUserQuery(EntityRef value)
        {
            return new ElemToRemove(1, value);
        }

        public static ElemToRemove createFilterEnt(EntityRef value)
        {
            return new ElemToRemove(2, value);
        }

        public static ElemToRemove createEnt(EntityRef value)
        {
            return new ElemToRemove(3, value);
        }

        /// <summary>
        /// This is the only case holding a plain string. That matters for GetHashCode, which hashes
        /// strings through StringImpl.hashCode rather than ObjectImpl.hashCode.
        /// </summary>
        public static ElemToRemove createUserDefRel(string value)
        {
            return new ElemToRemove(4, value);
        }

        public static ElemToRemove createUfExpr(EntityAttrRef value)
        {
            return new ElemToRemove(5, value);
        }

        public static ElemToRemove createFunc(FunctionRef value)
        {
            return new ElemToRemove(6, value);
        }

        public static ElemToRemove createFolder(genrap.ufn.intf.types.UFFolder value)
        {
            return new ElemToRemove(7, value);
        }

        /// <summary>
        /// All eight factories use this single constructor. A null payload fails here through
        /// SchemaException.ensure, so value is never null after construction.
        /// </summary>
        private ElemToRemove(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isParam()
        {
            return variant == 0;
        }

        public virtual ParamToRemove asParam()
        {
            SchemaException.ensure(isParam());
            return (ParamToRemove)value;
        }

        public virtual bool isUserQuery()
        {
            return variant == 1;
        }

        /// <summary>
        /// Each accessor checks its own tag first. For example, asUserQuery on an instance built by
        /// createEnt fails even though the payload type is the same EntityRef.
        /// </summary>
        public virtual EntityRef asUserQuery()
        {
            SchemaException.ensure(isUserQuery());
            return (EntityRef)value;
        }

        public virtual bool isFilterEnt()
        {
            return variant == 2;
        }

        public virtual EntityRef asFilterEnt()
        {
            SchemaException.ensure(isFilterEnt());
            return (EntityRef)value;
        }

        public virtual bool isEnt()
        {
            return variant == 3;
        }

        public virtual EntityRef asEnt()
        {
            SchemaException.ensure(isEnt());
            return (EntityRef)value;
        }

        public virtual bool isUserDefRel()
        {
            return variant == 4;
        }

        public virtual string asUserDefRel()
        {
            SchemaException.ensure(isUserDefRel());
            return (string)value;
        }

        public virtual bool isUfExpr()
        {
            return variant == 5;
        }

        public virtual EntityAttrRef asUfExpr()
        {
            SchemaException.ensure(isUfExpr());
            return (EntityAttrRef)value;
        }

        public virtual bool isFunc()
        {
            return variant == 6;
        }

        public virtual FunctionRef asFunc()
        {
            SchemaException.ensure(isFunc());
            return (FunctionRef)value;
        }

        public virtual bool isFolder()
        {
            return variant == 7;
        }

        public virtual genrap.ufn.intf.types.UFFolder asFolder()
        {
            SchemaException.ensure(isFolder());
            return (genrap.ufn.intf.types.UFFolder)value;
        }

        /// <summary>
        /// Walks the cases in tag order and returns as soon as one matches. The param case is
        /// handled by skipping the whole block. Err.errM is thrown only for a tag outside 0 to 7,
        /// which the factories never create.
        /// </summary>
        public virtual void match()
        {
            if (!isParam())
            {
                if (isUserQuery())
                {
                    return;
                }
                else if (isFilterEnt())
                {
                    return;
                }
                else if (isEnt())
                {
                    return;
                }
                else if (isUserDefRel())
                {
                    return;
                }
                else if (isUfExpr())
                {
                    return;
                }
                else if (isFunc())
                {
                    return;
                }
                else if (isFolder())
                {
                    return;
                }
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Visits the same cases in the same order as match. It also invokes the matching checked
        /// accessor and discards the payload.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isParam())
            {
                asParam();
                return;
            }
            else if (isUserQuery())
            {
                asUserQuery();
                return;
            }
            else if (isFilterEnt())
            {
                asFilterEnt();
                return;
            }
            else if (isEnt())
            {
                asEnt();
                return;
            }
            else if (isUserDefRel())
            {
                asUserDefRel();
                return;
            }
            else if (isUfExpr())
            {
                asUfExpr();
                return;
            }
            else if (isFunc())
            {
                asFunc();
                return;
            }
            else if (isFolder())
            {
                asFolder();
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Produces the case name followed by the payload's own text in parentheses, for example
        /// ent(...) for an entity or userDefRel(name) for a relation name string.
        /// </summary>
        public override string ToString()
        {
            if (isParam())
            {
                return new StringBuffer().append("param(").append(asParam()).append(")").ToString();
            }
            else if (isUserQuery())
            {
                return new StringBuffer().append("userQuery(").append(asUserQuery()).append(")").ToString();
            }
            else if (isFilterEnt())
            {
                return new StringBuffer().append("filterEnt(").append(asFilterEnt()).append(")").ToString();
            }
            else if (isEnt())
            {
                return new StringBuffer().append("ent(").append(asEnt()).append(")").ToString();
            }
            else if (isUserDefRel())
            {
                return new StringBuffer().append("userDefRel(").append(asUserDefRel()).append(")").ToString();
            }
            else if (isUfExpr())
            {
                return new StringBuffer().append("ufExpr(").append(asUfExpr()).append(")").ToString();
            }
            else if (isFunc())
            {
                return new StringBuffer().append("func(").append(asFunc()).append(")").ToString();
            }
            else if (isFolder())
            {
                return new StringBuffer().append("folder(").append(asFolder()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Since value is never null here, equality reduces to equal tags plus payload Equals. A
        /// createUserQuery and a createEnt over the same EntityRef are therefore unequal.
        /// </summary>
        public virtual bool eq(ElemToRemove obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((ElemToRemove)this) == obj)
            {
                return true;
            }
            if ((variant == obj.variant) && (((value == null) ? (obj.value == null) : ((obj.value != null) && (value).Equals(obj.value)))))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is ElemToRemove && eq((ElemToRemove)obj);
        }

        /// <summary>
        /// The hash is cached on the first call, with zero as the unset marker. The tag seeds the
        /// hash as variant*(variant-79)+1601, giving 1601 for param, 1523 for userQuery and 1373
        /// for ent. Equal EntityRef payloads under different tags therefore start from different
        /// seeds before the payload hash is XORed in. A zero result is replaced by TYPE_HASH so the
        /// cached field stays non-zero.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int k = (variant * (variant - 79)) + 1601;
                if (value != null)
                {
                    k ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                }
                else
                {
                    k ^= TYPE_HASH;
                }
                hash = k != 0 ? k : TYPE_HASH;
            }
            return hash;
        }
        private int hash;
        private const int TYPE_HASH = -52416594;
        private readonly int variant;
        private readonly object value;

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return (base.MemberwiseClone());
        }
    }
}
