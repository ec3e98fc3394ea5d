/*
 * Turns a name-value address string into protocol, host and port, rejecting anything that is not
 * TCP, then opens a socket on connect and hands out its streams. Socket options from the
 * Properties given at construction are applied only after the socket exists. The read timeout is
 * kept in sockTimeout and passed to the socket by reflection, with the Socket class cached in
 * socketClass. Callers must run connect before getInputStream, getOutputStream or disconnect,
 * because socket is null before connect and again after disconnect.
 */
namespace oracle.net.nt
{
    using java.io;
    using java.lang;
    using java.lang.reflect;
    using java.net;
    using java.util;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using oracle.net.nl;

    [JavaInterfaces("1;oracle/net/nt/NTAdapter;")]
    public class TcpNTAdapter : NTAdapter
    {
        [JavaFlags(24)]
        internal const bool DEBUG = false;

        [JavaFlags(0)]
        internal int port;

        [JavaFlags(0)]
        internal string host;

        [JavaFlags(0)]
        internal string prot;

        private Socket socket;

        private int sockTimeout;

        private Properties socketOptions;

        /// <summary>
        /// Holds the Class for java.net.Socket, filled on first use by either reflective setter and
        /// then shared by all instances.
        /// </summary>
        [JavaFlags(8)]
        internal static Class socketClass;

        [JavaFlags(8)]
        internal static Class cachedClass;

        [JavaThrownExceptions("1;oracle/net/nl/NLException;")]
        public TcpNTAdapter(string address, Properties options)
        {
            // Null options are allowed; connect then stops right after opening the socket.
            socketOptions = options;
            NVNavigator nVNavigator = new NVNavigator();
            NVFactory nVFactory = new NVFactory();
            // A null pair means the address string yielded nothing usable; every rejection in this
            // constructor throws the same code, 100.
            NVPair nVPair = nVFactory.createNVPair(address);
            if (nVPair == null)
            {
                NLException ex = new NLException((short)100);
                throw ex;
            }
            NVPair nVPair2 = nVNavigator.findNVPair(nVPair, "PROTOCOL");
            NVPair nVPair3 = nVNavigator.findNVPair(nVPair, "HOST");
            NVPair nVPair4 = nVNavigator.findNVPair(nVPair, "PORT");
            if (((nVPair2 == null) || (nVPair3 == null)) || (nVPair4 == null))
            {
                NLException ex2 = new NLException((short)100);
                throw ex2;
            }
            prot = nVPair2.getAtom();
            host = nVPair3.getAtom();
            // A non-numeric port throws NumberFormatException from parseInt, which is not caught
            // here and so escapes as that exception instead of NLException.
            port = Integer.parseInt(nVPair4.getAtom());
            // Only the exact spellings "TCP" and "tcp" pass, so "Tcp" is rejected. This check runs
            // after the port is parsed, so a bad port fails first.
            if (!StringImpl.equals(prot, "TCP") && !StringImpl.equals(prot, "tcp"))
            {
                NLException ex3 = new NLException((short)100);
                throw ex3;
            }
        }

        /// <summary>
        /// Opens the socket to host and port; a refused or unreachable address surfaces as the
        /// socket's IOException, which ConnStrategy takes as "try the next address". The options
        /// ConnStrategy collected are then applied: key 0 is TCP.NODELAY ("YES"/"NO") and key 3
        /// the read timeout in milliseconds.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void connect()
        {
            // The Socket constructor both resolves and connects; if it throws, the socket field
            // keeps its earlier value.
            socket = new Socket(host, port);
            if (socketOptions == null)
            {
                return;
            }
            string noDelay = (string)socketOptions.get(new Integer(0));
            if (noDelay != null)
            {
                // Only the exact string "YES" turns no-delay on, so "yes" or any other value turns
                // it off.
                setSocketFlag("setTcpNoDelay", StringImpl.equals(noDelay, "YES"));
            }
            string readTimeout = (string)socketOptions.get(new Integer(3));
            if (readTimeout != null)
            {
                // Routing through setOption also records the value in sockTimeout, so getOption(1)
                // reports it afterward.
                setOption(1, readTimeout);
            }
        }

