namespace javax.sql
{
    /// <summary> An interface implemented by an object that writes the changes
    /// of a rowset back to its data source.
    /// </summary>
    public interface RowSetWriter
    {
        /// <summary>Writes the changes of the calling rowset to its data source
        /// 
        /// </summary>
        /// <returns> true if the data was written successfully </returns>
        bool  writeData(RowSetInternal caller) ;
    }
}
