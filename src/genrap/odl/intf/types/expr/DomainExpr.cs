/*
 * Models a domain expression as a tagged union of four alternatives carrying a LinkExpr, an
 * EntityRef, a WhereDomain or a UserFunct payload. A private constructor pairs an integer variant
 * with a non-null payload. The create methods wrap a ready payload, while the mk methods first
 * build the payload from its parts and then wrap it. Callers test the alternative with an
 * is-method and read the payload with the matching as-method, which fails through
 * SchemaException.ensure if the wrong one is asked for. Equality and the lazily cached hash
 * combine the variant with the payload's own equality and hash.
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

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DomainExpr : ImmObject
    {
        private const int TYPE_HASH = 749133049;

        /// <summary>
        /// Variant codes select which payload type the value field holds; each as-method casts to
        /// the type tied to its code.
        /// </summary>
        private const int VARIANT_LINK = 0;
        private const int VARIANT_ALL = 1;
        private const int VARIANT_WHERE = 2;
        private const int VARIANT_USERFUNCT = 3;

        public static DomainExpr createLink(LinkExpr value)
        {
            return new DomainExpr(DomainExpr.VARIANT_LINK, value);
        }

        public static DomainExpr createAll(EntityRef value)
        {
            return new DomainExpr(DomainExpr.VARIANT_ALL, value);
        }

        public static DomainExpr createWhere(WhereDomain value)
        {
            return new DomainExpr(DomainExpr.VARIANT_WHERE, value);
        }

        public static DomainExpr createUserFunct(UserFunct value)
        {
            return new DomainExpr(DomainExpr.VARIANT_USERFUNCT, value);
        }

        /// <summary>
        /// Cached hash, where 0 means not yet computed; it is the only field written after
        /// construction.
        /// </summary>
        private int hash;
        private readonly int variant;
        private readonly Object value;

        private DomainExpr(int variant, Object value)
        {
            this.hash = 0;
            // Every instance carries a payload, so a null argument to any create method, or a null
            // result from a payload's create in the mk methods, fails here.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Builds a LinkExpr from the environment reference and path, then wraps it as the link
        /// alternative.
        /// </summary>
        public static DomainExpr mkLink(EnvRef envRef, LinkPath linkPath)
        {
            return DomainExpr.createLink(LinkExpr.create(envRef, linkPath));
        }

        public static DomainExpr mkAll(String entityName)
        {
            return DomainExpr.createAll(EntityRef.create(entityName));
        }

        public static DomainExpr mkWhere(EntityRef entity, ValueExpr condition)
        {
            return DomainExpr.createWhere(WhereDomain.create(entity, condition));
        }

        public static DomainExpr mkUserFunct(FunctionRef name, ValueExprs args)
        {
            return DomainExpr.createUserFunct(UserFunct.create(name, args));
        }

        public virtual bool isLink()
        {
            return this.variant == VARIANT_LINK;
        }

        /// <summary>
        /// Checks the variant before casting, so calling it on another alternative fails in ensure
        /// instead of with an invalid cast.
        /// </summary>
        public virtual LinkExpr asLink()
        {
            SchemaException.ensure(this.isLink());
            return (LinkExpr)this.value;
        }

        public virtual bool isAll()
        {
            return this.variant == VARIANT_ALL;
        }

        public virtual EntityRef asAll()
        {
            SchemaException.ensure(this.isAll());
            return (EntityRef)this.value;
        }

        public virtual bool isWhere()
        {
            return this.variant == VARIANT_WHERE;
        }

        public virtual WhereDomain asWhere()
        {
            SchemaException.ensure(this.isWhere());
            return (WhereDomain)this.value;
        }

        public virtual bool isUserFunct()
        {
            return this.variant == VARIANT_USERFUNCT;
        }

        public virtual UserFunct asUserFunct()
        {
            SchemaException.ensure(this.isUserFunct());
            return (UserFunct)this.value;
        }

        public virtual void match()
        {
            if (this.isLink())
            {
                return;
            }
            if (this.isAll())
            {
                return;
            }
            if (this.isWhere())
            {
                return;
            }
            if (this.isUserFunct())
            {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Like match, but also calls the matching as-method, which runs the variant check and cast
        /// for the current payload; the results are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isLink())
            {
                this.asLink();
            }
            else if (this.isAll())
            {
                this.asAll();
            }
            else if (this.isWhere())
            {
                this.asWhere();
            }
            else if (this.isUserFunct())
            {
                this.asUserFunct();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Prints the alternative name followed by the payload's own text in parentheses; for
        /// example, an all payload gives "all({entityName=X})" through EntityRef.ToString.
        /// </summary>
        public override String ToString()
        {
            if (this.isLink())
            {
                return new java.lang.StringBuffer().append("link(").append((Object)this.asLink()).append(")").ToString();
            }
            if (this.isAll())
            {
                return new java.lang.StringBuffer().append("all(").append((Object)this.asAll()).append(")").ToString();
            }
            if (this.isWhere())
            {
                return new java.lang.StringBuffer().append("where(").append((Object)this.asWhere()).append(")").ToString();
            }
            if (this.isUserFunct())
            {
                return new java.lang.StringBuffer().append("userFunct(").append((Object)this.asUserFunct()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Reference-equal objects short-circuit to true. Otherwise both the variant and the
        /// payload's Equals must agree, so two different alternatives never compare equal even if
        /// their payloads would.
        /// </summary>
        public virtual bool eq(DomainExpr obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            return obj is DomainExpr && this.eq((DomainExpr)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Base value from the variant: where (2) gives 2 * -77 + 1601 = 1447 before the
                // payload hash is XORed in.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    // String payloads hash through StringImpl.hashCode, others through
                    // ObjectImpl.hashCode.
                    h ^= !(this.value is String) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((String)this.value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH so the cache check above does not treat
                // the stored value as missing and recompute it on every call.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
