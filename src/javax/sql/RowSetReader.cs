namespace javax.sql
{
    /// <summary> An interface implemented by RowSet object
    /// to call back the implementation of the reader object
    /// 
    /// To override default reader behaviour the implementing class should implement
    /// the method in this interface.
    /// It can consult the RowSetInternal for retrieving the input parameters
    /// 
    /// </summary>
    public interface RowSetReader
    {
        /// <summary>Implementation of this method can override the readData method of
        /// the default reader behaviour
        /// 
        /// </summary>
        void  readData(RowSetInternal caller) ;
    }
}
