namespace oracle.jdbc.ttc7
{
	using DBError = oracle.jdbc.dbaccess.DBError;
	using DBConversion = oracle.jdbc.dbaccess.DBConversion;
	using OracleLog = oracle.jdbc.driver.OracleLog;

	using ExceptionWithChainedException = com.ms.vjsharp.cor.ExceptionWithChainedException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaOverride = com.ms.vjsharp.cor.JavaOverride;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	/// <summary>
	/// Data set for a PL/SQL call, where the whole call is treated as one row. Each column is
	/// marshaled or unmarshaled according to its flags in the real IO vector, so that vector must
	/// be set before any row is sent or read.
	/// </summary>
	public class PlsqlTTCDataSet : TTCDataSet
	{
		private PlsqlTTCColumn[] columns;
			//  Array of assesors for each column.
		private sbyte[] userIOVector;
				//  Fake IOVector as understood by users.  This Vector not available to the plsql
			//  bynary block.
		private sbyte[] realIOVector;
				//  Actual IOVector sent to the binary block.

		/// <summary>
		/// bindDirections holds the IN/OUT bits the caller asked for per bind; the server's own
		/// vector arrives later through setIOVector.
		/// </summary>
		public PlsqlTTCDataSet(PlsqlTTCColumn[] cols, sbyte[] bindDirections) : base(cols, 1)
		{
			columns = cols;
			userIOVector = bindDirections;
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		protected internal override void marshalRow()
		{
			if (realIOVector == null)
			{
				// The vector stays null until setIOVector runs. Marshaling without it is reported
				// as error 423.
				DBError.check_error(423);
			}

			// marshal in-binds values
			for (int i = 0; i < realIOVector.Length; i++)
			{
				// Only IN and IN OUT binds are sent. The vector is indexed by bind position, so
				// columns must hold at least as many entries as the vector.
				if ((realIOVector[i] & TTIiov.BV_IN_V) != 0)
				{
					columns[i].marshal();
				}
			}

			// Turn this number to one row on (semantics of Statment.sendDefines).
			marshaledRows = 1;
		} // end of function marshalRow

		[JavaFlags(4)]
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		protected internal override bool unmarshalRow()
		{
			if (realIOVector == null)
			{
				DBError.check_error(423);
			}
		
			// unmarshal out-binds values
			for (int i = 0; i < realIOVector.Length; i++)
			{
				// Only OUT and IN OUT binds are read. IN-only binds get no value back from the
				// server.
				if ((realIOVector[i] & TTIiov.BV_OUT_V) != 0)
				{
					columns[i].unmarshal();
				}
			}

			// Turn this number to one row on (semantics of Statment.sendDefines).
			unmarshaledRows = 1;

			// Returning false tells the caller that no further rows follow the single row of
			// out-bind values.
			return false;
		} // end of function unmarshalRow

		[JavaFlags(4)]
		protected internal override bool next()
		{
			// A row is considered available exactly when a real IO vector has been set.
			if (realIOVector != null)
				return true;
			else
				return false;
		}

		[JavaFlags(4)]
		protected internal virtual void setIOVector(sbyte[] iovector)
		{
			// The array is stored by reference, so later changes the caller makes to it affect the
			// next marshal or unmarshal.
			realIOVector = iovector;
		}

		[JavaFlags(4)]
		protected internal override void print(int Case, int Debug, int Detail)
		{

			// The user vector and the real vector are dumped separately because they can differ.
			// Only the real one drives marshaling.
			OracleLog.print(this, Case, Debug, Detail, " \n   ---- Enter: PlsqlTTCDataSet.print --- ");

			// TTCDataSetObsolete
			base.print(Case, Debug, Detail);

			OracleLog.print(this, Case, Debug, Detail, "\n      +++ userIOVector info +++++++ ");
			if (userIOVector == null)
			{
				OracleLog.print(this, Case, Debug, Detail, " User IOVector is NULL ");
			}
			else
			{
				OracleLog.print(this, Case, Debug, Detail, "      userIOVector.length = " + 
											userIOVector.Length);

				for (int j = 0; j < userIOVector.Length ; j++)
				{
					OracleLog.print(this, Case, Debug, Detail, "      userIOVector[" + j + "] = " + 
												(int)userIOVector[j]);
				}
			}
			OracleLog.print(this, Case, Debug, Detail, "      +++ End of userIOVector Info +++++++");


			OracleLog.print(this, Case, Debug, Detail, "\n      +++ realIOVector info +++++++");
			if (realIOVector == null)
			{
				OracleLog.print(this, Case, Debug, Detail, " Real IOVector is NULL ");
			}
			else
			{
				OracleLog.print(this, Case, Debug, Detail, "      realIOVector.length = " + 
											realIOVector.Length);

				for (int j = 0; j < realIOVector.Length ; j++)
				{
					OracleLog.print(this, Case, Debug, Detail, "       realIOVector[" + j + "] = " + 
												(int)realIOVector[j]);
				}
			}
			OracleLog.print(this, Case, Debug, Detail, "      +++ End of realIOVector Info +++++++ ");


			OracleLog.print(this, Case, Debug, Detail, "    ---- Exit: PlsqlTTCDataSet.print --- \n");

		}
	} // end of class PlsqlTTCDataSet
}
