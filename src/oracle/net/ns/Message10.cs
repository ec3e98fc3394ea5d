/*
 * Turns a numeric network error code and an optional detail text into a message string. getMessage
 * forwards to number2string, which formats codes above 12000 with an ORA- prefix. Every other code
 * is mapped through a fixed table of symbolic names. The class keeps no state, so the same input
 * always yields the same text.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
namespace oracle.net.ns
{
	/// <summary>
	/// The attribute records, for the Java-compatible runtime, that the class implements
	/// oracle.net.ns.Message.
	/// </summary>
	[JavaInterfaces("1;oracle/net/ns/Message;")]
	public class Message10 : Message
	{
	public Message10()
		{
		}
	/// <summary>
	/// Delegates without change, so every rule of number2string applies: getMessage(202, null)
	/// returns "DATA_EOF".
	/// </summary>
	public virtual string getMessage(int code, string detail)
		{
			Message10 message = this;
			return message.number2string(code, detail);
		}
	private string number2string(int code, string detail)
		{
			// This check comes before the detail is read, so for codes above 12000 the detail is
			// dropped: 12500 with any detail gives "Oracle Error: ORA-12500". 12000 itself is not
			// above the limit, so it falls to the table and ends at the default.
			if (code > 12000) {
				return new java.lang.StringBuffer().append("Oracle Error: ORA-").append(code).ToString();
			}
			// A null detail becomes empty, so the symbolic name comes back alone. A non-null
			// detail is appended with no separator, so 203 with ": x" gives "SDU_MISMATCH: x".
			string suffix = detail != null?detail:"";
			int errorCode = code;
			switch (errorCode)
			{
				// The table has six blocks: 0 and 1, 20 and 21, 100 to 117, 200 to 208, 300 to
				// 323, and 500 to 506. Negative codes and codes in the gaps between blocks, such
				// as 2 or 118, reach the default.
				case 0:
					return new java.lang.StringBuffer().append("GOT_MINUS_ONE").append(suffix).ToString();
				case 1:
					return new java.lang.StringBuffer().append("ASSERTION_FAILED").append(suffix).ToString();
				case 20:
					return new java.lang.StringBuffer().append("NT_CONNECTION_FAILED").append(suffix).ToString();
				case 21:
					return new java.lang.StringBuffer().append("INVALID_NT_ADAPTER").append(suffix).ToString();
				// Adding a code means adding a case in its block. A code left out still returns
				// UNDEFINED_ERROR rather than failing, so a missing case shows up only in the
				// text.
				case 100:
					return new java.lang.StringBuffer().append("PROTOCOL_NOT_SPECIFIED").append(suffix).ToString();
				case 101:
					return new java.lang.StringBuffer().append("CSTRING_PARSING").append(suffix).ToString();
				case 102:
					return new java.lang.StringBuffer().append("INVALID_CONNECT_DATA").append(suffix).ToString();
				case 103:
					return new java.lang.StringBuffer().append("HOSTNAME_NOT_SPECIFIED").append(suffix).ToString();
				case 104:
					return new java.lang.StringBuffer().append("PORT_NOT_SPECIFIED").append(suffix).ToString();
				case 105:
					return new java.lang.StringBuffer().append("CONNECT_DATA_MISSING").append(suffix).ToString();
				case 106:
					return new java.lang.StringBuffer().append("SID_INFORMATION_MISSING").append(suffix).ToString();
				case 107:
					return new java.lang.StringBuffer().append("ADDRESS_NOT_DEFINED").append(suffix).ToString();
				case 108:
					return new java.lang.StringBuffer().append("JNDI_THREW_EXCEPTION").append(suffix).ToString();
				case 109:
					return new java.lang.StringBuffer().append("JNDI_NOT_INITIALIZED").append(suffix).ToString();
				case 110:
					return new java.lang.StringBuffer().append("JNDI_CLASSES_NOT_FOUND").append(suffix).ToString();
				case 111:
					return new java.lang.StringBuffer().append("USER_PROPERTIES_NOT_DEFINED").append(suffix).ToString();
				case 112:
					return new java.lang.StringBuffer().append("NAMING_FACTORY_NOT_DEFINED").append(suffix).ToString();
				case 113:
					return new java.lang.StringBuffer().append("NAMING_PROVIDER_NOT_DEFINED").append(suffix).ToString();
				case 114:
					return new java.lang.StringBuffer().append("PROFILE_NAME_NOT_DEFINED").append(suffix).ToString();
				case 115:
					return new java.lang.StringBuffer().append("HOST_PORT_SID_EXPECTED").append(suffix).ToString();
				case 116:
					return new java.lang.StringBuffer().append("PORT_NUMBER_ERROR").append(suffix).ToString();
				case 117:
					return new java.lang.StringBuffer().append("HOST_PORT_SN_EXPECTED").append(suffix).ToString();
				// This block ends at 208; codes 209 up to 299 fall to the default.
				case 200:
					return new java.lang.StringBuffer().append("NOT_CONNECTED").append(suffix).ToString();
				case 201:
					return new java.lang.StringBuffer().append("CONNECTED_ALREADY").append(suffix).ToString();
				case 202:
					return new java.lang.StringBuffer().append("DATA_EOF").append(suffix).ToString();
				case 203:
					return new java.lang.StringBuffer().append("SDU_MISMATCH").append(suffix).ToString();
				case 204:
					return new java.lang.StringBuffer().append("BAD_PKT_TYPE").append(suffix).ToString();
				case 205:
					return new java.lang.StringBuffer().append("UNEXPECTED_PKT").append(suffix).ToString();
				case 206:
					return new java.lang.StringBuffer().append("REFUSED_CONNECT").append(suffix).ToString();
				case 207:
					return new java.lang.StringBuffer().append("INVALID_PKT_LENGTH").append(suffix).ToString();
				case 208:
					return new java.lang.StringBuffer().append("CONNECTION_STRING_NULL").append(suffix).ToString();
				// Block 300 to 323 is the largest, with 24 contiguous codes; 324 to 499 have no
				// case.
				case 300:
					return new java.lang.StringBuffer().append("FAILED_TO_TURN_ENCRYPTION_ON").append(suffix).ToString();
				case 301:
					return new java.lang.StringBuffer().append("WRONG_BYTES_IN_NAPACKET").append(suffix).ToString();
				case 302:
					return new java.lang.StringBuffer().append("WRONG_MAGIC_NUMBER").append(suffix).ToString();
				case 303:
					// The number inside this name is plain text in the result and plays no part in
					// matching, which uses only 303.
					return new java.lang.StringBuffer().append("UNKNOWN_ALGORITHM_12649").append(suffix).ToString();
				case 304:
					return new java.lang.StringBuffer().append("INVALID_ENCRYPTION_PARAMETER").append(suffix).ToString();
				case 305:
					return new java.lang.StringBuffer().append("WRONG_SERVICE_SUBPACKETS").append(suffix).ToString();
				case 306:
					return new java.lang.StringBuffer().append("SUPERVISOR_STATUS_FAILURE").append(suffix).ToString();
				case 307:
					return new java.lang.StringBuffer().append("AUTHENTICATION_STATUS_FAILURE").append(suffix).ToString();
				case 308:
					return new java.lang.StringBuffer().append("SERVICE_CLASSES_NOT_INSTALLED").append(suffix).ToString();
				case 309:
					return new java.lang.StringBuffer().append("INVALID_DRIVER").append(suffix).ToString();
				case 310:
					return new java.lang.StringBuffer().append("ARRAY_HEADER_ERROR").append(suffix).ToString();
				case 311:
					return new java.lang.StringBuffer().append("RECEIVED_UNEXPECTED_LENGTH_FOR_TYPE").append(suffix).ToString();
				case 312:
					return new java.lang.StringBuffer().append("INVALID_NA_PACKET_TYPE_LENGTH").append(suffix).ToString();
				case 313:
					return new java.lang.StringBuffer().append("INVALID_NA_PACKET_TYPE").append(suffix).ToString();
				case 314:
					return new java.lang.StringBuffer().append("UNEXPECTED_NA_PACKET_TYPE_RECEIVED").append(suffix).ToString();
				case 315:
					return new java.lang.StringBuffer().append("UNKNOWN_ENC_OR_DATAINT_ALGORITHM").append(suffix).ToString();
				case 316:
					return new java.lang.StringBuffer().append("INVALID_ENCRYPTION_ALGORITHM_FROM_SERVER").append(suffix).ToString();
				case 317:
					return new java.lang.StringBuffer().append("ENCRYPTION_CLASS_NOT_INSTALLED").append(suffix).ToString();
				case 318:
					return new java.lang.StringBuffer().append("DATAINTEGRITY_CLASS_NOT_INSTALLED").append(suffix).ToString();
				case 319:
					return new java.lang.StringBuffer().append("INVALID_DATAINTEGRITY_ALGORITHM_FROM_SERVER").append(suffix).ToString();
				case 320:
					return new java.lang.StringBuffer().append("INVALID_SERVICES_FROM_SERVER").append(suffix).ToString();
				case 321:
					return new java.lang.StringBuffer().append("INCOMPLETE_SERVICES_FROM_SERVER").append(suffix).ToString();
				case 322:
					return new java.lang.StringBuffer().append("INVALID_LEVEL").append(suffix).ToString();
				case 323:
					return new java.lang.StringBuffer().append("INVALID_SERVICE").append(suffix).ToString();
				// Block 500 to 506 is the last one; codes 507 up to 12000 all give
				// UNDEFINED_ERROR.
				case 500:
					return new java.lang.StringBuffer().append("NS_BREAK").append(suffix).ToString();
				case 501:
					return new java.lang.StringBuffer().append("NL_EXCEPTION").append(suffix).ToString();
				case 502:
					return new java.lang.StringBuffer().append("SO_EXCEPTION").append(suffix).ToString();
				case 503:
					return new java.lang.StringBuffer().append("SO_CONNECTTIMEDOUT").append(suffix).ToString();
				case 504:
					return new java.lang.StringBuffer().append("SO_READTIMEDOUT").append(suffix).ToString();
				case 505:
					return new java.lang.StringBuffer().append("INVALID_CONNECTTIMEOUT").append(suffix).ToString();
				case 506:
					return new java.lang.StringBuffer().append("INVALID_READTIMEOUT").append(suffix).ToString();
				// Every code not matched above, including 12000 and negatives, lands here and
				// still carries the suffix. Detail text is therefore kept for every code up to
				// 12000.
				default:
					return new java.lang.StringBuffer().append("UNDEFINED_ERROR").append(suffix).ToString();
			}
		}
	[JavaFlags(4227072)]
		public override string ToString()
		{
			// Returns the runtime's Java-style object text rather than any error message.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is not used; the returned object is the shallow copy
			// made by the base MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
