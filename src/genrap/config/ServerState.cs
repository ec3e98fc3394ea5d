/*
 * Connection status of a server, one of online, offline or noDataSource, held as variant 0, 1 or
 * 2. The create methods return three shared instances, and match, ToString and the is methods all
 * test the variant. eq compares variants only, and GetHashCode derives its value from the variant
 * without caching.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using schema.runtime;

using ocean.common;

using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ServerState : ImmObject
	{
		private const int TYPE_HASH = 898195182;
		static readonly ServerState CONST_ONLINE = new ServerState(0);
		static readonly ServerState CONST_OFFLINE = new ServerState(1);
		static readonly ServerState CONST_NODATASOURCE = new ServerState(2);
		private readonly int variant;
		private ServerState(int variant) {
			this.variant = variant;
		}
		public static ServerState createOnline() {
			return CONST_ONLINE;
		}
		public static ServerState createOffline() {
			return CONST_OFFLINE;
		}
		public static ServerState createNoDataSource() {
			return CONST_NODATASOURCE;
		}
		/// <summary>
		/// Throws through Err.errM for a variant other than the three; otherwise it does nothing.
		/// </summary>
		public virtual void match() {
			if (isOnline()) {
			} else if (isOffline()) {
			} else if (isNoDataSource()) {
			} else {
				throw Err.errM(this);
			}
		}
		public virtual bool isOnline() {
			return (variant == 0);
		}
		public virtual bool isOffline() {
			return (variant == 1);
		}
		public virtual bool isNoDataSource() {
			return (variant == 2);
		}
		/// <summary>
		/// Returns online, offline or noDataSource; any other variant throws SchemaException.
		/// </summary>
		public override String ToString() {
			if (isOnline()) {
				return "online";
			} else if (isOffline()) {
				return "offline";
			} else if (isNoDataSource()) {
				return "noDataSource";
			} else {
				throw SchemaException.err();
			}
		}
		public virtual bool eq(ServerState obj) {
			if (obj == null) {
				return false;
			}
			return (variant == obj.variant);
		}
		public override bool Equals(Object obj) {
			return (obj is ServerState ? eq((ServerState)obj) : false);
		}
		/// <summary>
		/// Worked values before the XOR with TYPE_HASH: online 1601, offline 1*(1-79)+1601 = 1523,
		/// noDataSource 1447.
		/// </summary>
		public override int GetHashCode() {
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
