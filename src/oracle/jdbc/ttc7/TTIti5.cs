/*
 * Reads three values in fixed order from the engine: a four-byte rba, a two-byte partition ID and
 * a one-byte table ID. print logs them for debugging.
 */
using OracleLog = oracle.jdbc.driver.OracleLog;
namespace oracle.jdbc.ttc7
{
	public class TTIti5 : TTIMsg
	{
		private long rba;
		private int partionID;
		private short tableID;
		
		public TTIti5(MAREngine meg)
		{
			setMarshalingEngine(meg);
		}
		
		// ***********************************************************
		public virtual void  unmarshal()
		{
			// These reads must follow the stream order, because TTIrid reads its block and slot
			// numbers right after this call.
			rba = meg.unmarshalUB4();
			partionID = meg.unmarshalUB2();
			tableID = meg.unmarshalUB1();
		}
		
		// for debugging only ***************************************
		// OracleLog.print calls this only if it is ON
		public virtual void  print(int layer, int indent, int i)
		{
			OracleLog.print(this, layer, indent, i, "          rba         :" + rba);
			OracleLog.print(this, layer, indent, i, "          partition ID:" + partionID);
			OracleLog.print(this, layer, indent, i, "          table ID    :" + tableID); 		
		}
	}
}
