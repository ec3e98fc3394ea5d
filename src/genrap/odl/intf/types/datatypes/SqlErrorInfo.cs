/*
 * Represents one SQL-related error as a tagged value: an int variant picks which of eleven cases
 * applies, and an object field holds that case's payload. The Untyped, SqlQueryError and
 * SetServerError cases carry a non-null payload and get a new instance per call. The other eight
 * cases have no payload and are served from shared static instances. Callers test the case with an
 * isX method and then read the payload with the matching asX method, which fails on a different
 * case. Equality and hashing combine the variant with the payload, and the hash is cached after
 * the first call.
 */
using System;

using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf.types.fixer;

namespace genrap.odl.intf.types.datatypes
{
	public class SqlErrorInfo : ImmObject
	{

		public static SqlErrorInfo createUntyped(string value)
		{
			return new SqlErrorInfo(variant_Untyped, value);
		}

		public static SqlErrorInfo createSqlQueryError(SqlQueryErrorInfo value)
		{
			return new SqlErrorInfo(variant_SqlQueryError, value);
		}

		/// <summary>
		/// Mixed into the hash of payload-less cases, and stored as the cached hash when the
		/// computed one comes out 0.
		/// </summary>
		private const int TYPE_HASH =  - 778517304;

		/// <summary>
		/// Case codes kept in variant; match, matchUnpack and ToString test them in this order, and
		/// the hash formula uses the code itself, so renumbering a case changes its hash.
		/// </summary>
		private const int variant_Untyped = 0;
		private const int variant_SqlQueryError = 1;
		private const int variant_NoRowsetWithMetaData = 2;
		private const int variant_ManyRowsetsWithMetaData = 3;
		private const int variant_DiffRowAndColSize = 4;
		private const int variant_NoSqlQueryProduced = 5;
		private const int variant_UnsupportedClientSideQuery = 6;
		private const int variant_WrongSubqueryResSize = 7;
		private const int variant_WrongConstant = 8;
		private const int variant_InternalError = 9;
		private const int variant_SetServerError = 10;

		/// <summary>
		/// One shared instance per payload-less case, so each matching create method returns the
		/// same object every time and eq succeeds on the identity check.
		/// </summary>
		private static readonly SqlErrorInfo CONST_NOROWSETWITHMETADATA = new SqlErrorInfo(variant_NoRowsetWithMetaData);
		private static readonly SqlErrorInfo CONST_MANYROWSETSWITHMETADATA = new SqlErrorInfo(variant_ManyRowsetsWithMetaData);
		private static readonly SqlErrorInfo CONST_DIFFROWANDCOLSIZE = new SqlErrorInfo(variant_DiffRowAndColSize);
		private static readonly SqlErrorInfo CONST_NOSQLQUERYPRODUCED = new SqlErrorInfo(variant_NoSqlQueryProduced);
		private static readonly SqlErrorInfo CONST_UNSUPPORTEDCLIENTSIDEQUERY = new SqlErrorInfo(variant_UnsupportedClientSideQuery);
		private static readonly SqlErrorInfo CONST_WRONGSUBQUERYRESSIZE = new SqlErrorInfo(variant_WrongSubqueryResSize);
		private static readonly SqlErrorInfo CONST_WRONGCONSTANT = new SqlErrorInfo(variant_WrongConstant);
		private static readonly SqlErrorInfo CONST_INTERNALERROR = new SqlErrorInfo(variant_InternalError);

		public static SqlErrorInfo createNoRowsetWithMetaData()
		{
			return CONST_NOROWSETWITHMETADATA;
		}

		public static SqlErrorInfo createManyRowsetsWithMetaData()
		{
			return CONST_MANYROWSETSWITHMETADATA;
		}

		public static SqlErrorInfo createDiffRowAndColSize()
		{
			return CONST_DIFFROWANDCOLSIZE;
		}

		public static SqlErrorInfo createNoSqlQueryProduced()
		{
			return CONST_NOSQLQUERYPRODUCED;
		}

		public static SqlErrorInfo createUnsupportedClientSideQuery()
		{
			return CONST_UNSUPPORTEDCLIENTSIDEQUERY;
		}

		public static SqlErrorInfo createWrongSubqueryResSize()
		{
			return CONST_WRONGSUBQUERYRESSIZE;
		}

		public static SqlErrorInfo createWrongConstant()
		{
			return CONST_WRONGCONSTANT;
		}

		public static SqlErrorInfo createInternalError()
		{
			return CONST_INTERNALERROR;
		}

		public static SqlErrorInfo createSetServerError(SetServerErrorInfo value)
		{
			return new SqlErrorInfo(variant_SetServerError, value);
		}

		/// <summary>
		/// Lazily computed hash where 0 means not yet computed, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private int hash;

		private readonly int variant;
		private readonly object value;

