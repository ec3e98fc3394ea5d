/*
 * Keeps an ordered list of connection options and tries them one after another until one connects.
 * The constructor turns configuration properties into a socket option table keyed by small
 * integers, which is passed to each ConnOption.connect call. execute walks the list from
 * nextOptToTry, so repeated calls continue after the last option returned instead of starting
 * over. sdu and tdu should be set before execute, since they are copied onto the option that
 * connects.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using oracle.net.ns;

namespace oracle.net.nt {
	public class ConnStrategy {
		public ConnStrategy(java.util.Properties properties) {
			optFound = false;
			socketOptions = new java.util.Properties();
			cOpts = new java.util.Vector(10, 10);
			nextOptToTry = 0;
			this.createSocketOptions(properties);
		}
		
		/// <summary>
		/// Stores the choice under key 1, separate from the TCP.NODELAY entry at key 0. A later
		/// call overwrites the earlier value.
		/// </summary>
		public virtual void addSocketOptions(bool useNaglesAlgo) {
			if (useNaglesAlgo) {
				java.lang.Integer integer1 = new java.lang.Integer(1);
				socketOptions.put(integer1, "YES");
			}
			else {
				java.lang.Integer integer2 = new java.lang.Integer(1);
				socketOptions.put(integer2, "NO");
			}
		}
		
		/// <summary>
		/// Property names match case-insensitively. Example: tcp.nodelay=no stores NO at key 0,
		/// while any other value such as false stores YES, and leaving the property out also stores
		/// YES. Timeout values go to keys 2 and 3 as raw strings without checks.
		/// </summary>
		public virtual void createSocketOptions(java.util.Properties properties) {
			String s = null;
			String s1 = null;
			int i = 0;
			java.util.Enumeration enumeration1 = properties.keys();
			while (enumeration1.hasMoreElements()) {
				s = (String)enumeration1.nextElement();
				if (StringImpl.equalsIgnoreCase(s, "TCP.NODELAY")) {
					i = 1;
					s1 = StringImpl.toUpperCase(properties.getProperty(s));
					if (StringImpl.equals(s1, "NO")) {
						java.lang.Integer integer1 = new java.lang.Integer(0);
						socketOptions.put(integer1, "NO");
					}
					else {
						java.lang.Integer integer2 = new java.lang.Integer(0);
						socketOptions.put(integer2, "YES");
					}
					continue;
				}
				if (StringImpl.equalsIgnoreCase(s, "oracle.net.READ_TIMEOUT")) {
					s1 = properties.getProperty(s);
					java.lang.Integer integer3 = new java.lang.Integer(3);
					socketOptions.put(integer3, s1);
					continue;
				}
				if (StringImpl.equalsIgnoreCase(s, "oracle.net.CONNECT_TIMEOUT")) {
					s1 = properties.getProperty(s);
					java.lang.Integer integer4 = new java.lang.Integer(2);
					socketOptions.put(integer4, s1);
				}
			}
			if (i == 0) {
				java.lang.Integer integer5 = new java.lang.Integer(0);
				socketOptions.put(integer5, "YES");
			}
		}
		
		public virtual void addOption(ConnOption connoption) {
			cOpts.addElement(connoption);
		}
		
		public virtual bool hasMoreOptions() {
			if (nextOptToTry < cOpts.size()) {
				return true;
			}
			return false;
		}
		
		[JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public virtual ConnOption execute() {
			while (nextOptToTry < cOpts.size()) {
				try {
					// copt is set before connecting, so after a failed final attempt getOption
					// returns the option that failed.
					copt = (ConnOption)cOpts.elementAt(nextOptToTry);
					copt.connect(socketOptions);
					copt.sdu = sdu;
					copt.tdu = tdu;
					optFound = true;
					nextOptToTry++;
					return copt;
				}
				catch (java.io.IOException) {
					nextOptToTry++;
				}
			}
			// Reached when every remaining option failed or none were left. Code 20 maps to
			// NT_CONNECTION_FAILED in Message11.
			NetException netexception = new NetException(20);
			throw netexception;
		}
		
		public virtual bool optAvailable() {
			return optFound;
		}
		
		/// <summary>
		/// Only the list is emptied: nextOptToTry, optFound and copt keep their values.
		/// </summary>
		public virtual void clearElements() {
			cOpts.removeAllElements();
		}
		
		public virtual ConnOption getOption() {
			return copt;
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
		
		private bool optFound;
		private ConnOption copt;
		public int sdu;
		public int tdu;
		public int nextOptToTry;
		private java.util.Properties socketOptions;
		public java.util.Vector cOpts;
		[JavaFlags(0x18)]
		internal const bool DEBUG = false;
	}
}
