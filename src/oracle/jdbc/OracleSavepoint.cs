using com.ms.vjsharp.cor;

namespace oracle.jdbc
{
    /// <summary>
    /// Identifies a save point either by the ID generated for an unnamed one or by the name given
    /// to a named one.
    /// </summary>
    [JavaInterface()]
    public interface OracleSavepoint
    {
        /// <summary>Retrieves the generated ID for an unnamed save point.</summary>
        /// <returns>the integer id of an unnamed SQL save point</returns>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        int getSavepointId();
        /// <summary>Retrieves the save point name assigned to a save point.</summary>
        /// <returns>a SQL save point name string</returns>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        string getSavepointName();
    }
}