		/// <summary>
		/// Used only for the payload-less cases; value stays null, and eq and GetHashCode rely on
		/// that.
		/// </summary>
		private SqlErrorInfo(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Used for the payload cases and rejects a null payload, so asUntyped, asSqlQueryError and
		/// asSetServerError never return null.
		/// </summary>
		private SqlErrorInfo(int variant, object value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}


		/// <summary>
		/// SqlQueryErrorInfo.create rejects a null loc, err or sql before the result is wrapped as
		/// the SqlQueryError case.
		/// </summary>
		public static SqlErrorInfo mkSqlQueryError(ErrorLocation loc, string err, string sql)
		{
			return createSqlQueryError(SqlQueryErrorInfo.create(loc, err, sql));
		}
		public virtual bool isUntyped()
		{
			return variant == variant_Untyped;
		}

		/// <summary>
		/// Checks the case first, so calling this on any other case fails in ensure rather than at
		/// the cast.
		/// </summary>
		public virtual string asUntyped()
		{
			schema.runtime.err.SchemaException.ensure(isUntyped());
			return (string) value;
		}

		public virtual bool isSqlQueryError()
		{
			return variant == variant_SqlQueryError;
		}

		public virtual SqlQueryErrorInfo asSqlQueryError()
		{
			schema.runtime.err.SchemaException.ensure(isSqlQueryError());
			return (SqlQueryErrorInfo) value;
		}



		public virtual bool isNoRowsetWithMetaData()
		{
			return variant == variant_NoRowsetWithMetaData;
		}


		public virtual bool isManyRowsetsWithMetaData()
		{
			return variant == variant_ManyRowsetsWithMetaData;
		}


		public virtual bool isDiffRowAndColSize()
		{
			return variant == variant_DiffRowAndColSize;
		}


		public virtual bool isNoSqlQueryProduced()
		{
			return variant == variant_NoSqlQueryProduced;
		}


		public virtual bool isUnsupportedClientSideQuery()
		{
			return variant == variant_UnsupportedClientSideQuery;
		}


		public virtual bool isWrongSubqueryResSize()
		{
			return variant == variant_WrongSubqueryResSize;
		}


		public virtual bool isWrongConstant()
		{
			return variant == variant_WrongConstant;
		}


		public virtual bool isInternalError()
		{
			return variant == variant_InternalError;
		}


		public virtual bool isSetServerError()
		{
			return variant == variant_SetServerError;
		}

		public virtual SetServerErrorInfo asSetServerError()
		{
			schema.runtime.err.SchemaException.ensure(isSetServerError());
			return (SetServerErrorInfo) value;
		}

		/// <summary>
		/// Dispatch skeleton with one empty branch per case; a variant outside 0 to 10 falls
		/// through to the final else and throws.
		/// </summary>
		public virtual void match()
		{
			if (isUntyped())
			{
			}
			else if (isSqlQueryError())
			{
			}
			else if (isNoRowsetWithMetaData())
			{
			}
			else if (isManyRowsetsWithMetaData())
			{
			}
			else if (isDiffRowAndColSize())
			{
			}
			else if (isNoSqlQueryProduced())
			{
			}
			else if (isUnsupportedClientSideQuery())
			{
			}
			else if (isWrongSubqueryResSize())
			{
			}
			else if (isWrongConstant())
			{
			}
			else if (isInternalError())
			{
			}
			else if (isSetServerError())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but each payload case calls its accessor, which rechecks the case and casts
		/// the payload.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isUntyped())
			{
				asUntyped();
			}
			else if (isSqlQueryError())
			{
				asSqlQueryError();
			}
			else if (isNoRowsetWithMetaData())
			{
			}
			else if (isManyRowsetsWithMetaData())
			{
			}
			else if (isDiffRowAndColSize())
			{
			}
			else if (isNoSqlQueryProduced())
			{
			}
			else if (isUnsupportedClientSideQuery())
			{
			}
			else if (isWrongSubqueryResSize())
			{
			}
			else if (isWrongConstant())
			{
			}
			else if (isInternalError())
			{
			}
			else if (isSetServerError())
			{
				asSetServerError();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}


		/// <summary>
		/// Payload-less cases print their bare name; payload cases print the name with the
		/// payload's own ToString in parentheses, for example Untyped(text).
		/// </summary>
		public override string ToString()
		{
			if (isUntyped())
			{
				return "Untyped(" + asUntyped() + ")";
			}
			if (isSqlQueryError())
			{
				return "SqlQueryError(" + asSqlQueryError() + ")";
			}
			if (isNoRowsetWithMetaData())
			{
				return "NoRowsetWithMetaData";
			}
			if (isManyRowsetsWithMetaData())
			{
				return "ManyRowsetsWithMetaData";
			}
			if (isDiffRowAndColSize())
			{
				return "DiffRowAndColSize";
			}
			if (isNoSqlQueryProduced())
			{
				return "NoSqlQueryProduced";
			}
			if (isUnsupportedClientSideQuery())
			{
				return "UnsupportedClientSideQuery";
			}
			if (isWrongSubqueryResSize())
			{
				return "WrongSubqueryResSize";
			}
			if (isWrongConstant())
			{
				return "WrongConstant";
			}
			if (isInternalError())
			{
				return "InternalError";
			}
			if (isSetServerError())
			{
				return "SetServerError(" + asSetServerError() + ")";
			}
			// Reached only for a variant code outside 0 to 10.
			throw schema.runtime.err.SchemaException.err();
		}
		/// <summary>
		/// Two values are equal when their variants match and their payloads are either both null
		/// or equal by the payload's Equals; for SqlQueryErrorInfo that Equals compares field by
		/// field.
		/// </summary>
		public virtual bool eq(SqlErrorInfo obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant != obj.variant || (value == null ? obj.value != null : ! value.Equals(obj.value)))
			{
				return false;
			}
			return true;
		}

        public override bool Equals(object obj)
        {
			return (obj is SqlErrorInfo && eq((SqlErrorInfo) obj));
		}

        /// <summary>
        /// Worked example: NoRowsetWithMetaData is variant 2, which gives 2 * (2 - 79) + 1601 =
        /// 1447, and that is XORed with TYPE_HASH because there is no payload. For Untyped the
        /// start value is 1601, and the string's hash is XORed in instead.
        /// </summary>
        public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object obj = value;
					h ^= obj is string ? StringImpl.hashCode((string) obj) : ObjectImpl.hashCode(obj);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed 0 is replaced by TYPE_HASH so the cache test above does not recompute
				// on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
