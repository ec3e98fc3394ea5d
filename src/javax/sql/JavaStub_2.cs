/*
 * Event objects for pooled connections and row sets: ConnectionEvent keeps its PooledConnection
 * source plus an optional SQLException, while RowSetEvent carries only its RowSet source.
 */
namespace javax.sql {
    public class ConnectionEvent : java.util.EventObject {
		public ConnectionEvent(PooledConnection source): base(source) {
            ex = null;
            return;
        }
        public ConnectionEvent(PooledConnection source, java.sql.SQLException exception): base(source) {
            ex = null;
            this.ex = exception;
            return;
        }
        /// <summary>
        /// Returns null when the one-argument constructor was used.
        /// </summary>
        public virtual java.sql.SQLException getSQLException() {
            return this.ex;
        }
        private java.sql.SQLException ex;
	}

	public class RowSetEvent : java.util.EventObject {
		public RowSetEvent(RowSet source): base(source) {
		}
	}
}
