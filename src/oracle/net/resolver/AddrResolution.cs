/*
 * Turns a connect string into connect options held in a ConnStrategy and steps through them. The
 * constructor may first swap the address for a descriptor read from a directory entry through
 * JndiAttrs, using and changing the shared Properties object up. resolveAndExecute picks a parser
 * by the address's shape: resolveUrl for "//host:port/service", resolveSimple for "host:port:sid",
 * and resolveAddrTree or resolveAddr for descriptors, chosen by newSyntax. The parsers add options
 * to cs, and later calls with a null address move through what remains. insertCID rebuilds a
 * descriptor's connect data for resolveAddr.
 */
using java.lang;
namespace oracle.net.resolver
{
    using System;
    using java.util;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using oracle.net.jndi;
    using oracle.net.nl;
    using oracle.net.ns;
    using oracle.net.nt;
    using oracle.net.TNSAddress;

    public partial class AddrResolution
    {
        /// <summary>
        /// Holds the connect options built by the last resolveAndExecute call that had a non-null
        /// address.
        /// </summary>
        private ConnStrategy cs;

        /// <summary>
        /// The caller's Properties object. It is passed to every new ConnStrategy and to JndiAttrs,
        /// so a provider URL the constructor puts is seen by both.
        /// </summary>
        private Properties up;

        private const string default_proxy_rules = "__jdbc__";

        private const string service_alias_name = "ora-net-service-alias";

        private const string service_attr_name = "orclnetdescstring";

        private const int length_of_alias_prefix = 6;

        /// <summary>
        /// Chooses resolveAddrTree (true) or resolveAddr (false) for addresses that are neither URL
        /// nor simple form.
        /// </summary>
        private bool newSyntax;

        /// <summary>
        /// Stays false unless a directory lookup replaced the address.
        /// </summary>
        public bool connection_revised;

        /// <summary>
        /// Holds the caller's string, the entry name cut from an ldap: address, or the descriptor
        /// read from the directory, in that order of replacement.
        /// </summary>
        private string TNSAddress;

