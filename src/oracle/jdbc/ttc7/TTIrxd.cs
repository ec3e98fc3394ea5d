using DBError = oracle.jdbc.dbaccess.DBError;
using OracleLog = oracle.jdbc.driver.OracleLog;
namespace oracle.jdbc.ttc7
{
	public class TTIrxd : TTIMsg
	{
		internal TTCDataSet binds;
		
		internal TTCDataSet defines;
		
		internal TTCDataSet rxdDataSet;
		
		/// <summary>
		/// Row data message with code 7.
		/// </summary>
		public TTIrxd(MAREngine meg):base((sbyte) 7)
		{ 
			setMarshalingEngine(meg);
		}
		
		// init *****************************************************
		//  nodocref
		public virtual void  init(TTCDataSet binds, TTCDataSet defines)
		{
			// rxdDataSet is reset to null, so unmarshal() must run before the two-argument
			// overload.
			this.binds = binds;
			this.defines = defines;
			this.rxdDataSet = null;
		}
		
		// marshal **************************************************
		// This function will write all of the "inputs" the TTCRXD
		// class object out in TTC packet form.  Standard TTC
		// portocol is as follows:
		//
		// <marker><length><data...><move marker>...
		// <4><1-4 bytes><1-4 bytes}of data><6>...
		//<--- opening ----><----data---><--closing-->
		public virtual void  marshal()
		{
			marshalTTCcode();
			binds.marshalRow();
		}

		public virtual bool unmarshal()
		{
			bool rtn = false;
			// Rows are read into the defines when present, and into the binds otherwise.
			rxdDataSet = (defines != null ? defines : binds);
			rtn = ((rxdDataSet.unmarshalRow()) ? true : false);
			return rtn;
		}
		
		// unmarshal ************************************************
		// This function will read all of the output values of the
		// TTCRXD class object in TTC packet form.  Standard TTC
		// portocol is as follows:
		//
		// <marker><length><data...><move marker>...
		// <4><1-4 bytes><1-4 bytes}of data><6>...
		//<--- opening ----><----data---><--closing-->
		
		public virtual bool unmarshal(int socketChannel, int language)
		{
			rxdDataSet.unmarshalRow(socketChannel,language);
			return false;
		}
	}
}
