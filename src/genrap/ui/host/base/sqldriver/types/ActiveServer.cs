/*
 * Represents a two-case value: none, with no payload, or active, carrying a non-null
 * ActiveServerState. The case is held as an int tag, 0 for none and 1 for active, and the payload
 * as an untyped object that asActive casts back. Callers test with isNone or isActive before
 * calling asActive, which checks the tag through SchemaException.ensure. Equality and hashing
 * combine the tag with the payload's own Equals and hash, so two active values with equal states
 * compare equal.
 */
using genrap.odl.intf.types.server;
using ocean;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using System;

namespace genrap.ui.host.@base.sqldriver.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActiveServer : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1575752201;

        /// <summary>
        /// Cached hash, zero until first computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// Shared none instance. createNone hands out this same object on each call, so all none
        /// values are also reference-equal.
        /// </summary>
        private static readonly ActiveServer CONST_NONE = new ActiveServer(0);

        private readonly int variant;

        private readonly object value;

        private ActiveServer(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used only for the active case. The null test is passed to SchemaException.ensure, which
        /// keeps a payload present for every active value built through createActive.
        /// </summary>
        private ActiveServer(int variant, object value)
        {
            this.hash = 0;
            int notNull;
            if (value == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }
            SchemaException.ensure(notNull != 0);
            this.variant = variant;
            this.value = value;
        }

        public static ActiveServer createNone()
        {
            return ActiveServer.CONST_NONE;
        }

        public static ActiveServer createActive(ActiveServerState value)
        {
            return new ActiveServer(1, value);
        }

        /// <summary>
        /// Builds the state first, so the null checks on query and address in
        /// ActiveServerState.create run before the wrapper exists.
        /// </summary>
        public static ActiveServer mkActive(int workerId, int connectionId, int connResId, ActiveServerQuerys query, Server address)
        {
            return ActiveServer.createActive(ActiveServerState.create(workerId, connectionId, connResId, query, address));
        }

        public virtual bool isNone()
        {
            bool result;
            if (this.variant != 0)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        public virtual bool isActive()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// The tag check comes before the cast, so calling this on none fails in ensure instead of
        /// returning null.
        /// </summary>
        public virtual ActiveServerState asActive()
        {
            SchemaException.ensure(this.isActive());
            return (ActiveServerState)this.value;
        }

        /// <summary>
        /// Accepts both known tags and throws Err.errM for any other tag value; it extracts
        /// nothing.
        /// </summary>
        public virtual void match()
        {
            if (this.isNone())
            {
                return;
            }
            if (this.isActive())
            {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Like match, but the active branch also calls asActive, so the tag check and the cast
        /// both run. The extracted state is not kept.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isNone())
            {
                return;
            }
            else
            {
                if (this.isActive())
                {
                    ActiveServerState activeServerState = this.asActive();
                    return;
                }
                throw Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (this.isNone())
            {
                return "none";
            }
            if (this.isActive())
            {
                return new java.lang.StringBuffer().append("active(").append(this.asActive()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Different tags give false. With equal tags, two null payloads are equal (the none case);
        /// otherwise the payloads' Equals decides, which for ActiveServerState reaches its
        /// field-wise eq.
        /// </summary>
        public virtual bool eq(ActiveServer obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (this.variant == obj.variant)
            {
                bool valueEqual;
                if (this.value == null)
                {
                    if (obj.value != null)
                    {
                        valueEqual = false;
                    }
                    else
                    {
                        valueEqual = true;
                    }
                }
                else
                {
                    if (obj.value == null || !this.value.Equals(obj.value))
                    {
                        valueEqual = false;
                    }
                    else
                    {
                        valueEqual = true;
                    }
                }
                if (valueEqual)
                {
                    return true;
                }
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            bool result;
            if (!(obj is ActiveServer) || !this.eq((ActiveServer)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// The tag part is variant*(variant-79)+1601, which gives 1601 for none and 1*(-78)+1601 =
        /// 1523 for active. A payload is hashed through the J# runtime helpers, with strings going
        /// through the string helper. With no payload, the tag part is XORed with the type seed, so
        /// none hashes to 1601 ^ 1575752201. A zero result is replaced by the seed so the cache
        /// check keeps working.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int num2 = num;
                    object obj = this.value;
                    num = (num2 ^ (obj is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj)));
                }
                else
                {
                    num ^= 1575752201;
                }
                this.hash = ((num != 0) ? num : 1575752201);
            }
            return this.hash;
        }
    }
}
