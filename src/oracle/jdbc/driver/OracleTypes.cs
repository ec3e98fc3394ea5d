/*
 * Re-exposes the internal OracleTypes under the driver namespace by plain subclassing.
 */
namespace oracle.jdbc.driver {
    public class OracleTypes : oracle.jdbc.@internal.OracleTypes {
        public OracleTypes() {
        }
    }
}
