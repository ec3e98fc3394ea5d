/*
 * Describes one query entry as two integer ids plus a non-null ActiveServerQueryKind. Instances
 * are immutable: create and setKind reject a null kind through SchemaException.ensure, while
 * setResultId and setResourceId copy the existing kind, so every instance holds a kind. eq
 * compares resultId, then resourceId, then kind, and GetHashCode folds the same three values,
 * relying on kind being present. These entries are collected in ActiveServerQuerys, which in turn
 * sits inside ActiveServerState.
 */
using ocean;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.host.@base.sqldriver.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActiveServerQuery : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1087829055;

        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash;

        private readonly int resultId;

        private readonly int resourceId;

        private readonly ActiveServerQueryKind kind;

        private ActiveServerQuery(int resultId, int resourceId, ActiveServerQueryKind kind)
        {
            this.hash = 0;
            this.resultId = resultId;
            this.resourceId = resourceId;
            this.kind = kind;
        }

        /// <summary>
        /// The two ensure(true) calls test nothing about the ids, so kind is the only argument
        /// validated here.
        /// </summary>
        public static ActiveServerQuery create(int resultId, int resourceId, ActiveServerQueryKind kind)
        {
            SchemaException.ensure(true);

            SchemaException.ensure(true);

            int notNull;
            if (kind == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }
            SchemaException.ensure(notNull != 0);
            return new ActiveServerQuery(resultId, resourceId, kind);
        }

        public virtual int getResultId()
        {
            return this.resultId;
        }

        public virtual int getResourceId()
        {
            return this.resourceId;
        }

        public virtual ActiveServerQueryKind getKind()
        {
            return this.kind;
        }

        /// <summary>
        /// Copies kind from the receiver, which is non-null by the factory's rule, so the invariant
        /// carries over to the new instance.
        /// </summary>
        public virtual ActiveServerQuery setResultId(int resultId)
        {
            SchemaException.ensure(true);

            return new ActiveServerQuery(resultId, this.resourceId, this.kind);
        }

        public virtual ActiveServerQuery setResourceId(int resourceId)
        {
            SchemaException.ensure(true);

            return new ActiveServerQuery(this.resultId, resourceId, this.kind);
        }

        public virtual ActiveServerQuery setKind(ActiveServerQueryKind kind)
        {
            int notNull;
            if (kind == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }
            SchemaException.ensure(notNull != 0);
            return new ActiveServerQuery(this.resultId, this.resourceId, kind);
        }

        public override bool Equals(object obj)
        {
            bool result;
            if (!(obj is ActiveServerQuery) || !this.eq((ActiveServerQuery)obj))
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
        /// Null gives false and the same reference gives true; otherwise the first differing field
        /// ends the check.
        /// </summary>
        public virtual bool eq(ActiveServerQuery obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            bool result;
            if (!ActiveServerQuery.eqResultId(this, obj) || !ActiveServerQuery.eqResourceId(this, obj) || !ActiveServerQuery.eqKind(this, obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        private static bool eqResultId(ActiveServerQuery o1, ActiveServerQuery o2)
        {
            int resultId = o1.getResultId();
            int resultId2 = o2.getResultId();
            return resultId == resultId2;
        }

        private static bool eqResourceId(ActiveServerQuery o1, ActiveServerQuery o2)
        {
            int resourceId = o1.getResourceId();
            int resourceId2 = o2.getResourceId();
            return resourceId == resourceId2;
        }

        /// <summary>
        /// Kinds are compared with eq, which matches on the variant tag. Since the three kinds are
        /// shared instances, this agrees with reference equality for values made by the kind
        /// factories.
        /// </summary>
        private static bool eqKind(ActiveServerQuery o1, ActiveServerQuery o2)
        {
            ActiveServerQueryKind kind = o1.getKind();
            ActiveServerQueryKind kind2 = o2.getKind();
            bool result;
            if (kind == null)
            {
                if (kind2 != null)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                if (kind2 == null || !kind.eq(kind2))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// kind prints through its own ToString; for example, create(4, 7, createProc()) prints
        /// {resultId=4, resourceId=7, kind=proc}.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("resultId=");
            stringBuffer.append(this.getResultId());
            stringBuffer.append(", ");
            stringBuffer.append("resourceId=");
            stringBuffer.append(this.getResourceId());
            stringBuffer.append(", ");
            stringBuffer.append("kind=");
            stringBuffer.append(this.getKind());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Calls kind.GetHashCode without a null test, which holds because every instance has a
        /// non-null kind. A zero result is replaced by the seed so the hash is not recomputed on
        /// each call.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = 1087829055;
                num ^= this.resultId + -1835175064;
                num ^= this.resourceId + 854860569;
                num ^= this.kind.GetHashCode() + -605906716;
                this.hash = ((num != 0) ? num : 1087829055);
            }
            return this.hash;
        }
    }
}
