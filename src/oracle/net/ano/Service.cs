/*
 * Negotiates one network service option during connection setup. A Service writes a header of its
 * service number, sub-packet count and a zero word, then its data; it reads back the peer's same
 * three header fields and fails on a nonzero error code. clientCreate must run first, because it
 * binds the session's comm channel that every send and receive uses and resets selectedDrivers.
 * Subclasses supply receiveData, receiveResponse and their own data layout. SupervisorService,
 * service 4, checks that the server's reply matches the driver indices it offered, which
 * sactoSDActoAlgID and Search build from driver names.
 */
namespace oracle.net.ano {
    [com.ms.vjsharp.cor.JavaInterfaces("2;oracle/net/ano/AnoServices;oracle/net/ns/SQLnetDef;")]
    public partial class Service : AnoServices, oracle.net.ns.SQLnetDef {
        
        /// <summary>
        /// Service number from the peer's header, set by Response or copied from another instance
        /// in serverReceive.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal int receivedService;
        
        /// <summary>
        /// Error code from the peer's header; Response throws it as a NetException when it is
        /// nonzero.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal long oracleError;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal string[] listOfDrivers;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal oracle.net.ano.Ano ano;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal int status;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal string[] availableDrivers;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal oracle.net.ano.AnoComm comm;
        
        /// <summary>
        /// Sub-packet count that sendRequest writes right after service.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal int serviceSubPackets;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal long version;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal short algID;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal int numSubPackets;
        
        /// <summary>
        /// Byte indices of driver names within a reference list, built by sactoSDActoAlgID and sent
        /// raw by sendData; dataSize counts its length.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal sbyte[] selectedDrivers;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal oracle.net.ns.SessionAtts sAtts;
        
        /// <summary>
        /// Service number written by sendRequest; getServiceName maps the values 1 to 4 to names.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal int service;
        
