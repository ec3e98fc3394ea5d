/*
 * Declares a transport contract with argument-free connect and disconnect, Java input and output
 * streams, and string options read and written by integer number. Every member may raise
 * IOException, and the option members may raise NetException as well.
 */
using com.ms.vjsharp.cor;

namespace oracle.net.nt {
[JavaInterface()]
public interface NTAdapter  {

	//
	// methods
	//
	[JavaThrownExceptions("1;java/io/IOException;")]
	void connect();
	[JavaThrownExceptions("1;java/io/IOException;")]
	void disconnect();
	[JavaThrownExceptions("1;java/io/IOException;")]
	java.io.InputStream getInputStream();
	[JavaThrownExceptions("1;java/io/IOException;")]
	java.io.OutputStream getOutputStream();
	[JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
	void setOption(int p0, string p1);
	[JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
	string getOption(int p0);

} // end of interface NTAdapter

} // end of namespace
