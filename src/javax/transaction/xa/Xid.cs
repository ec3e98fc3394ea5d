namespace javax.transaction.xa
{
	/// <summary> 
	/// The structure Xid has three elements, 
	/// formatId  :which indicates the format of Xid
	/// gtrid[] : which uniquely represents the global transaction id
	/// bqual[] : which uniquely represents the branch identifier. 
	/// </summary>
	public interface Xid
	{
		/// <summary> 
		/// Retrieve the branch qualifier.
		/// </summary>
		sbyte[] getBranchQualifier();
		/// <summary> Retrieve the format identifier.</summary>
		int getFormatId();
		/// <summary> 
		/// Retrieve the global transaction identifier.
		/// </summary>
		sbyte[] getGlobalTransactionId();
	}
}