        /// <summary>
        /// Level that chooses the layout sactoSDActoAlgID builds; clientCreate sets it to 0, and
        /// getLevelString names its values.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal int level;
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal virtual void  sendCom() {
            // The header goes out before the data; serverReceive likewise takes the header fields
            // before it calls receiveData.
            this.sendRequest();
            this.sendData();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal virtual void  receiveCom() {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal virtual void  serverReceive(Service arg1) {
            // The header fields come from another instance that has already read them, so this one
            // only reads its data and runs its response check.
            this.receivedService = arg1.receivedService;
            this.numSubPackets = arg1.numSubPackets;
            this.oracleError = arg1.oracleError;
            this.receiveData();
            this.receiveResponse();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal virtual void  sendRequest() {
            // The last header word is always written as 0; Response reads a word in the same
            // position as an error code and throws when it is nonzero.
            this.comm.writeUB2(this.service);
            this.comm.writeUB2(this.serviceSubPackets);
            this.comm.writeUB4(0);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal virtual void  receiveResponse() {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual int dataSize() {
            // The base data is a fixed 12 plus one byte per selected driver, so three entries give
            // 15; size adds the header count on top.
            return (12 + this.selectedDrivers.Length);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        internal virtual string[] Intersect(string[] arg1, string[] arg2) {
            // Checks that every name in arg1 occurs in arg2 and returns those names in arg1's
            // order, taking the strings from arg2. A null or empty arg1 returns arg2 itself, not a
            // copy. Example: arg1 {"B","A"} with arg2 {"A","B","C"} gives {"B","A"}; arg1 {"D"}
            // throws NetException 0x12f; duplicates in arg1 stay duplicated.
            string[] arg3;
            if (arg1 == null || arg1.Length == 0) {
                arg3 = arg2;
            }
            else {
                java.util.Vector local0;
                int local1;
                int local2;
                int local3;
                java.util.Vector local4 = new java.util.Vector(10);
                local0 = local4;
                local1 = 0;
                for (; local1 < arg1.Length; local1 = (1 + local1)) {
                    local3 = 0;
                    for (; local3 < arg2.Length; local3 = (1 + local3)) {
                        if (com.ms.vjsharp.lang.StringImpl.equals(arg2[local3], arg1[local1])) {
                            local0.addElement(arg2[local3]);
                            break;
                        }
                    }
                    // The inner loop reaches arg2.Length only when no match broke out of it, so a
                    // single unknown name aborts the whole intersection.
                    if (local3 == arg2.Length) {
                        oracle.net.ns.NetException local5 = new oracle.net.ns.NetException(0x12f);
                        throw local5;
                    }
                }
                // The Vector is copied into a plain array of exactly the matched count.
                local2 = local0.size();
                int local6 = local2;
                if (local2 <= -(1)) {
                    throw new java.lang.NegativeArraySizeException();
                }
                arg3 = new string[local6];
                local1 = 0;
                for (; local1 < local2; local1 = (1 + local1)) {
                    arg3[local1] = ((string)(local0.elementAt(local1)));
                }
            }
            return arg3;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        internal virtual void  sactoSDActoAlgID(string[] arg1, string[] arg2, int arg3) {
            // The case values match getLevelString's codes (0 ACCEPTED, 1 REJECTED, 2 REQUESTED, 3
            // REQUIRED) and decide where a 0 byte sits around the indices. With arg1 {"X","Y"} and
            // arg2 {"Y","X"}: level 0 gives {0,1,0}, level 1 gives {0}, level 2 gives {1,0,0} and
            // level 3 gives {1,0}. Empty names are skipped and leave their slot at 0; an unknown
            // level throws 0x130.
            int local0;
            switch (arg3) {
                case 0:
                    Service local3 = this;
                    int local4 = (arg1.Length + 1);
                    if (local4 <= -(1)) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    local3.selectedDrivers = new sbyte[local4];
                    this.selectedDrivers[0] = 0;
                    local0 = 0;
                    for (; local0 < arg1.Length; local0 = (1 + local0)) {
                        if (!com.ms.vjsharp.lang.StringImpl.equals(arg1[local0], "")) {
                            // Each index is shifted up by one slot to leave slot 0 for the leading
                            // zero.
                            this.selectedDrivers[(local0 + 1)] = this.Search(arg2, arg1[local0]);
                        }
                    }
                    return;
                case 1:
                    Service local5 = this;
                    int local6 = 1;
                    if (1 <= -(1)) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    local5.selectedDrivers = new sbyte[local6];
                    this.selectedDrivers[0] = 0;
                    return;
                case 2:
                    local0 = 0;
                    Service local7 = this;
                    int local8 = (arg1.Length + 1);
                    if (local8 <= -(1)) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    local7.selectedDrivers = new sbyte[local8];
                    local0 = 0;
                    for (; local0 < arg1.Length; local0 = (1 + local0)) {
                        if (!com.ms.vjsharp.lang.StringImpl.equals(arg1[local0], "")) {
                            this.selectedDrivers[local0] = this.Search(arg2, arg1[local0]);
                        }
                    }
                    // After the loop local0 equals arg1.Length, so this writes the trailing 0 into
                    // the last slot.
                    this.selectedDrivers[local0] = 0;
                    return;
                case 3:
                    Service local9 = this;
                    int local10 = arg1.Length;
                    if (local10 <= -(1)) {
                        throw new java.lang.NegativeArraySizeException();
                    }
                    local9.selectedDrivers = new sbyte[local10];
                    local0 = 0;
                    for (; local0 < arg1.Length; local0 = (1 + local0)) {
                        if (!com.ms.vjsharp.lang.StringImpl.equals(arg1[local0], "")) {
                            this.selectedDrivers[local0] = this.Search(arg2, arg1[local0]);
                        }
                    }
                    return;
                default:
                    oracle.net.ns.NetException local11 = new oracle.net.ns.NetException(0x130);
                    throw local11;
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal virtual void  receiveData() {
        }
        
        public Service() {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        internal virtual int clientCreate(oracle.net.ns.SessionAtts arg1) {
            // Binds this service to the session's ano object and its anoComm, which all later
            // reads and writes go through; it starts with no selected drivers and returns 1.
            this.sAtts = arg1;
            this.ano = arg1.ano;
            this.comm = arg1.ano.anoComm;
            this.level = 0;
            Service local1 = this;
            int local2 = 0;
            if (local2 <= -(1)) {
                throw new java.lang.NegativeArraySizeException();
            }
            local1.selectedDrivers = new sbyte[local2];
            return 1;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal virtual void  Response() {
            // Reads the same three fields that sendRequest writes; a nonzero error word is
            // narrowed to int and thrown as that NetException number.
            this.receivedService = this.comm.readUB2();
            this.numSubPackets = this.comm.readUB2();
            this.oracleError = this.comm.readUB4();
            if (this.oracleError != 0) {
                oracle.net.ns.NetException local0 = new oracle.net.ns.NetException(((int)(this.oracleError)));
                throw local0;
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        internal virtual sbyte Search(string[] arg1, string arg2) {
            // Linear search that returns, as a byte, the first index whose string equals arg2. For
            // example {"A","B"} with "B" gives 1; a missing name throws 0x135.
            int local0;
            for (local0 = 0; (local0 < arg1.Length); local0 = ((sbyte)((local0 + 1)))) {
                if (com.ms.vjsharp.lang.StringImpl.equals(arg2, arg1[local0])) {
                    return ((sbyte)(local0));
                }
            }
            oracle.net.ns.NetException local1 = new oracle.net.ns.NetException(0x135);
            throw local1;
        }
        
        public virtual bool isActive() {
            return false;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual int size() {
            // The total is a fixed 8 plus dataSize, so an empty selectedDrivers gives 20.
            return (8 + this.dataSize());
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        internal virtual void  setService(string[] arg1) {
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        public static string getServiceName(int arg1) {
            string arg2;
            // SupervisorService's service number 4 maps to SUPERVISOR; any number outside 1 to 4
            // throws 0x143.
            switch (arg1) {
                case 1:
                    arg2 = "AUTHENTICATION";
                    break;
                case 2:
                    arg2 = "ENCRYPTION";
                    break;
                case 3:
                    arg2 = "DATAINTEGRITY";
                    break;
                case 4:
                    arg2 = "SUPERVISOR";
                    break;
                default:
                    oracle.net.ns.NetException local0 = new oracle.net.ns.NetException(0x143);
                    throw local0;
            }
            return arg2;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal virtual void  sendData() {
            // The version is sent before the raw driver index bytes.
            this.comm.sendVersion();
            this.comm.sendRaw(this.selectedDrivers);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        public static string getLevelString(int arg1) {
            string arg2;
            // Codes 0 to 3 correspond to sactoSDActoAlgID's cases; any other value throws 0x142.
            switch (arg1) {
                case 0:
                    arg2 = "ACCEPTED";
                    break;
                case 1:
                    arg2 = "REJECTED";
                    break;
                case 2:
                    arg2 = "REQUESTED";
                    break;
                case 3:
                    arg2 = "REQUIRED";
                    break;
                default:
                    oracle.net.ns.NetException local0 = new oracle.net.ns.NetException(0x142);
                    throw local0;
            }
            return arg2;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408000)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408004)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The returned copy is object.MemberwiseClone's shallow copy, so array fields such as
            // selectedDrivers are shared with the original.
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Offers every available driver as an index, once as raw bytes and once as a UB2 array. It
    /// accepts the server's reply only if each returned value was offered and exactly len of them
    /// match.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
    public class SupervisorService : Service, oracle.net.ns.SQLnetDef {
        
        /// <summary>
        /// selectedDrivers widened to unsigned ints by clientCreate; sendData sends it and
        /// receiveResponse searches it.
        /// </summary>
        private int[] SDUsToSend;
        
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int NONE = 0x2f;
        
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int CLIENTSDUSIZE = 0x3;
        
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int NAU = 0x7f;
        
        /// <summary>
        /// Eight bytes of 9 produced by g, sent raw between the version and SDUsToSend.
        /// </summary>
        private sbyte[] sendSDPCount;
        
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int HAS_ENCRYPTION_DRIVERS = 0x6f;
        
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int HAS_DI = 0x3f;
        
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int HAS_AUTH = 0x5f;
        
        /// <summary>
        /// Running count of serverSends entries found in SDUsToSend. Only clientCreate resets it,
        /// so a second receiveResponse call keeps adding to it.
        /// </summary>
        private int receivSDUSize;
        
        /// <summary>
        /// Number of matches that receiveResponse requires; clientCreate sets it to 2.
        /// </summary>
        private int len;
        
        /// <summary>
        /// Values the server returned, read as a UB2 array in receiveData.
        /// </summary>
        private int[] serverSends;
        
        /// <summary>
        /// The only status that receiveData accepts.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int STATUSOK = 0x1f;
        
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int HAS_ALL_DRIVERS = 0x4f;
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        internal override void  sactoSDActoAlgID(string[] arg1, string[] arg2, int arg3) {
            // Ignores arg3 and rotates the names: slot 0 gets the index of arg1's last name, and
            // slot i gets the index of name i-1. With arg1 and arg2 both {"A","B","C"} the result
            // is {2,0,1}. An empty arg1 fails on the arg1[Length-1] access. Unlike the base
            // version, empty names are looked up too, so they throw 0x135 unless arg2 holds an
            // empty string.
            this.selectedDrivers = new sbyte[arg1.Length];
            this.selectedDrivers[0] = base.Search(arg2, arg1[(arg1.Length - 1)]);
            for (int local0 = 1; (local0 < arg1.Length); local0 = (1 + local0)) {
                this.selectedDrivers[local0] = base.Search(arg2, arg1[(local0 - 1)]);
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal override int dataSize() {
            // With g's 8 bytes and k drivers this comes to 34 + 2k; three drivers give 12+8+4+10+6
            // = 40.
            return (12 + this.sendSDPCount.Length + 4 + 10 + (this.SDUsToSend.Length * 2));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal override void  receiveData() {
            this.version = this.comm.receiveVersion();
            this.status = this.comm.receiveStatus();
            // Any status other than STATUSOK aborts with 0x132 before serverSends is read.
            if (this.status != STATUSOK) {
                oracle.net.ns.NetException local0 = new oracle.net.ns.NetException(0x132);
                throw local0;
            }
            this.serverSends = this.comm.receiveUB2Array();
        }
        
        public SupervisorService() {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal override void  sendData() {
            this.comm.sendVersion();
            this.comm.sendRaw(this.sendSDPCount);
            this.comm.sendUB2Array(this.SDUsToSend);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        internal override void  receiveResponse() {
            int local0;
            int local1;
            oracle.net.ns.NetException local2;
            // Every server value must be one this side offered, or 0x140 is thrown, and duplicates
            // in serverSends each count. With SDUsToSend {2,0,1}: serverSends {0,1} passes with a
            // count of 2, {0} fails the len check with 0x141, and {5,0} throws 0x140.
            for (local0 = 0; local0 < this.serverSends.Length; local0 = (1 + local0)) {
                for (local1 = 0; local1 < this.SDUsToSend.Length; local1 = (1 + local1)) {
                    if (this.serverSends[local0] == this.SDUsToSend[local1]) {
                        this.receivSDUSize++;
                        break;
                    }
                }
                if (local1 == this.SDUsToSend.Length) {
                    local2 = new oracle.net.ns.NetException(0x140);
                    throw local2;
                }
            }
            if (this.receivSDUSize != this.len) {
                local2 = new oracle.net.ns.NetException(0x141);
                throw local2;
            }
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        internal override int clientCreate(oracle.net.ns.SessionAtts arg1) {
            // The base setup binds comm and sets level 0 and an empty selectedDrivers; the lines
            // below replace selectedDrivers.
            base.clientCreate(arg1);
            this.service = 4;
            this.serviceSubPackets = 3;
            this.sendSDPCount = this.g();
            this.receivSDUSize = 0;
            this.len = 2;
            // Each entry of availableDrivers is then looked up in SERV_CLASSNAME, so each must
            // appear there or Search throws 0x135.
            this.availableDrivers = this.j("oracle.net.ano.", AnoServices.SERV_CLASSNAME);
            this.sactoSDActoAlgID(this.availableDrivers, AnoServices.SERV_CLASSNAME, this.level);
            SupervisorService local1 = this;
            int local2 = this.selectedDrivers.Length;
            if (local2 <= -(1)) {
                throw new java.lang.NegativeArraySizeException();
            }
            local1.SDUsToSend = new int[local2];
            for (int local0 = 0; (local0 < this.SDUsToSend.Length); local0 = (1 + local0)) {
                this.SDUsToSend[local0] = 0;
                int[] local3 = this.SDUsToSend;
                int local4 = local0;
                int[] local5 = local3;
                // Masking with 0xff widens each byte as unsigned, so an index byte of -1 becomes
                // 255 rather than -1.
                local5[local4] = (local5[local4] | (0xff & this.selectedDrivers[local0]));
            }
            return 1;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal override sbyte[] g() {
            // Returns a new 8-byte array with every byte set to 9; clientCreate stores it in
            // sendSDPCount.
            int local3 = 8;
            if (8 <= -(1)) {
                throw new java.lang.NegativeArraySizeException();
            }
            sbyte[] local0 = new sbyte[local3];
            int local1 = 0;
            for (; local1 < local0.Length; local1 = (1 + local1)) {
                local0[local1] = 9;
            }
            return local0;
        }
    }
}
