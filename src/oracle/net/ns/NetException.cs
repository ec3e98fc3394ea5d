/*
 * Defines an IOException subtype that carries an integer network error code together with the
 * constants naming those codes. The constructor stores the code and then loads a Message
 * implementation by reflection, choosing it from the runtime version. getMessage hands the code
 * and any extra text to that object, and it falls back to the bare number when no Message could be
 * loaded. The code constants sit in separate ranges starting at 0, 100, 200, 300 and 500.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using oracle.net.ns;

namespace oracle.net.ns {
	
	/// <summary>
	/// IOException carrying a numeric network error; its readable text is built only when
	/// getMessage is called.
	/// </summary>
	public class NetException : java.io.IOException {
		/// <summary>
		/// The code is stored before the reflective load, so getErrorNumber and the numeric
		/// fallback work even if loading fails.
		/// </summary>
		public NetException(int b) {
			errorNumber = b;
			// The runtime version string chooses which Message class to load; "1.0" versions get
			// Message10, all others Message11.
			String s = java.lang.System.getProperty("java.version");
			// If the class is missing, inaccessible or cannot be instantiated, the catches leave
			// message null, and getMessage then returns only the number.
			try {
				// For example, "1.0.2" starts with "1.0" and loads Message10, while "1.1.8" does
				// not and loads Message11.
				if (StringImpl.startsWith(s, "1.0")) {
					message = (Message)java.lang.Class.forName("oracle.net.ns.Message10").newInstance();
				}
				else {
					message = (Message)java.lang.Class.forName("oracle.net.ns.Message11").newInstance();
				}
			}
			catch (java.lang.ClassNotFoundException) {
			}
			catch (java.lang.IllegalAccessException) {
			}
			catch (java.lang.InstantiationException) {
			}
		}
		
		/// <summary>
		/// Stores text to append after the bundle message, usually text from the server.
		/// </summary>
		public NetException(int b, String c) : this(b) {
			// By this point this(b) has already chosen and loaded the Message. userMsg stays null
			// when the one-argument constructor is used and is passed on unchanged to
			// Message.getMessage.
			userMsg = c;
		}
		
		/// <summary>
		/// Returns the code given to the constructor unchanged. ConnStrategy.execute, for example,
		/// throws with 20, which equals NT_CONNECTION_FAILED.
		/// </summary>
		public virtual int getErrorNumber() {
			return errorNumber;
		}
		
		public override string getMessage() {
			// Without a loaded Message, error 20 reads just "20".
			if (message == null) {
				return java.lang.Integer.toString(errorNumber);
			}
			else {
				// The text is built anew on each call and is not cached, so the loaded Message
				// decides how the number and userMsg are combined.
				return message.getMessage(errorNumber, userMsg);
			}
		}
		
		[JavaFlags(0x18)]
		internal const bool DEBUG = false;
		/// <summary>
		/// Set only in the constructor, and read by both getErrorNumber and getMessage.
		/// </summary>
		private int errorNumber;
		private String msg;
		private String userMsg;
		/// <summary>
		/// Null when the reflective load in the constructor failed, which makes getMessage use its
		/// numeric fallback.
		/// </summary>
		private Message message;
		[JavaFlags(0x18)]
		internal const int FIRST_ERROR = 0;
		[JavaFlags(0x18)]
		internal const int LAST_ERROR = 299;
		/// <summary>
		/// Callers compare getErrorNumber against these values, so changing one changes which code
		/// a given failure reports.
		/// </summary>
		public const int GOT_MINUS_ONE = 0;
		public const int ASSERTION_FAILED = 1;
		public const int NT_CONNECTION_FAILED = 20;
		public const int INVALID_NT_ADAPTER = 21;
		public const int PROTOCOL_NOT_SPECIFIED = 100;
		public const int CSTRING_PARSING = 101;
		public const int INVALID_CONNECT_DATA = 102;
		public const int HOSTNAME_NOT_SPECIFIED = 103;
		public const int PORT_NOT_SPECIFIED = 104;
		public const int CONNECT_DATA_MISSING = 105;
		public const int SID_INFORMATION_MISSING = 106;
		public const int ADDRESS_NOT_DEFINED = 107;
		public const int JNDI_THREW_EXCEPTION = 108;
		public const int JNDI_NOT_INITIALIZED = 109;
		public const int JNDI_CLASSES_NOT_FOUND = 110;
		public const int USER_PROPERTIES_NOT_DEFINED = 111;
		public const int NAMING_FACTORY_NOT_DEFINED = 112;
		public const int NAMING_PROVIDER_NOT_DEFINED = 113;
		public const int PROFILE_NAME_NOT_DEFINED = 114;
		public const int HOST_PORT_SID_EXPECTED = 115;
		public const int PORT_NUMBER_ERROR = 116;
		public const int HOST_PORT_SN_EXPECTED = 117;
		public const int NOT_CONNECTED = 200;
		public const int CONNECTED_ALREADY = 201;
		public const int DATA_EOF = 202;
		public const int SDU_MISMATCH = 203;
		public const int BAD_PKT_TYPE = 204;
		public const int UNEXPECTED_PKT = 205;
		public const int REFUSED_CONNECT = 206;
		public const int INVALID_PKT_LENGTH = 207;
		public const int CONNECTION_STRING_NULL = 208;
		public const int FAILED_TO_TURN_ENCRYPTION_ON = 300;
		public const int WRONG_BYTES_IN_NAPACKET = 301;
		public const int WRONG_MAGIC_NUMBER = 302;
		public const int UNKNOWN_ALGORITHM_12649 = 303;
		public const int INVALID_ENCRYPTION_PARAMETER = 304;
		public const int WRONG_SERVICE_SUBPACKETS = 305;
		public const int SUPERVISOR_STATUS_FAILURE = 306;
		public const int AUTHENTICATION_STATUS_FAILURE = 307;
		public const int SERVICE_CLASSES_NOT_INSTALLED = 308;
		public const int INVALID_DRIVER = 309;
		public const int ARRAY_HEADER_ERROR = 310;
		public const int RECEIVED_UNEXPECTED_LENGTH_FOR_TYPE = 311;
		public const int INVALID_NA_PACKET_TYPE_LENGTH = 312;
		public const int INVALID_NA_PACKET_TYPE = 313;
		public const int UNEXPECTED_NA_PACKET_TYPE_RECEIVED = 314;
		public const int UNKNOWN_ENC_OR_DATAINT_ALGORITHM = 315;
		public const int INVALID_ENCRYPTION_ALGORITHM_FROM_SERVER = 316;
		public const int ENCRYPTION_CLASS_NOT_INSTALLED = 317;
		public const int DATAINTEGRITY_CLASS_NOT_INSTALLED = 318;
		public const int INVALID_DATAINTEGRITY_ALGORITHM_FROM_SERVER = 319;
		public const int INVALID_SERVICES_FROM_SERVER = 320;
		public const int INCOMPLETE_SERVICES_FROM_SERVER = 321;
		public const int INVALID_LEVEL = 322;
		public const int INVALID_SERVICE = 323;
		public const int NS_BREAK = 500;
		public const int NL_EXCEPTION = 501;
		public const int SO_EXCEPTION = 502;
		public const int SO_CONNECTTIMEDOUT = 503;
		public const int SO_READTIMEDOUT = 504;
		public const int INVALID_CONNECTTIMEOUT = 505;
		public const int INVALID_READTIMEOUT = 506;
	}
}
