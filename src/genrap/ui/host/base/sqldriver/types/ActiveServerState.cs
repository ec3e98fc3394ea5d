/*
 * Records the state behind an active ActiveServer: three integer ids, the list of queries in
 * progress and the server address. Instances are immutable. create, setQuery and setAddress reject
 * null for the two reference fields via SchemaException.ensure, and the integer setters copy the
 * existing references, so every instance has both. eq compares the integers first, then the query
 * list via ActiveServerQuerys.eq and the address via Server.eq. GetHashCode caches an XOR fold of
 * all five fields and depends on the two references being non-null.
 */
using genrap.odl.intf.types.server;
using ocean;
using schema.runtime;
using schema.runtime.err;

namespace genrap.ui.host.@base.sqldriver.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ActiveServerState : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1089642504;

        /// <summary>
        /// Cached hash, zero until computed.
        /// </summary>
        private int hash;

        private readonly int workerId;

        private readonly int connectionId;

        private readonly int connResId;

        /// <summary>
        /// Non-null in every instance; replacing the query list requires building a new state
        /// through setQuery.
        /// </summary>
        private readonly ActiveServerQuerys query;

        /// <summary>
        /// Non-null in every instance, and compared with Server.eq.
        /// </summary>
        private readonly Server address;

        private ActiveServerState(int workerId, int connectionId, int connResId, ActiveServerQuerys query, Server address)
        {
            this.hash = 0;
            this.workerId = workerId;
            this.connectionId = connectionId;
            this.connResId = connResId;
            this.query = query;
            this.address = address;
        }

        /// <summary>
        /// The three ids go only to ensure(true), so any int is allowed, while query and address
        /// must be non-null. An empty list such as ActiveServerQuerys.EMPTY is acceptable as the
        /// query value.
        /// </summary>
        public static ActiveServerState create(int workerId, int connectionId, int connResId, ActiveServerQuerys query, Server address)
        {
            SchemaException.ensure(true);

            SchemaException.ensure(true);

            SchemaException.ensure(true);

            int queryNotNull;
            if (query == null)
            {
                queryNotNull = 0;
            }
            else
            {
                queryNotNull = 1;
            }
            SchemaException.ensure(queryNotNull != 0);
            int addressNotNull;
            if (address == null)
            {
                addressNotNull = 0;
            }
            else
            {
                addressNotNull = 1;
            }
            SchemaException.ensure(addressNotNull != 0);
            return new ActiveServerState(workerId, connectionId, connResId, query, address);
        }

        public virtual int getWorkerId()
        {
            return this.workerId;
        }

        public virtual int getConnectionId()
        {
            return this.connectionId;
        }

        public virtual int getConnResId()
        {
            return this.connResId;
        }

        public virtual ActiveServerQuerys getQuery()
        {
            return this.query;
        }

        public virtual Server getAddress()
        {
            return this.address;
        }

        /// <summary>
        /// Every set* returns a new state. The int setters reuse the receiver's query and address,
        /// which keeps both non-null.
        /// </summary>
        public virtual ActiveServerState setWorkerId(int workerId)
        {
            SchemaException.ensure(true);

            return new ActiveServerState(workerId, this.connectionId, this.connResId, this.query, this.address);
        }

        public virtual ActiveServerState setConnectionId(int connectionId)
        {
            SchemaException.ensure(true);

            return new ActiveServerState(this.workerId, connectionId, this.connResId, this.query, this.address);
        }

        public virtual ActiveServerState setConnResId(int connResId)
        {
            SchemaException.ensure(true);

            return new ActiveServerState(this.workerId, this.connectionId, connResId, this.query, this.address);
        }

        /// <summary>
        /// Same null rule as create, so no path produces a state without a query list.
        /// </summary>
        public virtual ActiveServerState setQuery(ActiveServerQuerys query)
        {
            int notNull;
            if (query == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }
            SchemaException.ensure(notNull != 0);
            return new ActiveServerState(this.workerId, this.connectionId, this.connResId, query, this.address);
        }

        public virtual ActiveServerState setAddress(Server address)
        {
            int notNull;
            if (address == null)
            {
                notNull = 0;
            }
            else
            {
                notNull = 1;
            }
            SchemaException.ensure(notNull != 0);
            return new ActiveServerState(this.workerId, this.connectionId, this.connResId, this.query, address);
        }

        public override bool Equals(object obj)
        {
            bool result;
            if (!(obj is ActiveServerState) || !this.eq((ActiveServerState)obj))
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
        /// Null gives false and the same reference gives true; the cheaper int comparisons run
        /// before the list and address comparisons.
        /// </summary>
        public virtual bool eq(ActiveServerState obj)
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
            if (!ActiveServerState.eqWorkerId(this, obj) || !ActiveServerState.eqConnectionId(this, obj) || !ActiveServerState.eqConnResId(this, obj) || !ActiveServerState.eqQuery(this, obj) || !ActiveServerState.eqAddress(this, obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        private static bool eqWorkerId(ActiveServerState o1, ActiveServerState o2)
        {
            int workerId = o1.getWorkerId();
            int workerId2 = o2.getWorkerId();
            return workerId == workerId2;
        }

        private static bool eqConnectionId(ActiveServerState o1, ActiveServerState o2)
        {
            int connectionId = o1.getConnectionId();
            int connectionId2 = o2.getConnectionId();
            return connectionId == connectionId2;
        }

        private static bool eqConnResId(ActiveServerState o1, ActiveServerState o2)
        {
            int connResId = o1.getConnResId();
            int connResId2 = o2.getConnResId();
            return connResId == connResId2;
        }

        /// <summary>
        /// The lists are compared through ActiveServerQuerys.eq, which defers to
        /// ObjectArray.Equals.
        /// </summary>
        private static bool eqQuery(ActiveServerState o1, ActiveServerState o2)
        {
            ActiveServerQuerys query = o1.getQuery();
            ActiveServerQuerys query2 = o2.getQuery();
            bool result;
            if (query == null)
            {
                if (query2 != null)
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
                if (query2 == null || !query.eq(query2))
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
        /// Address equality is decided by Server.eq, not by reference identity.
        /// </summary>
        private static bool eqAddress(ActiveServerState o1, ActiveServerState o2)
        {
            Server address = o1.getAddress();
            Server address2 = o2.getAddress();
            bool result;
            if (address == null)
            {
                if (address2 != null)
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
                if (address2 == null || !address.eq(address2))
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
        /// The query list prints as brackets around each entry's braces, and the address prints
        /// through Server's ToString. For an empty list, the output begins {workerId=1,
        /// connectionId=2, connResId=3, query=[], address=.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("workerId=");
            stringBuffer.append(this.getWorkerId());
            stringBuffer.append(", ");
            stringBuffer.append("connectionId=");
            stringBuffer.append(this.getConnectionId());
            stringBuffer.append(", ");
            stringBuffer.append("connResId=");
            stringBuffer.append(this.getConnResId());
            stringBuffer.append(", ");
            stringBuffer.append("query=");
            stringBuffer.append(this.getQuery());
            stringBuffer.append(", ");
            stringBuffer.append("address=");
            stringBuffer.append(this.getAddress());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Dereferences query and address without a null test, which the non-null rule allows. Each
        /// field is offset by its own constant and XORed in, and a zero result is replaced by the
        /// seed so that the zero cache marker keeps meaning "not computed".
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = 1089642504;
                num ^= this.workerId + -1464030583;
                num ^= this.connectionId + -804891159;
                num ^= this.connResId + 167021247;
                num ^= this.query.GetHashCode() + -1597348488;
                num ^= this.address.GetHashCode() + 743603364;
                this.hash = ((num != 0) ? num : 1089642504);
            }
            return this.hash;
        }
    }
}
