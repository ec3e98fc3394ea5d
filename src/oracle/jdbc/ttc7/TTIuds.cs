using DBError = oracle.jdbc.dbaccess.DBError;
using OracleLog = oracle.jdbc.driver.OracleLog;
namespace oracle.jdbc.ttc7
{
	public class TTIuds : TTIMsg
	{
		public TTIoac udsoac;
		
		protected internal bool udsnull;
		
		protected internal short udscnl;
		
		// Constructor for TTC UDS
		public TTIuds(MAREngine meg)
		{
			setMarshalingEngine(meg);
			udsoac = new TTIoac(meg);
		}
		// Default constructor
		public TTIuds():base()
		{
		}
		
		//  nodocref
		// This function takes all the data from an uds MESSAGE and places
		// them into the proper areas in the uds object
		public virtual void  unmarshal()
		{
			// The descriptor comes first, then a null flag byte (any nonzero value means null),
			// then udscnl.
			udsoac.unmarshal();
			int nullflg = meg.unmarshalUB1();
			udsnull = (nullflg > 0)?true:false;
			udscnl = meg.unmarshalUB1();
		}
		
		
		// for debugging only
		public virtual void  print(int layer, int indent, int i)
		{
			OracleLog.print(this, layer, indent, i, "   ---- Enter: TTIuds.print --- ");
			udsoac.print(layer, indent, i);
			OracleLog.print(this, layer, indent, i, "   TTIuds.udsnull  = " + udsnull);
			OracleLog.print(this, layer, indent, i, "   TTIuds.udscnl   = " + udscnl);
			OracleLog.print(this, layer, indent, i, "   ---- Exit: TTIuds.print --- ");
		}
	}
}
