/*
 * Turns numeric network error codes into message text. getMessage loads a resource bundle by class
 * name into the instance the first time it is needed, then passes the code to number2string.
 * number2string maps the code to a bundle key and appends the server text. When the bundle cannot
 * be loaded, or has no entry for the key, getMessage builds a plain "Oracle Net error N: text"
 * string instead. Once a bundle is loaded, codes above 12000 skip the key lookup.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using oracle.net.ns;

namespace oracle.net.ns {
	
	[JavaInterfaces("1;oracle/net/ns/Message;")]
	public class Message11 : Message {
		/// <summary>
		/// Forces ObjectImpl's static constructor to run before messageFile is set; messageFile is
		/// then fixed for every instance.
		/// </summary>
		static Message11() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
			messageFile = "oracle.net.mesg.Message";
		}
		
		public Message11() {
		}
		
		/// <summary>
		/// Looks the text up in the message bundle, loaded once by class name as a class-based
		/// bundle. When the bundle is not there (it is not in the repository), the text names the
		/// error number and the server text instead.
		/// </summary>
		public virtual string getMessage(int number, string serverMsg) {
			// rBundle belongs to each instance and stays null after a failed load, so every call
			// on an instance without a bundle retries the class lookup.
			if (rBundle == null) {
				try {
					// Class.forName resolves messageFile by name and newInstance builds it. Any
					// failure, including a cast failure when the class is not a ResourceBundle,
					// lands in the catch.
					rBundle = (java.util.ResourceBundle)java.lang.Class.forName(messageFile).newInstance();
				} catch (System.Exception) {
					rBundle = null;
				}
			}
			// Example: number 206 with serverMsg "timeout" gives "Oracle Net error 206: timeout".
			// With a null serverMsg the colon and text are left off.
			if (rBundle == null) {
				java.lang.StringBuffer sb = new java.lang.StringBuffer("Oracle Net error ");
				sb.append(number);
				if (serverMsg != null) {
					sb.append(": ").append(serverMsg);
				}
				return sb.ToString();
			}
			// getString throws MissingResourceException when the bundle has no text for the chosen
			// key. That case falls back to the same plain format used when there is no bundle.
			try {
				return number2string(number, serverMsg);
			} catch (java.util.MissingResourceException) {
				return new java.lang.StringBuffer("Oracle Net error ").append(number).append(serverMsg != null ? ": " + serverMsg : "").ToString();
			}
		}
		
		[JavaThrownExceptions("1;java/util/MissingResourceException;")]
		private string number2string(int number, string serverMsg) {
			String str;
			String key;
			java.lang.StringBuffer sb;
			// Example: 12345 returns "Oracle Error: ORA-12345" and serverMsg is dropped. 12000
			// itself is not above the limit, so it reaches the switch and falls to
			// UNDEFINED_ERROR.
			if (number > 12000) {
				sb = new java.lang.StringBuffer("Oracle Error: ORA-");
				return sb.append(number).ToString();
			}
			// A null server text becomes empty, so the append below adds nothing for it.
			String serverMsg2 = serverMsg != null?serverMsg:"";
			switch (number) {
			case 0:
				key = "GOT_MINUS_ONE";
				break;
			case 1:
				key = "ASSERTION_FAILED";
				break;
			case 20:
				key = "NT_CONNECTION_FAILED";
				break;
			case 21:
				key = "INVALID_NT_ADAPTER";
				break;
			case 100:
				key = "PROTOCOL_NOT_SPECIFIED";
				break;
			case 101:
				key = "CSTRING_PARSING";
				break;
			case 102:
				key = "INVALID_CONNECT_DATA";
				break;
			case 103:
				key = "HOSTNAME_NOT_SPECIFIED";
				break;
			case 104:
				key = "PORT_NOT_SPECIFIED";
				break;
			case 105:
				key = "CONNECT_DATA_MISSING";
				break;
			case 106:
				key = "SID_INFORMATION_MISSING";
				break;
			case 107:
				key = "ADDRESS_NOT_DEFINED";
				break;
			case 108:
				key = "JNDI_THREW_EXCEPTION";
				break;
			case 109:
				key = "JNDI_NOT_INITIALIZED";
				break;
			case 110:
				key = "JNDI_CLASSES_NOT_FOUND";
				break;
			case 111:
				key = "USER_PROPERTIES_NOT_DEFINED";
				break;
			case 112:
				key = "NAMING_FACTORY_NOT_DEFINED";
				break;
			case 113:
				key = "NAMING_PROVIDER_NOT_DEFINED";
				break;
			case 114:
				key = "PROFILE_NAME_NOT_DEFINED";
				break;
			case 115:
				key = "HOST_PORT_SID_EXPECTED";
				break;
			case 116:
				key = "PORT_NUMBER_ERROR";
				break;
			case 117:
				key = "HOST_PORT_SN_EXPECTED";
				break;
			case 200:
				key = "NOT_CONNECTED";
				break;
			case 201:
				key = "CONNECTED_ALREADY";
				break;
			case 202:
				key = "DATA_EOF";
				break;
			case 203:
				key = "SDU_MISMATCH";
				break;
			case 204:
				key = "BAD_PKT_TYPE";
				break;
			case 205:
				key = "UNEXPECTED_PKT";
				break;
			case 206:
				key = "REFUSED_CONNECT";
				break;
			case 207:
				key = "INVALID_PKT_LENGTH";
				break;
			case 208:
				key = "CONNECTION_STRING_NULL";
				break;
			case 300:
				key = "FAILED_TO_TURN_ENCRYPTION_ON";
				break;
			case 301:
				key = "WRONG_BYTES_IN_NAPACKET";
				break;
			case 302:
				key = "WRONG_MAGIC_NUMBER";
				break;
			case 303:
				key = "UNKNOWN_ALGORITHM_12649";
				break;
			case 304:
				key = "INVALID_ENCRYPTION_PARAMETER";
				break;
			case 305:
				key = "WRONG_SERVICE_SUBPACKETS";
				break;
			case 306:
				key = "SUPERVISOR_STATUS_FAILURE";
				break;
			case 307:
				key = "AUTHENTICATION_STATUS_FAILURE";
				break;
			case 308:
				key = "SERVICE_CLASSES_NOT_INSTALLED";
				break;
			case 309:
				key = "INVALID_DRIVER";
				break;
			case 310:
				key = "ARRAY_HEADER_ERROR";
				break;
			case 311:
				key = "RECEIVED_UNEXPECTED_LENGTH_FOR_TYPE";
				break;
			case 312:
				key = "INVALID_NA_PACKET_TYPE_LENGTH";
				break;
			case 313:
				key = "INVALID_NA_PACKET_TYPE";
				break;
			case 314:
				key = "UNEXPECTED_NA_PACKET_TYPE_RECEIVED";
				break;
			case 315:
				key = "UNKNOWN_ENC_OR_DATAINT_ALGORITHM";
				break;
			case 316:
				key = "INVALID_ENCRYPTION_ALGORITHM_FROM_SERVER";
				break;
			case 317:
				key = "ENCRYPTION_CLASS_NOT_INSTALLED";
				break;
			case 318:
				key = "DATAINTEGRITY_CLASS_NOT_INSTALLED";
				break;
			case 319:
				key = "INVALID_DATAINTEGRITY_ALGORITHM_FROM_SERVER";
				break;
			case 320:
				key = "INVALID_SERVICES_FROM_SERVER";
				break;
			case 321:
				key = "INCOMPLETE_SERVICES_FROM_SERVER";
				break;
			case 322:
				key = "INVALID_LEVEL";
				break;
			case 323:
				key = "INVALID_SERVICE";
				break;
			case 500:
				key = "NS_BREAK";
				break;
			case 501:
				key = "NL_EXCEPTION";
				break;
			case 502:
				key = "SO_EXCEPTION";
				break;
			case 503:
				key = "SO_CONNECTTIMEDOUT";
				break;
			case 504:
				key = "SO_READTIMEDOUT";
				break;
			case 505:
				key = "INVALID_CONNECTTIMEOUT";
				break;
			case 506:
				key = "INVALID_READTIMEOUT";
				break;
			// Any code not listed, including negatives and gaps such as 2 or 118, shares the
			// UNDEFINED_ERROR key.
			default:
				key = "UNDEFINED_ERROR";
				break;
			}
			// The bundle text is followed directly by the server text with no separator, so any
			// spacing must come from the bundle entry. Example: 206 gives the REFUSED_CONNECT
			// entry followed by serverMsg.
			sb = new java.lang.StringBuffer(StringImpl.valueOf(rBundle.getString(key)));
			str = sb.append(serverMsg2).ToString();
			return str;
		}
		
		[JavaFlags(0x408000)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
		
		[JavaFlags(0x408004), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		private const bool DEBUG = false;
		private String msg;
		/// <summary>
		/// Cached bundle. Null means it is not yet loaded or the last load failed.
		/// </summary>
		private java.util.ResourceBundle rBundle;
		private static readonly String messageFile;
	}
}
