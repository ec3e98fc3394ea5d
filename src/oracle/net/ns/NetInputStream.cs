/*
 * Presents the session's incoming data packets as one byte stream: reads copy from the current
 * DataPacket and fetch the next packet when it runs dry. A marker packet stops reading with
 * BreakNetException and records in the shared SessionAtts whether it was a break, which
 * NSProtocol.sendReset then waits to clear. Any pending output is flushed before each receive.
 */
namespace oracle.net.ns {
    using java.io;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
    public class NetInputStream : InputStream, SQLnetDef {
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal DataPacket daPkt;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal MarkerPacket mkPkt;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal SessionAtts sAtts;
        
        /// <summary>
        /// One-byte buffer that read() reuses, so the single-byte path goes through the array read.
        /// </summary>
        private sbyte[] tmpBuf;
        
        public NetInputStream(SessionAtts arg1) {
            NetInputStream local0 = this;
            int local1 = 1;
            if (1 <= -(1)) {
                throw new java.lang.NegativeArraySizeException();
            }
            local0.tmpBuf = new sbyte[local1];
            this.sAtts = arg1;
            NetInputStream local2 = this;
            DataPacket local3 = new DataPacket(arg1);
            local2.daPkt = local3;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;java/io/IOException;oracle/net/ns/NetException;oracle/net/ns/BreakNetException;")]
        public override int read() {
            if (this.read(this.tmpBuf) < 0) {
                return -(1);
            }
            // The mask maps bytes to 0..255, so a byte of -1 reads as 255 and only end of stream
            // returns -1.
            return (this.tmpBuf[0] & 0xff);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;java/io/IOException;oracle/net/ns/NetException;oracle/net/ns/BreakNetException;")]
        public override int read(sbyte[] arg1) {
            return this.read(arg1, 0, arg1.Length);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;java/io/IOException;oracle/net/ns/NetException;oracle/net/ns/BreakNetException;")]
        public override int read(sbyte[] arg1, int arg2, int arg3) {
            // Loops until all arg3 bytes are copied, fetching packets as needed, so it blocks
            // rather than returning a short count. A NetException numbered 0 is reported as end of
            // stream (-1) even if some bytes were already copied in this call; other numbers
            // propagate.
            int local0 = 0;
            try {
                do {
                    if (this.daPkt == null || this.daPkt.availableBytesToRead <= 0) {
                        this.getNextPacket();
                    }
                    local0 = (local0 + this.daPkt.getDataFromBuffer(arg1, (arg2 + local0), (arg3 - local0)));
                }
                while (local0 < arg3);
            }
            catch (NetException local2) {
                if (local2.getErrorNumber() == 0) {
                    return -(1);
                }
                throw local2;
            }
            return local0;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override int available() {
            // Counts only the bytes left in the current packet, not data still waiting on the
            // transport.
            return this.daPkt.availableBytesToRead;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;java/io/IOException;oracle/net/ns/NetException;oracle/net/ns/BreakNetException;")]
        protected internal virtual void getNextPacket() {
            NetException local3;
            // Reading after dataEOF is set fails with 0xca.
            if (this.sAtts.dataEOF) {
                local3 = new NetException(0xca);
                throw local3;
            }
            // Any buffered output is flushed before this side blocks on receive.
            if (this.sAtts.nsOutputStream.available() > 0) {
                this.sAtts.nsOutputStream.flush();
            }
            this.daPkt.receive();
            int local0 = this.daPkt.type;
            // Type 6 is data and returns normally. Type 12 is a marker: its break state goes into
            // onBreakReset, then processMarker runs and BreakNetException 0x1f4 is thrown. Any
            // other type fails with 0xcd.
            switch (local0) {
                case 12:
                    NetInputStream local1 = this;
                    MarkerPacket local2 = new MarkerPacket(((Packet)(this.daPkt)));
                    local1.mkPkt = local2;
                    this.sAtts.onBreakReset = this.mkPkt.isBreakPkt();
                    this.processMarker();
                    BreakNetException local4 = new BreakNetException(0x1f4);
                    throw local4;
                default:
                    local3 = new NetException(0xcd);
                    throw local3;
                case 6:
                    break;
            }
        }
        
        /// <summary>
        /// Empty hook that runs on each marker before BreakNetException is thrown; subclasses can
        /// override it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("3;java/io/IOException;oracle/net/ns/NetException;oracle/net/ns/BreakNetException;")]
        protected internal virtual void processMarker() {
        }
    }
}
