namespace oracle.jdbc.ttc7
{
	using DBError = oracle.jdbc.dbaccess.DBError;
	using DBType = oracle.jdbc.dbaccess.DBType;
	using DBConversion = oracle.jdbc.dbaccess.DBConversion;

	using ExceptionWithChainedException = com.ms.vjsharp.cor.ExceptionWithChainedException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

	/// <summary>
	/// RefTTCItem will only have a unmarshal and marshal function. No other functions
	/// will be required to implement for a RefTTCItem
	/// </summary>
	public class RefTTCItem : TTCItem
	{
		 [JavaFlags(4)]
		protected internal RefTTCItem(MAREngine mare, DBType t) : base(mare, t)
		{
		}

		/// <summary>
		/// A REF arrives as a length-prefixed byte run with no separate contents pointer. Both
		/// sizes are therefore reset before reading.
		/// </summary>
		[JavaFlags(4)]
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		protected internal override void unmarshal()
		{
			// reset original_size because there is no contents pointer
			original_size = 0; // reset original_size held by TypeManager
			data_size = 0;
			is_null = false;

			byte_value = meg.unmarshalCLRforREFS();

			if ( null == byte_value )
			{
				// A null read is replaced by an empty array, so byte_value is never null after
				// this method.
				byte_value = new sbyte[0];
			} // end of if ()

			// A zero-length REF counts as SQL NULL, and data_size stays at 0.
			if (byte_value.Length > 0) 
			{
				// For the time being, 'data_size' and 'original_size' are the same.
				data_size = byte_value.Length;
				is_null = false;
			} 
			else 
			{
	            		is_null = true;
	        	}
	    	} // end of unmarshal()
	} // end of class RefTTCItem
} // End of package oracle.jdbc.ttc7
