using java.lang;
using OracleLog = oracle.jdbc.driver.OracleLog;
namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// Row identifier: a TTIti5 part followed by a block number and a slot number.
	/// </summary>
	public class TTIrid : TTIMsg
	{
		private TTIti5 ti5;
		
		private long blockNumber;
		
		private int slotNumber;
		
		public TTIrid(MAREngine meg)
		{
			setMarshalingEngine(meg);
			ti5 = new TTIti5(meg);
		}
		
		// unmarshal ***********************************************
		// This function is used to unmarshal the return values from
		// the server in to the Ttirid class objects.  This function
		// calls the unmarshal functions of its included objects.
		// Specifically it calls TTIti5.unmarshal
		public virtual void  unmarshal()
		{
			// The TTIti5 fields come first on the wire, then the block as four bytes and the slot
			// as two bytes.
			ti5.unmarshal();
			blockNumber = meg.unmarshalUB4();
			slotNumber = meg.unmarshalUB2();
		}
		
		// print ****************************************************
		public virtual void  print(int layer, int indent, int i)
		{
		}
	}
}
