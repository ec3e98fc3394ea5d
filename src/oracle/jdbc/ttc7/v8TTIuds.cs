/*
 * Decodes one user-defined column description: the nested type descriptor first, then a null flag,
 * a length byte and three counted strings holding the column, schema and type names. unmarshalDALC
 * fills one-element arrays with the counts the getters return, so the getters are only meaningful
 * after unmarshal, before which those arrays are null.
 */
using com.ms.vjsharp.cor;
namespace oracle.jdbc.ttc7
{
	using java.io;
	using java.sql;


	public class v8TTIuds:TTIuds
	{
		public v8TTIoac udsoac;

		private sbyte optimizeOAC;

		// ItemName
		private sbyte[] udscolnm;
		private short udscolnl;

		// Schema Name
		private sbyte[] udssnm;
		private long udssnl;
		private int[] snnumchar;

		// Type Name
		public sbyte[] udstnm;
		private long udstnl;
		private int[] tnnumchar;

		private int[] numBytes;

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public v8TTIuds(MAREngine meg)
		{
			this.setMarshalingEngine(meg);
			udsoac = new v8TTIoac(meg);
		}

		/// <summary>
		/// receive from server
		/// </summary>
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public override void  unmarshal()
		{
			udsoac.unmarshal();
			int tmpNull = meg.unmarshalUB1();
			udsnull = (tmpNull > 0?true:false);
			udscnl = meg.unmarshalUB1();
			
			// Each one-element array serves as the output slot for the count unmarshalDALC reports
			// alongside its string.
			numBytes = new int[1];
			udscolnm = meg.unmarshalDALC(numBytes);

			snnumchar = new int[1];
			udssnm = meg.unmarshalDALC(snnumchar);
			udssnl = udssnm.Length;

			tnnumchar = new int[1];
			udstnm = meg.unmarshalDALC(tnnumchar);
			udstnl = udstnm.Length;

		}

		public virtual sbyte[] getColumName()
		{
			return udscolnm;
		}

		public virtual sbyte[] getTypeName()
		{
			return udstnm;
		}

		public virtual sbyte[] getSchemaName()
		{
			return udssnm;
		}

		/// <summary>
		/// Counts are narrowed to short when returned.
		/// </summary>
		public virtual short getTypeCharLength()
		{
			return (short) tnnumchar[0];
		}

		public virtual short getColumNameByteLength()
		{
			return (short) numBytes[0];
		}

		public virtual short getSchemaCharLength()
		{
			return (short) snnumchar[0];
		}

		public override void  print(int level, int logL, int errorCode)
		{
		}
	}
}
