/*
 * Holds one candidate network endpoint and opens a TCP connection to it through a TcpNTAdapter
 * built from addr and the given properties.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using oracle.net.ns;

namespace oracle.net.nt {
	public class ConnOption {
		public ConnOption() {
			conn_data = new java.lang.StringBuffer();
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
		
		/// <summary>
		/// Each call builds a new TcpNTAdapter and stores it in nt. An NLException from the adapter
		/// constructor becomes NetException 501, which Message11 maps to the NL_EXCEPTION text.
		/// </summary>
		[JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		private NTAdapter getNT(java.util.Properties properties) {
			try {
				nt = new TcpNTAdapter(addr, properties);
			}
			catch (oracle.net.nl.NLException) {
				NetException netexception = new NetException(501);
				throw netexception;
			}
			return nt;
		}
		
		/// <summary>
		/// Exceptions from the adapter's connect reach the caller. ConnStrategy.execute treats an
		/// IOException as a reason to move on to the next option.
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		public virtual void connect(java.util.Properties p) {
			nt = getNT(p);
			nt.connect();
		}
		
		public NTAdapter nt;
		public int port;
		public int tdu;
		public int sdu;
		public String protocol;
		public String host;
		public String sid;
		public String addr;
		public String service_name;
		public String instance_name;
		public java.lang.StringBuffer conn_data;
		public bool done;
	}
}
