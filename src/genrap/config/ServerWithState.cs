/*
 * Pairs a DatabaseServerOption with its ServerState as one immutable entry, the element type of
 * ServerHistory. create and the two setters require both parts to be non-null and return new
 * instances. Equality compares the server through DatabaseServerOption.eq and the state through
 * ServerState.eq. GetHashCode caches a mix of both parts' hashes.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using schema.runtime;

using ocean.common;

using StringBuffer = java.lang.StringBuffer;
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ServerWithState : ImmObject
	{
		private const int TYPE_HASH = 889049928;
		private int hash = 0;
		private readonly DatabaseServerOption server;
		private readonly ServerState state;
		private ServerWithState(DatabaseServerOption server, ServerState state) {
			this.server = server;
			this.state = state;
		}
		public static ServerWithState create(DatabaseServerOption server, ServerState state) {
			SchemaException.ensure(server!=null);
			SchemaException.ensure(state!=null);
			return new ServerWithState(server, state);
		}
		public virtual DatabaseServerOption getServer() {
			return server;
		}
		public virtual ServerState getState() {
			return state;
		}
		/// <summary>
		/// Keeps the current state and returns a new entry, so changing a server's option in a
		/// ServerHistory also needs ServerHistory.put with the result.
		/// </summary>
		public virtual ServerWithState setServer(DatabaseServerOption server) {
			SchemaException.ensure(server!=null);
			return new ServerWithState(server, state);
		}
		/// <summary>
		/// Like setServer: keeps the current server, and the receiver is left unchanged.
		/// </summary>
		public virtual ServerWithState setState(ServerState state) {
			SchemaException.ensure(state!=null);
			return new ServerWithState(server, state);
		}
		public override bool Equals(Object obj) {
			return (obj is ServerWithState ? eq((ServerWithState)obj) : false);
		}
		public virtual bool eq(ServerWithState obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return (eqServer(this, obj) && 
				eqState(this, obj));
		}
		private static bool eqServer(ServerWithState o1, ServerWithState o2) {
			DatabaseServerOption v1 = o1.getServer();
			DatabaseServerOption v2 = o2.getServer();
			// Null-tolerant comparison, though create and the setters never store null.
			return ( v1==null ? v2==null : ( v2!=null && v1.eq(v2) ) );
		}
		private static bool eqState(ServerWithState o1, ServerWithState o2) {
			ServerState v1 = o1.getState();
			ServerState v2 = o2.getState();
			// Compares states by variant through ServerState.eq, so an online and an offline entry
			// for the same server are not equal.
			return ( v1==null ? v2==null : ( v2!=null && v1.eq(v2) ) );
		}
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("server="); sb.append(getServer()); sb.append(", ");
			sb.append("state="); sb.append(getState()); sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				int h = 889049928;
				// Both part hashes are read without null checks, relying on the non-null rule from
				// create and the setters. Each hash is shifted by its own constant before the XOR.
				h ^= server.GetHashCode() + 2064677011;
				h ^= state.GetHashCode() + -1595535039;
				// A zero result is replaced by the type constant so that zero keeps meaning "not
				// yet computed".
				hash = (h!=0 ? h : 889049928);
			}
			return hash;
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
