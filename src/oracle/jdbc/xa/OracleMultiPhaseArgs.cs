/*
 * Holds the arguments for one multi-site transaction step: an action code, a site count, and two
 * parallel vectors. The first vector holds three XID parts per site (format id, global id bytes,
 * branch qualifier bytes) and the second holds one link name per site. An instance is built either
 * from checked values or by parsing bytes, and toByteArrayOS writes the same layout that the
 * byte-array constructor reads back. In that layout the format id and global id appear once and
 * are shared by every site, while each site carries its own branch qualifier and link name. The
 * getters and printMPArgs read the fields directly.
 */
using System.Text;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using java.util;
using oracle.jdbc;
using oracle.jdbc.driver;

namespace oracle.jdbc.xa
{
    public class OracleMultiPhaseArgs
    {
        
        /// <summary>
        /// Action code copied as-is from the caller or from the byte stream; this class only
        /// stores, serialises and prints it and never interprets it.
        /// </summary>
        [JavaFlags(0)]
        internal int action;
        
        /// <summary>
        /// Site count. toByteArrayOS and printMPArgs loop over it, so dbLinks needs at least nsites
        /// entries and xids at least 3 * nsites.
        /// </summary>
        [JavaFlags(0)]
        internal int nsites;
        
        [JavaFlags(0)]
        internal Vector dbLinks;
        
        /// <summary>
        /// Flat list with three entries per site, at indices 3k, 3k+1 and 3k+2. For example, with
        /// nsites = 2, site 1's format id is at 3, its gtrid at 4 and its bqual at 5.
        /// </summary>
        [JavaFlags(0)]
        internal Vector xids;
        
