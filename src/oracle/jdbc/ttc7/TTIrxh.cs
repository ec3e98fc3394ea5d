/*
 * Holds a row header read from the engine: flags, request count, iteration number, iterations this
 * time and a buffer length. init zeroes them all, and unmarshal refills them in wire order.
 */
using System;
using OracleLog = oracle.jdbc.driver.OracleLog;
namespace oracle.jdbc.ttc7
{
	public class TTIrxh : TTIMsg
	{
		// ******************************************************
		// Client Specific Flags
		private const sbyte FU2O = 0x1;
		private const sbyte FEOR = 0x2;
		private const sbyte PLSV = 0x4;
		public short flags;
		public int numRqsts;
		public int iterNum;
		public int numItersThisTime;
		public int uacBufLength;
		
		// Constructor
		public TTIrxh(MAREngine meg)
		{
			setMarshalingEngine(meg);
		}
		
		// init *****************************************************
		//  nodocref
		public virtual void  init()
		{
			flags = 0;
			numRqsts = 0;
			iterNum = 0;
			numItersThisTime = 0;
			uacBufLength = 0;
		}
		
		//  nodocref
		public virtual void  unmarshal()
		{
			
			flags = meg.unmarshalUB1();
			numRqsts = meg.unmarshalUB1();
			iterNum = meg.unmarshalUB2();
			// Folds iterNum into numRqsts above its low byte: numRqsts 3 with iterNum 2 gives 3 +
			// 512 = 515.
			numRqsts += (iterNum * 0x100);
			numItersThisTime = meg.unmarshalUB2();
			uacBufLength = meg.unmarshalUB2();
		}
		
		public virtual void  print(int layer, int indent, int i)
		{
		}
	}
}
