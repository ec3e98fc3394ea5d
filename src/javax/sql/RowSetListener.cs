namespace javax.sql
{
    /// <summary> Interface for the RowSetEvent Listener.
    ///The events notifications are sent to all the listeners when one or more the following operation occur
    /// 
    /// </summary>
    /// <seealso cref="RowSetEvent">
    /// </seealso>
    public interface RowSetListener : java.util.EventListener
    {
        /// <summary>Notify all the listeners that a cursor movement has occured
        /// 
        /// </summary>
        void  cursorMoved(RowSetEvent event_Renamed);
        /// <summary>Notify all the listeners that row has been updated, deleted or inserted
        /// 
        /// </summary>
        void  rowChanged(RowSetEvent event_Renamed);
        /// <summary>Notify all the listeners that the rowset is changed
        /// 
        /// </summary>
        void  rowSetChanged(RowSetEvent event_Renamed);
    }
}