        /// <summary>
        /// Leaves action and nsites at zero and both vectors null.
        /// </summary>
        public OracleMultiPhaseArgs()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "OracleMultiPhaseArgs()");
            }
        }
        
        public OracleMultiPhaseArgs(int _action, int _nsites, Vector _xids, Vector _dbLinks)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "OracleMultiPhaseArgs(_action = " + _action + ", _nsites = " + _nsites + ", _xids = " + _xids + ", _dbLinks = " + _dbLinks + ")");
            }
            // A count of one or less clears everything, so serialising such an instance writes
            // only two zero ints.
            if (_nsites <= 1)
            {
                this.action = 0;
                this.nsites = 0;
                this.dbLinks = null;
                this.xids = null;
            }
            else if (!((_xids.isEmpty())) && !((_dbLinks.isEmpty())) && _dbLinks.size() == _nsites && _xids.size() == 3 * _nsites)
            {
                // Accepted only when both vectors are non-empty and sized exactly nsites links and
                // 3 * nsites XID parts; for example, nsites = 3 needs 3 links and 9 parts.
                // Otherwise the fields keep their defaults of zero and null. The caller's vectors
                // are stored by reference.
                this.action = _action;
                this.nsites = _nsites;
                this.xids = _xids;
                this.dbLinks = _dbLinks;
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "OracleMultiPhaseArgs(_action, _nsites, _xids, _dbLinks) return");
            }
        }
        
        /// <summary>
        /// Parses the layout produced by toByteArrayOS and rebuilds both vectors in the same 3k
        /// indexing.
        /// </summary>
        public OracleMultiPhaseArgs(sbyte[] inBytes)
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "OracleMultiPhaseArgs(inBytes = " + inBytes + ")");
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 64, "OracleMultiPhaseArgs(inBytes.length = " + inBytes.Length + ")");
            }
            java.io.ByteArrayInputStream byteArrayInputStream = new java.io.ByteArrayInputStream(inBytes);
            java.io.DataInputStream dataInputStream = new java.io.DataInputStream(byteArrayInputStream);
            this.xids = new Vector();
            this.dbLinks = new Vector();
            try
            {
                // Header: action, site count, then the single format id and global id length used
                // for every site.
                action = dataInputStream.readInt();
                nsites = dataInputStream.readInt();
                int fmtd = dataInputStream.readInt();
                int len = dataInputStream.readInt();
                // The gtrid is read once, and the same array object is added to every site's
                // triple below, so changing it through getXids affects all sites.
                sbyte[] gtrid = new sbyte[len];
                int lenread = dataInputStream.read(gtrid, 0, len);
                for (int ns = 0; ns < nsites; ns++)
                {
                    // Each site then contributes a length-prefixed branch qualifier followed by a
                    // link name read with readUTF.
                    int len1 = dataInputStream.readInt();
                    sbyte[] bqual = new sbyte[len1];
                    int lenread1 = dataInputStream.read(bqual, 0, len1);
                    // Appends in the fixed order format id, gtrid, bqual so that index 3k stays
                    // the format id.
                    xids.addElement(new java.lang.Integer(fmtd));
                    xids.addElement(gtrid);
                    xids.addElement(bqual);
                    string dblinkname = dataInputStream.readUTF();
                    dbLinks.addElement(dblinkname);
                }
            }
            catch (java.io.IOException e)
            {
                // On an IOException, such as readInt reaching the end of the stream, the trace is
                // printed and construction completes with whatever sites were read before it.
                e.printStackTrace();
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "OracleMultiPhaseArgs(inBytes) return");
            }
        }
        
        /// <summary>
        /// Returns the bytes from toByteArrayOS, which the byte-array constructor parses back.
        /// </summary>
        public virtual sbyte[] toByteArray()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "toByteArray()");
            }
            return toByteArrayOS().toByteArray();
        }
        
        /// <summary>
        /// Writes action and nsites as big-endian ints, then the format id and length-prefixed
        /// gtrid taken from site 0, then for each site its length-prefixed bqual and its writeUTF
        /// link name. Later sites' format ids and gtrids are not written, so after a round trip
        /// every site carries site 0's values.
        /// </summary>
        public virtual java.io.ByteArrayOutputStream toByteArrayOS()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "toByteArrayOS()");
            }
            java.io.ByteArrayOutputStream byteArrayOutputStream = new java.io.ByteArrayOutputStream();
            java.io.DataOutputStream dataOutputStream = new java.io.DataOutputStream(byteArrayOutputStream);
            try
            {
                dataOutputStream.writeInt(action);
                dataOutputStream.writeInt(nsites);
                for (int ns = 0; ns < nsites; ns++)
                {
                    string dblinkname = (string) dbLinks.elementAt(ns);
                    int fmtd = ((java.lang.Integer) xids.elementAt(ns * 3)).intValue();
                    sbyte[] gtrid = (sbyte[]) xids.elementAt(ns * 3 + 1);
                    sbyte[] bqual = (sbyte[]) xids.elementAt(ns * 3 + 2);
                    // Only the first site supplies the header, matching the single header read in
                    // the byte-array constructor.
                    if (ns == 0)
                    {
                        dataOutputStream.writeInt(fmtd);
                        dataOutputStream.writeInt(gtrid.Length);
                        dataOutputStream.write(gtrid, 0, gtrid.Length);
                    }
                    dataOutputStream.writeInt(bqual.Length);
                    dataOutputStream.write(bqual, 0, bqual.Length);
                    dataOutputStream.writeUTF(dblinkname);
                }
            }
            catch (java.io.IOException e)
            {
                // An IOException is only printed, and the stream is still returned with whatever
                // was written before it.
                e.printStackTrace();
            }
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "toByteArrayOS() return: " + byteArrayOutputStream);
            }
            return byteArrayOutputStream;
        }
        
        public virtual int getAction()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "getAction() return: " + action);
            }
            return action;
        }
        
        public virtual int getnsite()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "getnsite() return: " + nsites);
            }
            return nsites;
        }
        
        public virtual Vector getdbLinks()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "getdbLinks() return: " + dbLinks);
            }
            return dbLinks;
        }
        
        /// <summary>
        /// Returns the live vector rather than a copy, so callers can see and change this object's
        /// state; getdbLinks behaves the same way.
        /// </summary>
        public virtual Vector getXids()
        {
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 16, "getXids() return: " + xids);
            }
            return xids;
        }
        
        /// <summary>
        /// Unlike the other methods, this one logs without checking OracleLog.TRACE first. It reads
        /// each site's triple with the same 3k indexing used by toByteArrayOS.
        /// </summary>
        public virtual void printMPArgs()
        {
            oracle.jdbc.driver.OracleLog.print(this, 256, 16, 64, "-------printMPArgs entry-------");
            oracle.jdbc.driver.OracleLog.print(this, 256, 16, 64, "  action = " + action);
            oracle.jdbc.driver.OracleLog.print(this, 256, 16, 64, "  nsites = " + nsites);
            for (int ns = 0; ns < nsites; ns++)
            {
                string dblinkname = (string) dbLinks.elementAt(ns);
                int fmtd = ((java.lang.Integer) xids.elementAt(ns * 3)).intValue();
                sbyte[] gtrid = (sbyte[]) xids.elementAt(ns * 3 + 1);
                sbyte[] bqual = (sbyte[]) xids.elementAt(ns * 3 + 2);
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 64, "  fmtid  [" + ns + "] = " + fmtd);
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 64, "  gtrid  [" + ns + "] = ");
                this.printByteArray(gtrid);
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 64, "  bqual  [" + ns + "] = ");
                this.printByteArray(bqual);
                oracle.jdbc.driver.OracleLog.print(this, 256, 16, 64, "  dblink [" + ns + "] = " + dblinkname);
            }
            oracle.jdbc.driver.OracleLog.print(this, 256, 16, 64, "-------printMPArgs return-------");
        }
        
        /// <summary>
        /// Prints the bytes as signed decimal values separated by spaces, so 0xFF shows as -1 and
        /// an empty array prints only the indent.
        /// </summary>
        private void printByteArray(sbyte[] bs)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bs.Length; i++)
            {
                sb.Append(((int) bs[i]) + " ");
            }
            oracle.jdbc.driver.OracleLog.print(this, 256, 16, 64, "         " + sb.ToString());
        }
        
        [JavaFlags(4227072)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