        /// <summary>
        /// Same reflective call as setSocketTimeout, for a boolean socket setter; a runtime whose
        /// Socket lacks the setter leaves the default.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        private void setSocketFlag(string setterName, bool on)
        {
            try
            {
                Class socketType = (socketClass != null) ? socketClass : (socketClass = classForName("java.net.Socket"));
                Class[] parameterTypes = new Class[1];
                // The primitive boolean type is used so the lookup matches a setter taking boolean
                // rather than one taking a Boolean object.
                parameterTypes[0] = java.lang.Boolean.TYPE;
                Method setter;
                if ((setter = socketType.getMethod(setterName, parameterTypes)) != null)
                {
                    object[] arguments = new object[1];
                    arguments[0] = new java.lang.Boolean(on);
                    // Exceptions thrown by the setter itself arrive wrapped in
                    // InvocationTargetException and are rethrown below as IOException.
                    setter.invoke(socket, arguments);
                }
            }
            catch (NoSuchMethodException)
            {
            }
            catch (InvocationTargetException ex)
            {
                // Only the message is carried over; the original exception object is not attached
                // to the IOException.
                IOException ioException = new IOException(ex.getMessage());
                throw ioException;
            }
            catch (IllegalAccessException ex)
            {
                IOException ioException = new IOException(ex.getMessage());
                throw ioException;
            }
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void disconnect()
        {
            // Clearing the field means later stream calls or a second disconnect have no socket
            // until connect runs again.
            socket.close();
            socket = null;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual InputStream getInputStream()
        {
            return socket.getInputStream();
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual OutputStream getOutputStream()
        {
            return socket.getOutputStream();
        }

        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual void setOption(int option, string value)
        {
            // Only option 1, the read timeout in milliseconds, is handled; other option numbers
            // are ignored without error.
            switch (option)
            {
                case 1:
                    // The value is stored even when no socket exists yet. setSocketTimeout then
                    // does nothing, and connect does not reapply it later.
                    sockTimeout = Integer.parseInt(value);
                    setSocketTimeout(sockTimeout);
                    break;
            }
        }

        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual string getOption(int option)
        {
            switch (option)
            {
                case 1:
                    // Returns the last stored value, or "0" if none was ever set, because int
                    // fields default to 0.
                    return StringImpl.valueOf(sockTimeout);
            }
            // Any option number other than 1 yields null.
            return null;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        private void setSocketTimeout(int timeout)
        {
            if (socket != null)
            {
                try
                {
                    Class socketType = (socketClass != null) ? socketClass : (socketClass = classForName("java.net.Socket"));
                    Class[] parameterTypes = new Class[1];
                    // The primitive int type matches setSoTimeout(int); with Java sockets a
                    // timeout of 0 means reads wait forever.
                    parameterTypes[0] = Integer.TYPE;
                    Method setter;
                    if ((setter = socketType.getMethod("setSoTimeout", parameterTypes)) != null)
                    {
                        object[] arguments = new object[1];
                        arguments[0] = new Integer(timeout);
                        setter.invoke(socket, arguments);
                    }
                }
                catch (NoSuchMethodException)
                {
                }
                catch (InvocationTargetException ex)
                {
                    IOException ioException = new IOException(ex.getMessage());
                    throw ioException;
                }
                catch (IllegalAccessException ex)
                {
                    IOException ioException = new IOException(ex.getMessage());
                    throw ioException;
                }
            }
        }

        [JavaFlags(8)]
        internal static Class classForName(string className)
        {
            try
            {
                return Class.forName(className);
            }
            catch (ClassNotFoundException ex)
            {
                // The checked ClassNotFoundException becomes the unchecked NoClassDefFoundError,
                // so callers need no throws clause for it.
                NoClassDefFoundError error = new NoClassDefFoundError(ex.getMessage());
                throw error;
            }
        }

        [JavaFlags(4227072)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            // The result of ObjectImpl.clone is discarded; the returned copy comes from
            // base.MemberwiseClone, a shallow copy that shares socket and socketOptions with the
            // original.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