        /// <summary>
        /// A provider URL in the properties, or an address starting "ldap:", makes the address a
        /// directory entry name. Its orclnetdescstring attribute then replaces TNSAddress and sets
        /// connection_revised. The caller's Properties object is modified.
        /// </summary>
        [JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        public AddrResolution(string address, Properties properties)
        {
            newSyntax = true;
            connection_revised = false;
            string[] attrNames = new string[1];
            up = properties;
            TNSAddress = address;
            // Example: with no provider URL key and the address "(DESCRIPTION=...)", this block is
            // skipped and TNSAddress keeps the caller's string.
            if (up.containsKey("java.naming.provider.url") || StringImpl.startsWith(address, "ldap:"))
            {
                if (StringImpl.startsWith(address, "ldap:"))
                {
                    // The provider URL becomes the text from "ldap:" up to the last occurrence of
                    // the character passed as 47, and the entry name is what follows it. The put
                    // overwrites any provider URL the caller set.
                    up.put("java.naming.provider.url", StringImpl.substring(address, StringImpl.indexOf(address, "ldap:"), StringImpl.lastIndexOf(address, 47)));
                    TNSAddress = StringImpl.substring(address, StringImpl.lastIndexOf(address, 47) + 1, StringImpl.length(address));
                }
                JndiAttrs jndiAttrs = new JndiAttrs(up);
                attrNames[0] = "orclnetdescstring";
                Vector attrs;
                try
                {
                    // When a provider URL is set but the address lacks the "ldap:" prefix, the
                    // whole address is used as the entry name.
                    attrs = jndiAttrs.getAttrs(TNSAddress, attrNames);
                }
                catch (System.Exception ex)
                {
                    // Any System.Exception is turned into a java.lang.Throwable so it can be
                    // rethrown here.
                    java.lang.Throwable ex2 = ThrowableWrapper.wrapThrowable(ex);
                    // Closed on the failure path too, before the exception is rethrown.
                    jndiAttrs.close();
                    throw ex2;
                }
                jndiAttrs.close();
                // Only the first value is used. An empty Vector makes firstElement throw
                // NoSuchElementException.
                TNSAddress = (string)attrs.firstElement();
                connection_revised = true;
            }
            // Only the exact value "YES" switches descriptor strings to resolveAddr.
            if (up.getProperty("oracle.net.oldSyntax") == "YES")
            {
                newSyntax = false;
            }
        }

        public virtual string getTNSAddress()
        {
            // Only the returned copy is uppercased. The stored value keeps its case.
            return StringImpl.toUpperCase(TNSAddress);
        }

        /// <summary>
        /// A non-null address starts a new strategy. A null address moves on to the next option of
        /// the current one, or returns null when none remain.
        /// </summary>
        [JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        public virtual ConnOption resolveAndExecute(string address)
        {
            if (address != null)
            {
                // A new strategy replaces cs, so options left from an earlier address are dropped.
                cs = new ConnStrategy(up);
                // The order of the checks matters. "h:1521:s" is simple form, but
                // "(HOST=h)(PORT=1)" contains ':' and still goes to the descriptor parsers because
                // of the ')'.
                if (StringImpl.indexOf(address, "//") != -1)
                {
                    // A "//" anywhere wins, even when the address also contains ':' or ')'.
                    resolveUrl(address);
                }
                else if ((StringImpl.indexOf(address, ':') != -1) && (StringImpl.indexOf(address, ')') == -1))
                {
                    resolveSimple(address);
                }
                else if (newSyntax)
                {
                    resolveAddrTree(address);
                }
                else
                {
                    resolveAddr(address);
                }
                // An option that is already available is returned without calling execute.
                if (cs.optAvailable())
                {
                    return cs.getOption();
                }
            }
            else if ((cs == null) || !cs.hasMoreOptions())
            {
                // This also covers a null address before any non-null one, when cs is still null.
                return null;
            }
            // Reached for a new strategy with no option ready yet, or for a null address while cs
            // still has options.
            return cs.execute();
        }

        [JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        private void resolveAddr(string address)
        {
            // Example: "alias=(DESCRIPTION=...)" is cut to "(DESCRIPTION=...)" before it is
            // parsed.
            if (StringImpl.startsWith(address, "alias="))
            {
                string text = address;
                // 6 is the length of "alias=".
                address = StringImpl.substring(text, StringImpl.indexOf(text, "alias=") + 6, StringImpl.length(text));
            }
            ConnOption connOption = new ConnOption();
            NVFactory nVFactory = new NVFactory();
            NVNavigator nVNavigator = new NVNavigator();
            nVNavigator.findNVPairRecurse(nVFactory.createNVPair(address), "CID");
            // Only the first address entry is used. Missing protocol, host or port give 100, 103
            // or 104. Protocols other than TCP, SSL or ANO in all-upper or all-lower case give
            // 102.
            NVPair nVPair = nVNavigator.findNVPairRecurse(nVFactory.createNVPair(address), "address");
            // Protocol, host and port are checked in that order, so an entry missing both protocol
            // and host gives 100, not 103.
            NVPair nVPair2 = nVNavigator.findNVPair(nVPair, "protocol");
            if (nVPair2 == null)
            {
                NetException ex = new NetException(100);
                throw ex;
            }
            connOption.protocol = nVPair2.getAtom();
            if (!StringImpl.equals(connOption.protocol, "TCP") && !StringImpl.equals(connOption.protocol, "tcp") && !StringImpl.equals(connOption.protocol, "SSL") && !StringImpl.equals(connOption.protocol, "ssl") && !StringImpl.equals(connOption.protocol, "ANO") && !StringImpl.equals(connOption.protocol, "ano"))
            {
                NetException ex2 = new NetException(102);
                throw ex2;
            }
            nVPair2 = nVNavigator.findNVPair(nVPair, "Host");
            if (nVPair2 == null)
            {
                NetException ex3 = new NetException(103);
                throw ex3;
            }
            connOption.host = nVPair2.getAtom();
            nVPair2 = nVNavigator.findNVPair(nVPair, "Port");
            if (nVPair2 == null)
            {
                NetException ex4 = new NetException(104);
                throw ex4;
            }
            // A port that is not a number surfaces as NumberFormatException here, not as a
            // NetException like the 116 from parsePort.
            connOption.port = Integer.parseInt(nVPair2.getAtom());
            nVPair2 = nVNavigator.findNVPair(nVPair, "sduSize");
            if (nVPair2 != null)
            {
                // sduSize and tduSize are optional; when absent, these fields are not set here.
                connOption.sdu = Integer.parseInt(nVPair2.getAtom());
            }
            nVPair2 = nVNavigator.findNVPair(nVPair, "tduSize");
            if (nVPair2 != null)
            {
                connOption.tdu = Integer.parseInt(nVPair2.getAtom());
            }
            NVPair nVPair3 = nVNavigator.findNVPairRecurse(nVFactory.createNVPair(address), "connect_data");
            StringBuffer stringBuffer = new StringBuffer(address);
            // Without connect_data the raw address is passed on. With it, insertCID rebuilds the
            // descriptor.
            connOption.conn_data = (nVPair3 == null)
                ? stringBuffer
                : this.insertCID(address);
            ConnOption connOption2 = connOption;
            stringBuffer = new StringBuffer("(ADDRESS=(PROTOCOL=tcp)(HOST=");
            // The protocol label is always tcp, even for SSL or ANO. For example, host db1 and
            // port 1521 give "(ADDRESS=(PROTOCOL=tcp)(HOST=db1)(PORT=1521))".
            connOption2.addr = stringBuffer.append(connOption.host).append(")(PORT=").append(connOption.port).append("))").ToString();
            // This path adds exactly one option, built from the first address entry.
            cs.addOption(connOption);
            return;
        }

        /// <summary>
        /// "host:port:sid". Anything but three non-empty parts gives 115, a port that is not a
        /// number 116.
        /// </summary>
        [JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        private void resolveSimple(string address)
        {
            // Example: "db1:1521:orcl" gives first 3 and second 8, so host "db1", port 1521 and
            // sid "orcl".
            int first = StringImpl.indexOf(address, ':');
            int second = (first == -1) ? -1 : StringImpl.indexOf(address, ':', first + 1);
            // Each case gives 115: ":1521:s" (empty host), "h::s" (empty port), "h:1521:" (empty
            // sid), "h:1:s:t" (a third colon).
            if (first <= 0 || second == -1 || second == first + 1 || second == StringImpl.length(address) - 1 || StringImpl.indexOf(address, ':', second + 1) != -1)
            {
                throw new NetException(115);
            }
            ConnOption connOption = new ConnOption();
            connOption.protocol = "tcp";
            connOption.host = StringImpl.substring(address, 0, first);
            // The shape is checked before the port is parsed, so "h:x:s" gives 116 rather than
            // 115.
            connOption.port = parsePort(StringImpl.substring(address, first + 1, second));
            connOption.sid = StringImpl.substring(address, second + 1, StringImpl.length(address));
            connOption.addr = new StringBuffer("(ADDRESS=(PROTOCOL=tcp)(HOST=").append(connOption.host).append(")(PORT=").append(connOption.port).append("))").ToString();
            // For db1, 1521 and orcl this builds
            // "(DESCRIPTION=(CONNECT_DATA=(SID=orcl)(CID=(PROGRAM=)(HOST=__jdbc__)(USER=)))(ADDRESS=(PROTOCOL=tcp)(HOST=db1)(PORT=1521)))".
            connOption.conn_data.append("(DESCRIPTION=(CONNECT_DATA=(SID=").append(connOption.sid).append(")(CID=(PROGRAM=)(HOST=__jdbc__)(USER=)))").append(connOption.addr).append(")");
            connOption.done = true;
            cs.addOption(connOption);
        }

        /// <summary>
        /// "//host:port/service_name" (the port may be left out, then 1521). A malformed address
        /// gives 117, a port that is not a number 116.
        /// </summary>
        [JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        private void resolveUrl(string address)
        {
            // start points just past the first "//", so any prefix such as "jdbc:oracle:thin:@" is
            // skipped.
            int start = StringImpl.indexOf(address, "//") + 2;
            int slash = StringImpl.indexOf(address, '/', start);
            // 117 covers no slash after the host ("//db1:1521"), an empty host part ("///svc") and
            // an empty service name ("//db1:1521/").
            if (slash == -1 || slash == start || slash == StringImpl.length(address) - 1)
            {
                throw new NetException(117);
            }
            string hostPort = StringImpl.substring(address, start, slash);
            ConnOption connOption = new ConnOption();
            connOption.protocol = "tcp";
            // Only the first colon splits host from port, so "db1:1522:x" gives the port text
            // "1522:x" and then 116.
            int colon = StringImpl.indexOf(hostPort, ':');
            if (colon == -1)
            {
                connOption.host = hostPort;
                connOption.port = 1521;
            }
            else
            {
                connOption.host = StringImpl.substring(hostPort, 0, colon);
                connOption.port = parsePort(StringImpl.substring(hostPort, colon + 1, StringImpl.length(hostPort)));
            }
            // The port is parsed before this check, so "//:abc/svc" gives 116 while "//:1522/svc"
            // gives 117.
            if (StringImpl.length(connOption.host) == 0)
            {
                throw new NetException(117);
            }
            // The service name is everything after the first slash that follows the host, so
            // "//db1/sales/x" gives "sales/x".
            connOption.service_name = StringImpl.substring(address, slash + 1, StringImpl.length(address));
            connOption.addr = new StringBuffer("(ADDRESS=(PROTOCOL=tcp)(HOST=").append(connOption.host).append(")(PORT=").append(connOption.port).append("))").ToString();
            connOption.conn_data.append("(DESCRIPTION=(CONNECT_DATA=(SERVICE_NAME=").append(connOption.service_name).append(")(CID=(PROGRAM=)(HOST=__jdbc__)(USER=)))").append(connOption.addr).append(")");
            connOption.done = true;
            cs.addOption(connOption);
        }

        /// <summary>
        /// Maps a NumberFormatException to NetException 116 for resolveSimple and resolveUrl; an
        /// empty string also fails this way.
        /// </summary>
        [JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        private static int parsePort(string text)
        {
            try
            {
                return Integer.parseInt(text);
            }
            catch (NumberFormatException)
            {
                throw new NetException(116);
            }
        }

        [JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        private void resolveAddrTree(string address)
        {
            NavSchemaObjectFactory navSchemaObjectFactory = new NavSchemaObjectFactory();
            NavServiceAlias navServiceAlias = (NavServiceAlias)navSchemaObjectFactory.create(4);
            string text;
            try
            {
                string text2;
                // The alias parser needs the "alias=" prefix, so it is added when missing. Parse
                // failures map to 501, and schema errors map to 502 with their message.
                if (StringImpl.startsWith(address, "alias="))
                {
                    text2 = address;
                }
                else
                {
                    StringBuffer stringBuffer = new StringBuffer("alias=");
                    text2 = stringBuffer.append(address).ToString();
                }
                text = text2;
                // navigate below runs only after this parse succeeds, so a bad alias never adds
                // options to cs.
                navServiceAlias.initFromString(text);
            }
            catch (NLException)
            {
                NetException ex = new NetException(501);
                throw ex;
            }
            catch (SOException ex3)
            {
                NetException ex2 = new NetException(502, ex3.getMessage());
                throw ex2;
            }
            // navigate adds the resolved options to cs.
            navServiceAlias.navigate(cs, null);
        }

        /// <summary>
        /// Builds a new DESCRIPTION from the parsed address, keeping the address entries,
        /// SERVICE_NAME or SID, and source_route, with a fixed CID. Every lookup parses the address
        /// string again.
        /// </summary>
        [JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        private StringBuffer insertCID(string address)
        {
            NVFactory nVFactory = new NVFactory();
            NVNavigator nVNavigator = new NVNavigator();
            StringBuffer stringBuffer = new StringBuffer(2048);
            nVNavigator.findNVPairRecurse(nVFactory.createNVPair(address), "description");
            NVPair nVPair = nVNavigator.findNVPairRecurse(nVFactory.createNVPair(address), "address_list");
            NVPair nVPair2 = nVNavigator.findNVPairRecurse(nVFactory.createNVPair(address), "address");
            NVPair nVPair3 = nVNavigator.findNVPairRecurse(nVFactory.createNVPair(address), "connect_data");
            NVPair nVPair4 = nVNavigator.findNVPairRecurse(nVFactory.createNVPair(address), "source_route");
            NVPair sidPair;
            NVPair cidPair;
            NVPair serviceNamePair;
            if (nVPair3 != null)
            {
                sidPair = nVNavigator.findNVPair(nVPair3, "SID");
                cidPair = nVNavigator.findNVPair(nVPair3, "CID");
                serviceNamePair = nVNavigator.findNVPair(nVPair3, "SERVICE_NAME");
            }
            else
            {
                NetException ex = new NetException(105);
                throw ex;
            }
            // 106 is thrown when connect_data has neither SID nor SERVICE_NAME, before anything is
            // appended.
            if ((sidPair == null) && (serviceNamePair == null))
            {
                NetException ex2 = new NetException(106);
                throw ex2;
            }
            stringBuffer.append("(DESCRIPTION=");
            // An empty address_list falls back to the single address entry.
            if ((nVPair != null) && (nVPair.getListSize() > 0))
            {
                int num = 0;
                while (num < nVPair.getListSize())
                {
                    // Every entry of a non-empty address_list is copied in list order, so a list
                    // of two addresses yields two address entries in the result.
                    NVPair nVPair5 = nVPair.getListElement(num);
                    stringBuffer.append(nVPair5.ToString());
                    num++;
                }
            }
            else if (nVPair2 != null)
            {
                stringBuffer.append(nVPair2.ToString());
            }
            else
            {
                NetException ex3 = new NetException(107);
                throw ex3;
            }
            // When both are present SERVICE_NAME is used and SID is dropped. The CID from
            // connect_data is not copied; the fixed CID string is appended.
            if (serviceNamePair != null)
            {
                StringBuffer stringBuffer2 = stringBuffer;
                StringBuffer stringBuffer3 = new StringBuffer("(CONNECT_DATA=");
                stringBuffer2.append(stringBuffer3.append(serviceNamePair.ToString()).append("(CID=(PROGRAM=)(HOST=__jdbc__)(USER=)))").ToString());
            }
            else
            {
                StringBuffer stringBuffer4 = stringBuffer;
                StringBuffer stringBuffer5 = new StringBuffer("(CONNECT_DATA=");
                stringBuffer4.append(stringBuffer5.append(sidPair.ToString()).append("(CID=(PROGRAM=)(HOST=__jdbc__)(USER=)))").ToString());
            }
            if (nVPair4 != null)
            {
                // source_route, when present, follows the connect data inside the DESCRIPTION.
                stringBuffer.append(nVPair4.ToString());
            }
            // Closes the DESCRIPTION, giving for example
            // "(DESCRIPTION=(ADDRESS=...)(CONNECT_DATA=(SERVICE_NAME=s)(CID=(PROGRAM=)(HOST=__jdbc__)(USER=))))".
            stringBuffer.append(")");
            return stringBuffer;
        }

        /// <summary>
        /// Returns the same Properties object the constructor received, including any provider URL
        /// it put.
        /// </summary>
        public virtual Properties getUp()
        {
            return up;
        }

        /// <summary>
        /// Delegates to ObjectImpl.jloToString for the Java-style object string.
        /// </summary>
        [JavaFlags(4227072)]
        public override string ToString()
        {
            return ObjectImpl.jloToString((object)this);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            // The value returned by ObjectImpl.clone is not used; the shallow copy from
            // base.MemberwiseClone shares up and cs with this instance.
            ObjectImpl.clone((object)this);
            return base.MemberwiseClone();
        }
    }
}
