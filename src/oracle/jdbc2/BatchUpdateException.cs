namespace oracle.jdbc2 {
    /// <summary>
    /// Signals an error encountered when executing a batch update statement.
    /// </summary>
    public class BatchUpdateException : java.sql.SQLException {
        /// <summary>
        /// May be null: the no-argument constructor sets null, and the other constructors store
        /// whatever array they are given, also without copying it.
        /// </summary>
        private int[] updateCounts;

        /// <summary>
        /// Construct a fully-specified <code>BatchUpdateException</code>
        /// object, initializing the vendor-specific error code.
        /// </summary>
        /// <param name="updateCounts">an array of <code>int</code> update
        /// counts for the commands in the batch which executed successfully
        /// before this exception occurred
        /// </param>
        public BatchUpdateException(string reason, string sqlState, int vendorCode, int[] updateCounts)
            : base(reason, sqlState, vendorCode) {
            this.updateCounts = updateCounts;
        }

        /// <summary>
        /// Construct a <code>BatchUpdateException</code>
        /// object initializing the reason, SQLState and updateCounts fields.
        /// </summary>
        /// <param name="updateCounts">an array of <code>int</code> update
        /// counts for the commands in the batch which executed successfully
        /// before this exception occurred
        /// </param>
        public BatchUpdateException(string reason, string sqlState, int[] updateCounts)
            : base(reason, sqlState) {
            this.updateCounts = updateCounts;
        }

        /// <summary>
        /// Construct a <code>BatchUpdateException</code>
        /// object initializing the reason field with a given value.
        /// </summary>
        /// <param name="reason">a description of the exception
        /// </param>
        /// <param name="updateCounts">an array of <code>int</code> update
        /// counts for the commands in the batch which executed successfully
        /// before this exception occurred
        /// </param>
        public BatchUpdateException(string reason, int[] updateCounts)
            : base(reason) {
            this.updateCounts = updateCounts;
        }

        /// <summary>
        /// Construct a <code>BatchUpdateException</code>
        /// object initializing the updateCounts field with a given value.
        /// </summary>
        public BatchUpdateException(int[] updateCounts) {
            this.updateCounts = updateCounts;
        }

        /// <summary>
        /// Leaves reason, SQLState and vendor code at whatever the base SQLException's default
        /// constructor provides.
        /// </summary>
        public BatchUpdateException() {
            this.updateCounts = null;
        }

        /// <summary>
        /// Retrieves any update counts associated with the SQL statements
        /// successfully executed before the occurrence of this exception.
        /// </summary>
        /// <returns>an array of <code>int</code> update counts for the SQL
        /// statements which completed execution prior to this exception</returns>
        public virtual int[] getUpdateCounts() {
            // Returns the stored reference itself, which is null for the no-argument constructor.
            // Callers must handle null, and any changes they make to the array alter the
            // exception.
            return this.updateCounts;
        }
    } // end class BatchUpdateException
} // end namespace oracle.jdbc2
