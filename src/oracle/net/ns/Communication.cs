/*
 * Declares the contract for a network session: connect from a string and a java.util.Properties,
 * disconnect, send a break or reset, expose Java input and output streams, accept a session key as
 * a signed byte array, and get or set string options by integer number. Each attribute string
 * names the Java exceptions a member may raise, with their count first.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.net.ns {

[JavaInterface()]
public interface Communication  {

	//
	// methods
	//
	[JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
	void connect(string p0, java.util.Properties p1);
	[JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
	void disconnect();
	[JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
	void sendBreak();
	[JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
	void sendReset();
	[JavaThrownExceptions("1;oracle/net/ns/NetException;")]
	java.io.InputStream getInputStream();
	[JavaThrownExceptions("1;oracle/net/ns/NetException;")]
	java.io.OutputStream getOutputStream();
	[JavaThrownExceptions("2;oracle/net/ns/NetException;oracle/net/ns/NetException;")]
	void setO3logSessionKey(SByte[] p0);
	[JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
	void setOption(int p0, string p1);
	[JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
	string getOption(int p0);

} // end of interface Communication

} // end of namespace
