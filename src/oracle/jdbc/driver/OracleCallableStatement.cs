/*
 * Adds stored-procedure call support on top of the prepared-statement base class. Input binds stay
 * in the base class, while binds_out, created in the constructor, holds the type, length and value
 * slot of each out parameter. Callers register every out parameter by its one-based index before
 * execution: each registration path converts the index to a zero-based slot, checks the type with
 * checkBindTypes, forces the batch size to 1 and records the type in binds_out. After execution,
 * the typed getters delegate to base-class get...Value helpers, and the index-table and
 * embedded-object readers read binds_out at m_currentRank. Accessors that take a parameter name
 * only throw an unsupported-feature exception.
 */
using System;
using System.Runtime.CompilerServices;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using oracle.jdbc.oracore;
using java.lang;
using java.math;
using oracle.sql;
using java.util;
using java.sql;

namespace oracle.jdbc.driver
{
    using System;

    /// <summary>
    /// Any out-parameter registration needs binds_out, which both constructors create (the shorter
    /// one by chaining), so every instance has a binds_out before a register call.
    /// </summary>
    public class OracleCallableStatement : OraclePreparedStatement, oracle.jdbc.@internal.OracleCallableStatement
	{
		/// <summary>
		/// Chains to the full constructor with fixed result-set type and concurrency codes 1003 and
		/// 1007. Its trace lines print after the full constructor, including its own trace, has
		/// already run.
		/// </summary>
		public OracleCallableStatement(OracleConnection connection, string sql, int batch, int rowPrefetch) : this(connection, sql, batch, rowPrefetch, 1003, 1007)
			{
			// Tracing runs only when OracleLog.TRACE is set, and then logs the raw SQL text
			// between angle brackets.
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF0, "OracleCallableStatement.OracleCallableStatement(conn, sql,batchValue, rowPrefetchValue)");
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF_SQL, new java.lang.StringBuffer("sql=<").append(sql).append(">").ToString());
			}
		}

			public OracleCallableStatement(OracleConnection connection, string sql, int batch, int rowPrefetch, int UserResultSetType, int UserResultSetConcur) : base(connection, sql, batch, rowPrefetch, UserResultSetType, UserResultSetConcur)
			{
			// The base constructor has already run here, so statementType and binds_out below are
			// set on a statement the base class has already built.
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF0, new java.lang.StringBuffer("OracleCallableStatement.OracleCallableStatement(conn, sql, batchValue, rowPrefetchValue, UserResultSetType=").append(UserResultSetType).append(", UserResultSetConcur)").ToString());
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF_SQL, new java.lang.StringBuffer("sql=<").append(sql).append(">").ToString());
			}

			// statementType is assigned before parseSqlKind is called, so parseSqlKind runs with
			// the value 2 already in place.
			statementType = 2;
			parseSqlKind();

			// Create the OUT bind DBDataSet
			binds_out = connection.db_access.createDBDataSet(connection,this,batch,2);
			// By this point binds_out exists, sized by the same batch value the base constructor
			// received.
			if (OracleLog.TRACE) OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF0, "OracleCallableStatement.OracleCallableStatement:return");
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public virtual void  registerOutParameter(int paramIndex, int jdbcTypeCode, string sqlName)
		{
			// Self is only an alias for this and is used to call resetBatch. This overload is for
			// named object types, whose descriptor is looked up by sqlName.
			oracle.jdbc.driver.OracleCallableStatement Self = this;
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF0, new java.lang.StringBuffer("OracleCallableStatement.registerOutParameter(paramIndex=").append(paramIndex).append(", sqlType=").append(jdbcTypeCode).append(", sqlName=").append(sqlName).append(")").ToString());

			// The incoming code is used unchanged for the internal type lookup; only the codes
			// allowed below reach that lookup.
			int simpleJdbcType = jdbcTypeCode;

			// Only STRUCT, JAVA_STRUCT, REF, ARRAY and OPAQUE pass; any other code throws error 12
			// with the code in the message, before any state is touched.
			switch (jdbcTypeCode)
			{
				case OracleTypes.STRUCT:
				case OracleTypes.JAVA_STRUCT:
				case OracleTypes.REF:
					break;

				case OracleTypes.ARRAY:

					break;
					
                case OracleTypes.OPAQUE:
					break;

				default : 
					DBError.throwSqlException(12, "sqlType="+jdbcTypeCode);
					break;
			}

			// Maps the JDBC type code to the internal code that checkBindTypes and
			// binds_out.setType expect.
			int type_code = get_internal_type(simpleJdbcType);
			// binds_out is zero-based, so a caller's parameter 1 becomes slot 0.
			int param_index = paramIndex - 1;

			// Validation happens before resetBatch and setType, so a rejected type leaves both the
			// batch size and the slot as they were.
			checkBindTypes(false, param_index, type_code);

			// Registering any out parameter forces the batch size back to 1.
			Self.resetBatch();

			// The second switch runs only for the five codes the first switch let through, and
			// each case builds a descriptor from sqlName on this connection.
			switch (jdbcTypeCode)
			{
				case OracleTypes.STRUCT:
				case OracleTypes.REF:
				case OracleTypes.JAVA_STRUCT:
				{
					// REF and JAVA_STRUCT share the STRUCT path, so all three store the ADT type
					// of a StructDescriptor found by sqlName.
					oracle.sql.StructDescriptor struct_desc = oracle.sql.StructDescriptor.createDescriptor(sqlName, connection);
					binds_out.setType(param_index, type_code, (OracleType)struct_desc.getOracleTypeADT());
					break;
				}

				case OracleTypes.ARRAY:
				{
					// For ARRAY the slot stores the collection type taken from the ArrayDescriptor
					// rather than an ADT.
					oracle.sql.ArrayDescriptor array_desc = oracle.sql.ArrayDescriptor.createDescriptor(sqlName, connection);
					binds_out.setType(param_index, type_code, (OracleType)array_desc.getOracleTypeCOLLECTION());
					break;
				}

				case OracleTypes.OPAQUE :
				{
					// For OPAQUE the descriptor's pickler is cast to OracleTypeOPAQUE and stored
					// as the slot's type.
					OpaqueDescriptor instance = OpaqueDescriptor.createDescriptor(sqlName, connection);

					binds_out.setType(param_index, type_code,
						      (OracleTypeOPAQUE) instance.getPickler());
				}
					break;

			}

			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF0, "OracleCallableStatement.registerOutParameter(paramIndex, sqlType, sqlName):return");
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public virtual void  registerOutParameterBytes(int paramIndex, int typecode, int scale, int maxLength)
		{
			// Handles scalar out parameters whose maxLength is already a byte count. The other
			// numeric registerOutParameter overloads and registerOutParameterChars all end here.
			oracle.jdbc.driver.OracleCallableStatement Self = this;
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF1, new java.lang.StringBuffer("OracleCallableStatement.registerOutParameterBytes(paramIndex=").append(paramIndex).append(", sqlType=").append(typecode).append(", scale=").append(scale).append(", maxLength=").append(maxLength).append(")").ToString());

			// Named object types are rejected with error 12, because they need a type name, which
			// only the sqlName overload takes.
			switch (typecode)
			{
				case OracleTypes.STRUCT:
				case OracleTypes.JAVA_STRUCT:
				case OracleTypes.ARRAY:
				case OracleTypes.REF:
				case OracleTypes.OPAQUE:
					DBError.throwSqlException(12, "sqlType="+typecode);
					break;
	    }

			// The zero-based slot is computed before the internal code, but both are ready before
			// checkBindTypes runs.
			int param_index = paramIndex - 1;
			int type_code = get_internal_type(typecode);

			checkBindTypes(false, param_index, type_code);

			// As in the sqlName overload, a type check that passes always resets the batch size to
			// 1.
			Self.resetBatch();

			// The buffer length starts at max_field_size and can only grow. Example: with
			// max_field_size 100, maxLength 4000 gives 4000, maxLength 50 gives 100, and -1,
			// meaning no length, gives 100.
			int tmpLen = max_field_size;

			// Internal codes 96, 1 and 999 are all stored as internal type 1, while the caller's
			// original typecode is kept alongside.
			if (type_code == 96 || type_code == 1 || type_code == 999)
			{
				if (maxLength != - 1 && tmpLen < maxLength)
				{
					tmpLen = maxLength;
				}
				// The form of use already recorded for this slot is read back and kept, so a
				// setFormOfUse made before registration survives it.
				binds_out.setType(param_index, 1, typecode, tmpLen, binds_out.getFormOfUse(param_index)); 
			}
			else if (type_code == 8) 
			{
				// Internal code 8 uses the same length rule and is also stored as internal type 1.
				if (maxLength != - 1 && tmpLen < maxLength)
				{
					tmpLen = maxLength;
				}
				binds_out.setType(param_index, 1, typecode, tmpLen, binds_out.getFormOfUse(param_index));
			}
			else if (type_code == 24 || type_code == 23) 
			{
				// Internal codes 24 and 23 are both stored as 23, with the same grow-only length
				// rule.
				if (maxLength != - 1 && tmpLen < maxLength)
				{
					tmpLen = maxLength;
				}
				binds_out.setType(param_index, 23, typecode, tmpLen, binds_out.getFormOfUse(param_index));
			}
			else if (type_code == 102)
			{
				// Code 102 is stored with length 0 and is the only branch that sets
				// has_ref_cursors.
				binds_out.setType(param_index, 102, typecode, 0, binds_out.getFormOfUse(param_index));
				has_ref_cursors = true;
			}
			else
			{
				// Every other internal code is stored as it is, with the grow-only length computed
				// above.
				binds_out.setType(param_index, type_code, typecode, tmpLen, binds_out.getFormOfUse(param_index));
			}

			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF0, "OracleCallableStatement.registerOutParameterBytes(paramIndex, sqlType, scale, maxLength):return");

		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public virtual void  registerOutParameterChars(int paramIndex, int sqlType, int scale, int maxLength)
		{
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF1, new java.lang.StringBuffer("OracleCallableStatement.registerOutParameterChars(paramIndex=").append(paramIndex).append(", sqlType=").append(sqlType).append(", scale=").append(scale).append(", maxLength=").append(maxLength).append(")").ToString());

			// lconv is the connection's NLS ratio, and only CHAR and VARCHAR lengths are
			// multiplied by it. Example: maxLength 10 with ratio 3 registers 30 bytes, while a
			// NUMBER keeps its maxLength.
			int lconv = connection.db_access.getNlsRatio();
			if (sqlType == java.sql.Types.CHAR || sqlType == java.sql.Types.VARCHAR)
			{
				registerOutParameterBytes(paramIndex, sqlType, scale, maxLength * lconv);
			}
			else
			{
				registerOutParameterBytes(paramIndex, sqlType, scale, maxLength);
			}
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public virtual void  registerOutParameter(int paramIndex, int sqlType, int scale, int maxLength)
		{
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF1, new java.lang.StringBuffer("OracleCallableStatement.registerOutParameter(paramIndex=").append(paramIndex).append(", sqlType=").append(sqlType).append(", scale=").append(scale).append(", maxLength=").append(maxLength).append(")").ToString());

			// Every call through this overload, including the two shorter ones, scales maxLength
			// by the connection's dataSizeScale. Example: maxLength 20 with dataSizeScale 2 passes
			// 40, and the -1 from the shorter overloads is scaled the same way.
			int data_size_scale = connection.dataSizeScale;
			registerOutParameterBytes(paramIndex, sqlType, scale, maxLength*data_size_scale);
		}

		private void resetBatch()
		{
			// Setting batch to 1 is what every registration path and setExecuteBatch rely on to
			// turn off batching of calls.
			batch = 1;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public override void  setExecuteBatch(int val)
		{
			// The requested value is logged but ignored, so the batch size is always 1 after this
			// call.
			oracle.jdbc.driver.OracleCallableStatement Self = this;
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF1, new java.lang.StringBuffer("OracleCallableStatement.setExecuteBatch(nrows=").append(val).append(")").ToString());


			Self.resetBatch();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public override  int  sendBatch()
		{
			// Nothing is sent here, because with a batch size of 1 there are no queued rows; the
			// method only reports valid_rows.
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF1, "OracleCallableStatement.sendBatch()");

			// Get the count of rows processed
			return valid_rows;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  registerOutParameter(int paramIndex, int sqlType)
		{
			// Defaults to scale 0 and maxLength -1, meaning no caller-given length, before the
			// dataSizeScale step.
			registerOutParameter(paramIndex, sqlType, 0, - 1);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  registerOutParameter(int paramIndex, int sqlType, int scale)
		{
			// Same as the two-argument form but keeps the caller's scale; the scale is passed down
			// but not used in the length calculation.
			registerOutParameter(paramIndex, sqlType, scale, - 1);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  bool  wasNull()
		{
			// Reports on the most recent get...Value call, so it is meaningful only after one of
			// the getters below.
			return wasNullValue();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  string  getString(int paramIndex)
		{
			// Each index-based getter from here through getTimestamp with a Calendar passes false
			// and the caller's one-based index to the matching base-class helper, which does the
			// conversion.
			return getStringValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.Datum  getOracleObject(int paramIndex)
		{
			// Returns the value as an oracle.sql Datum, without converting it to a standard JDBC
			// type.
			return getOracleObjectValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.ROWID  getROWID(int paramIndex)
		{
			return getROWIDValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.NUMBER  getNUMBER(int paramIndex)
		{
			return getNUMBERValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.DATE  getDATE(int paramIndex)
		{
			return getDATEValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.INTERVALYM  getINTERVALYM(int paramIndex)
		{
			return getINTERVALYMValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.TIMESTAMP  getTIMESTAMP(int paramIndex)
		{
			return getTIMESTAMPValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.TIMESTAMPTZ  getTIMESTAMPTZ(int paramIndex)
		{
			return getTIMESTAMPTZValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.TIMESTAMPLTZ  getTIMESTAMPLTZ(int paramIndex)
		{
			return getTIMESTAMPLTZValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.REF  getREF(int paramIndex)
		{
			// getREF and getRef further down call the same helper, so both return the same REF for
			// a parameter.
			return getREFValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.ARRAY  getARRAY(int paramIndex)
		{
			return getARRAYValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.STRUCT  getSTRUCT(int paramIndex)
		{
			return getSTRUCTValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.OPAQUE  getOPAQUE(int paramIndex)
		{
			return getOPAQUEValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.CHAR  getCHAR(int paramIndex)
		{
			return getCHARValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.io.Reader  getCharacterStream(int paramIndex)
		{
			// The reader is built by the base helper from the out value at the current rank.
			return getCharacterStreamValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.RAW  getRAW(int paramIndex)
		{
			return getRAWValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.BLOB  getBLOB(int paramIndex)
		{
			return getBLOBValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.CLOB  getCLOB(int paramIndex)
		{
			return getCLOBValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.sql.BFILE  getBFILE(int paramIndex)
		{
			return getBFILEValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  bool  getBoolean(int paramIndex)
		{
			return getBooleanValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  sbyte  getByte(int paramIndex)
		{
			return getByteValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  short  getShort(int paramIndex)
		{
			return getShortValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  int  getInt(int paramIndex)
		{
			return getIntValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  long  getLong(int paramIndex)
		{
			return getLongValue(false, paramIndex);
		}
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  float  getFloat(int paramIndex)
		{
			return getFloatValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  double  getDouble(int paramIndex)
		{
			return getDoubleValue(false, paramIndex);
		}


		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.math.BigDecimal  getBigDecimal(int paramIndex, int scale)
		{
			// The caller's scale goes to the helper; the one-argument getBigDecimal below passes 0
			// instead.
			return getBigDecimalValue(false, paramIndex, scale);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  sbyte[]  getBytes(int paramIndex)
		{
			return getBytesValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Date  getDate(int paramIndex)
		{
			return getDateValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Time  getTime(int paramIndex)
		{
			return getTimeValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Timestamp  getTimestamp(int paramIndex)
		{
			return getTimestampValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.io.InputStream  getAsciiStream(int paramIndex)
		{
			return getAsciiStreamValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.io.InputStream  getUnicodeStream(int paramIndex)
		{
			return getUnicodeStreamValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.io.InputStream  getBinaryStream(int paramIndex)
		{
			return getBinaryStreamValue(false, paramIndex);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  object  getObject(int paramIndex)
		{
			// The Java type returned depends on how the base helper maps the registered type; for
			// a map of custom types, use the overload that takes a Dictionary.
			return getObjectValue(false, paramIndex);
		}
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  object  getAnyDataEmbeddedObject(int paramIndex)
		{
			// Reads an ANYDATA out parameter, strips it down to its embedded value and returns
			// that value as a JDBC object built from the type's descriptor.
			oracle.jdbc.driver.OracleCallableStatement Self = this;

			if (OracleLog.TRACE)
				OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF_PSTMT, new java.lang.StringBuffer("OracleCallableStatement.getAnyDataEmbeddedObject(parameterIndex=").append(paramIndex).append(")").ToString());

			// binds_out needs the zero-based slot, while prepare_for_new_get below still receives
			// the caller's one-based index.
			int param_index = paramIndex - 1;

			// Works only when the connection reports protocol type "oci" or "oci8"; any other
			// protocol throws error 23 before the parameter is read.
			if ((!"oci".Equals(connection.getProtocolType())) && (!"oci8".Equals(connection.getProtocolType())))
				DBError.throwSqlException(23);

			bool scratch = false;
			// prepare_for_new_get must run before binds_out is read; scratch is false, as in
			// getOraclePlsqlIndexTable.
			Self.prepare_for_new_get(scratch, paramIndex);

			DBDataSet dbset = Self.binds_out;
			// The rank is read once, so the bytes, type descriptor and data offset all come from
			// the same row.
			int m_current_rank = Self.m_currentRank;
			// A slot whose stored type is not an OracleTypeADT makes this cast throw; a null type
			// passes the cast and is then rejected by the check below.
			OracleTypeADT otype_adt = (OracleTypeADT) dbset.getOtype(param_index);
			// The slot must hold internal type 109 and an ADT whose simple name is ANYDATA;
			// anything else throws error 4.
			if ((dbset.getType(param_index) != 109) || (otype_adt == null ||
						     "ANYDATA" != otype_adt.getSimpleName()))
				DBError.throwSqlException(4);

			sbyte[] bytes =  dbset.getBytesItem(param_index, m_current_rank);
			// A null or empty buffer means a null ANYDATA, so null is returned without asking for
			// a type descriptor.
			if (bytes == null || bytes.Length == 0)
				return null;

			// The descriptor of the embedded value's actual type comes from the access layer and
			// decides which Datum is built below.
			TypeDescriptor tdesc = connection.db_access.getAnyDataEmbTypeDesc(
													  dbstmt,
													  dbset,
													  otype_adt,
													  m_current_rank,
													  param_index);


			Datum retData = null;
			// start is the offset where the embedded value's data begins within the raw ANYDATA
			// bytes.
			int start = connection.db_access.getAnyDataEmbDataPos(
												  dbstmt,
												  m_current_rank,
												  param_index);

			// Everything from start to the end is copied. Example: a 120-byte buffer with start 20
			// yields a 100-byte array holding bytes 20 through 119.
			int lendata = bytes.Length - start;

			sbyte[] convdata = new sbyte[lendata];
			java.lang.System.arraycopy(bytes, start,
					  convdata, 0, lendata);

			// Each supported type code wraps the copied bytes in the matching Datum with this
			// connection, casting the descriptor to its own kind; any other code throws error 4.
			switch (tdesc.getTypeCode())
				{
				case oracle.jdbc.driver.OracleTypes.ARRAY :
					retData = new ARRAY((ArrayDescriptor)tdesc,
							    convdata, connection);
					break;

				case oracle.jdbc.driver.OracleTypes.STRUCT :
					retData = new STRUCT((StructDescriptor)tdesc,
							     convdata, connection);
					break;

				case oracle.jdbc.driver.OracleTypes.OPAQUE :
					retData = new OPAQUE((OpaqueDescriptor)tdesc,
						     convdata, connection);
					break;

				case oracle.jdbc.driver.OracleTypes.JAVA_STRUCT :
					retData = new JAVA_STRUCT((StructDescriptor)tdesc,
							     convdata, connection);
					break;

				default:
					DBError.throwSqlException(4);
					break;
				}

			// toJdbc turns the Datum into the JDBC-level object that is returned.
			return retData.toJdbc();
			
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  object getCustomDatum(int parameterIndex, oracle.sql.CustomDatumFactory factory)
		{
			// The factory given by the caller builds the returned object from the out value.
			return getCustomDatumValue(false, parameterIndex, factory);
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  object getORAData(int parameterIndex, oracle.sql.ORADataFactory factory)
		{
			return getORADataValue(false, parameterIndex, factory);
		}
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.ResultSet  getCursor(int paramIndex)
		{
			// Returns a result set over a cursor out parameter, registered through internal code
			// 102.
			return getCursorValue(false, paramIndex);
		}
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public override void  clearParameters()
		{
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF1, "OracleCallableStatement.clearParameters()");

			// Out-parameter values are cleared first, then the base class clears the in-binds;
			// binds_out is only null-checked here.
			if (binds_out != null)
				binds_out.clearItems();
			base.clearParameters();
		}

        

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  object getObject(int paramIndex, java.util.Dictionary map)
		{
			// The caller's type map is passed to the helper together with the index.
			return getObjectValue(false, paramIndex, map);
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.jdbc2.Ref getRef(int paramIndex)
		{
			return getREFValue(false, paramIndex);
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.jdbc2.Blob getBlob(int paramIndex)
		{
			return getBLOBValue(false, paramIndex);
		}
	    
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.jdbc2.Clob getClob(int paramIndex)
		{
			return getCLOBValue(false, paramIndex);
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.jdbc2.Array getArray(int paramIndex)
		{
			return getARRAYValue(false, paramIndex);
		}
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.math.BigDecimal  getBigDecimal(int paramIndex)
		{
			// Calls the same helper as the two-argument overload with a scale of 0.
			return getBigDecimalValue(false, paramIndex, 0);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Date  getDate(int paramIndex, java.util.Calendar cal)
		{
			// The calendar goes to the helper unchanged, with the same false flag and one-based
			// index.
			return getDateValue(false, paramIndex, cal);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Time  getTime(int paramIndex, java.util.Calendar cal)
		{
			return getTimeValue(false, paramIndex, cal);
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Timestamp  getTimestamp(int paramIndex, java.util.Calendar cal)
		{
			return getTimestampValue(false, paramIndex, cal);
		}
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public override void  addBatch()
		{
			if (OracleLog.TRACE)
			{
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF1, "OracleCallableStatement.addBatch()");
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF_PSTMT_SQL, new java.lang.StringBuffer("Add batch: binds_out.noOfOutParams=").append(binds_out.getNoOfArgs()).ToString());
			}
			// Any registered out argument makes batching fail with error 90, so only calls that
			// use in-binds alone can be queued through the base addBatch.
			if (binds_out.getNoOfArgs() > 0)
				DBError.throwSqlException(90, "Stored procedure with out or inout parameters cannot be batched");

			base.addBatch();
		}

		/// <summary>
		/// Frees binds_out's resources only when the connection's m_stmtClearMetaData flag is set;
		/// otherwise close leaves binds_out as it is.
		/// </summary>
		private void cleanup()
		{
			if (connection.m_stmtClearMetaData)
			{
				if (binds_out != null)
					binds_out.cleanup(); // Don't set it to null because may be used in a subsequent execution
			}
		}
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public override void  close()
		{
			oracle.jdbc.driver.OracleCallableStatement Self = this;
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF0, "OracleCallableStatement.close()");
			// The connection lock is taken before the statement lock; other code that takes both
			// must use the same order so the two cannot wait on each other.
			lock(connection)
			{
				lock(Self)
				{
					// The base class closes first, and only then are the out-bind resources
					// cleaned up.
					base.close();
					Self.cleanup();
				}
			}
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF0, "OracleCallableStatement.close():return");
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  registerOutParameter(string paramName, int sqlType)
		{
			// Each name-based registerOutParameter overload only calls
			// throwUnsupportedFeatureSqlException; only one-based indexes are supported.
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  registerOutParameter(string paramName, int sqlType, int scale)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  registerOutParameter(string paramName, int sqlType, string typeName)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.net.URL  getURL(int paramIndex)
		{
			// URL out values are not read; this index-based getter only calls
			// throwUnsupportedFeatureSqlException.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setURL(string paramName, java.net.URL url)
		{
			// Each name-based setter from here through setTimestamp with a Calendar only calls
			// throwUnsupportedFeatureSqlException and stores nothing.
			DBError.throwUnsupportedFeatureSqlException();
		}
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setNull(string parameterName, int sqlType)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setBoolean(string parameterName, bool x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setByte(string parameterName, sbyte x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setShort(string parameterName, short x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setInt(string parameterName, int x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setLong(string parameterName, long x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setFloat(string parameterName, float x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setDouble(string parameterName, double x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setBigDecimal(string parameterName, java.math.BigDecimal x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setString(string parameterName, string x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setBytes(string parameterName, sbyte[] x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setDate(string parameterName, java.sql.Date x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setTime(string parameterName, java.sql.Time x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setTimestamp(string parameterName, java.sql.Timestamp x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setAsciiStream(string parameterName, java.io.InputStream x, int length)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setBinaryStream(string parameterName, java.io.InputStream x, int length)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setObject(string parameterName, object x, int targetSqlType, int scale)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setObject(string parameterName, object x, int targetSqlType)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setObject(string parameterName, object x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setCharacterStream(string parameterName, java.io.Reader reader, int length)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setDate(string parameterName, java.sql.Date x, java.util.Calendar cal)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setTime(string parameterName, java.sql.Time x, java.util.Calendar cal)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual void  setTimestamp(string parameterName, java.sql.Timestamp x, java.util.Calendar cal)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  string  getString(string parameterName)
		{
			// Each name-based getter from here through getURL only calls
			// throwUnsupportedFeatureSqlException; the return after it is what the method yields
			// if that call returns.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  bool  getBoolean(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  sbyte  getByte(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  short  getShort(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  int  getInt(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  long  getLong(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}
		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  float  getFloat(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  double  getDouble(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  sbyte[]  getBytes(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Date  getDate(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Time  getTime(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Timestamp  getTimestamp(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  object  getObject(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.math.BigDecimal  getBigDecimal(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.jdbc2.Ref  getRef(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.jdbc2.Blob  getBlob(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.jdbc2.Clob  getClob(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  oracle.jdbc2.Array  getArray(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Date  getDate(string parameterName, java.util.Calendar cal)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Time  getTime(string parameterName, java.util.Calendar cal)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.sql.Timestamp  getTimestamp(string parameterName, java.util.Calendar cal)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		
		/// <exception cref="java.sql.SQLException">
		/// </exception>
		public virtual  java.net.URL  getURL(string parameterName)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public virtual void  registerIndexTableOutParameter(int paramIndex, int maxLen, int elemSqlType, int elemMaxLength)
		{
			// Registers an out index table with room for maxLen elements of elemSqlType, each up
			// to elemMaxLength long.
			oracle.jdbc.driver.OracleCallableStatement Self = this;
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF_PSTMT, new java.lang.StringBuffer("OracleCallableStatement.registerIndexTableOutParameter(paramIndex=").append(paramIndex).append(", maxLen=").append(maxLen).append(", elemSqlType=").append(elemSqlType).append(", elemMaxLength=").append(elemMaxLength).append(")").ToString());

			// A negative maxLen throws error 68; zero is let through to the bind-type check.
			if (maxLen < 0)
				DBError.throwSqlException(68, "maxLen < 0");

			// Only the element type is mapped to an internal code; maxLen and elemMaxLength are
			// passed on unchanged.
			int elem_type_code = get_internal_type(elemSqlType);

			// Validation uses the zero-based slot and runs before the batch reset and the slot
			// update.
			checkPlsqlIndexTableBindTypes(false, paramIndex - 1, maxLen, elem_type_code, elemMaxLength);

			Self.resetBatch();
			// The argument order here (maxLen, elemMaxLength, element code) differs from the order
			// used by checkPlsqlIndexTableBindTypes above.
			binds_out.setPlsqlIndexTableType(paramIndex - 1, maxLen, elemMaxLength, elem_type_code);
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF_PSTMT, "OracleCallableStatement.registerIndexTableOutParameter(paramIndex, maxLen, elemSqlType, elemMaxLen):return");

		}

		/// <summary>
		/// The index table as an array of the elements' JDBC values (e.g. BigDecimal[] for NUMBER
		/// elements, String[] for CHAR), built by the element Datum's makeJdbcArray and toJdbc.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public virtual  object  getPlsqlIndexTable(int paramIndex)
		{
			Datum[] data = getOraclePlsqlIndexTable(paramIndex);
			// A null table is returned as null rather than as an empty array.
			if (data == null)
				return null;
			// An empty table, or one whose first element is null, gives an object array of the
			// same length with every entry null, even if later elements hold values. Example:
			// three elements with the first null give an object[3] of nulls.
			if (data.Length == 0 || data[0] == null)
				return new object[data.Length];
			// The first element decides the array's element type, and every later value must fit
			// that type, because Array.SetValue throws on a mismatch.
			System.Array result = (System.Array) data[0].makeJdbcArray(data.Length);
			for (int i = 0; i < data.Length; i++)
				result.SetValue((data[i] == null) ? null : data[i].toJdbc(), i);
			return result;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public virtual  object  getPlsqlIndexTable(int paramIndex, Class arrayType)
		{
			// The table is read before arrayType is checked, so prepare_for_new_get has already
			// run even when the type is then rejected.
			Datum[] data = getOraclePlsqlIndexTable(paramIndex);

			// Only primitive class types are accepted; null or any non-primitive type throws error
			// 68.
			if (arrayType == null || !arrayType.isPrimitive())
                DBError.throwSqlException(68);

			// For a primitive class, getName returns the primitive keyword, such as "int" or
			// "double", which selects the branch below.
			System.String componentType = arrayType.getName();

			// Null elements become 0 here; unlike the other branches, this one checks only for
			// null and not for zero length.
			if ("byte".Equals(componentType))
			{
				sbyte[] result = new sbyte[data.Length];
				for (int i = 0; i < data.Length; i++)
					result[i] = (data[i] == null) ? (sbyte) 0 : data[i].byteValue();
				return result;
			}
			else if ("char".Equals(componentType))
			{
				char[] result = new char[data.Length];
				for (int i = 0; i < data.Length; i++)
					result[i] = (char) ((data[i] != null && data[i].getLength() != 0) ? data[i].intValue() : 0);
				return result;
			}
			else if ("double".Equals(componentType))
			{
				double[] result = new double[data.Length];
				for (int i = 0; i < data.Length; i++)
					result[i] = (data[i] == null || data[i].getLength() == 0) ? 0 : data[i].doubleValue();
				return result;
			}
			else if ("float".Equals(componentType))
			{
				float[] result = new float[data.Length];
				for (int i = 0; i < data.Length; i++)
					result[i] = (data[i] == null || data[i].getLength() == 0) ? 0 : data[i].floatValue();
				return result;
			}
			else if ("int".Equals(componentType))
			{
				int[] result = new int[data.Length];
				for (int i = 0; i < data.Length; i++)
					result[i] = (data[i] == null || data[i].getLength() == 0) ? 0 : data[i].intValue();
				return result;
			}
			else if ("long".Equals(componentType))
			{
				long[] result = new long[data.Length];
				for (int i = 0; i < data.Length; i++)
					result[i] = (data[i] == null || data[i].getLength() == 0) ? 0 : data[i].longValue();
				return result;
			}
			else if ("short".Equals(componentType))
			{
				short[] result = new short[data.Length];
				for (int i = 0; i < data.Length; i++)
					result[i] = (data[i] == null || data[i].getLength() == 0) ? (short) 0 : (short) data[i].intValue();
				return result;
			}
			else if ("boolean".Equals(componentType))
			{
				// Null or empty elements become false; the result is a bool array.
				System.Boolean[] result = new System.Boolean[data.Length];
				for (int i = 0; i < data.Length; i++)
					result[i] = (data[i] == null || data[i].getLength() == 0) ? false :(data[i].booleanValue());
				return result;
			}

            // A primitive with no branch above, such as void, throws error 23.
            DBError.throwSqlException(23);
			return null;
		}

		/// <exception cref="java.sql.SQLException">
		/// </exception>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public virtual  oracle.sql.Datum[]  getOraclePlsqlIndexTable(int paramIndex)
		{
			// Returns the raw Datum elements of an index-table out parameter; both
			// getPlsqlIndexTable overloads start here.
			oracle.jdbc.driver.OracleCallableStatement Self = this;
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF_PSTMT, new java.lang.StringBuffer("OracleCallableStatement.getOraclePlsqlIndexTable(index=").append(paramIndex).append(")").ToString());
			bool scratch;
			scratch = false;
			// Like getAnyDataEmbeddedObject, this prepares the get with the one-based index before
			// reading the slot.
			Self.prepare_for_new_get(scratch, paramIndex);

			// The slot must have been registered with internal type 998; any other type throws
			// error 4.
			if (binds_out.getType(paramIndex - 1) != 998)
			{
				DBError.throwSqlException(4);
			}

			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF_PSTMT, "OracleCallableStatement.getOraclePlsqlIndexTable(PlsqlIndexTableItem):return");

			// The elements are read at m_currentRank from the zero-based slot.
			return binds_out.getPlsqlIndexTableItem(paramIndex - 1, m_currentRank);
		}
		
		/// <summary>
		/// Form of use applies to a parameter that may be both an in and an out bind, so it is set
		/// on both data sets.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public override  void  setFormOfUse(int parameterIndex, short formOfUse)
		{
			if (OracleLog.TRACE)
					OracleLog.print(this, OracleLog.SET_STMT, OracleLog.SS_TRACE, OracleLog.SF1, new java.lang.StringBuffer("OracleCallableStatement.setFormOfUse(paramIndex=").append(parameterIndex).append(", formOfUse=").append((int)formOfUse).append(")").ToString());
			
			// The index is passed unchanged to both sets, so the in and out forms of a parameter
			// stay the same; registerOutParameterBytes later reads the out form back with
			// getFormOfUse.
			binds_in.setFormOfUse(parameterIndex, formOfUse);
			binds_out.setFormOfUse(parameterIndex, formOfUse);
		}
	}
}
