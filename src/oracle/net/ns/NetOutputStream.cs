/*
 * Turns bytes written to the session into data packets. Each write overload ends in the
 * three-argument write, which copies bytes into the stream's single DataPacket and sends it each
 * time it fills. Bytes that do not fill a packet stay buffered until flush or close sends them.
 */
namespace oracle.net.ns {
    using java.io;
    
    
    /// <summary>
    /// Splits writes across data packets and sends each one as it fills.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
    public class NetOutputStream : OutputStream, SQLnetDef {
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal DataPacket daPkt;
        
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal SessionAtts sAtts;
        
        /// <summary>
        /// One-byte scratch array reused by write(int), so a single byte takes the same packet path
        /// as an array.
        /// </summary>
        private sbyte[] tmpBuf;
        
        public NetOutputStream(SessionAtts arg1) {
            NetOutputStream local0 = this;
            int local1 = 1;
            if (1 <= -(1)) {
                throw new java.lang.NegativeArraySizeException();
            }
            local0.tmpBuf = new sbyte[local1];
            this.sAtts = arg1;
            NetOutputStream local2 = this;
            DataPacket local3 = new DataPacket(arg1);
            local2.daPkt = local3;
        }
        
        /// <summary>
        /// The extra argument goes straight to the DataPacket constructor.
        /// </summary>
        public NetOutputStream(SessionAtts arg1, int arg2) {
            NetOutputStream local0 = this;
            int local1 = 1;
            if (1 <= -(1)) {
                throw new java.lang.NegativeArraySizeException();
            }
            local0.tmpBuf = new sbyte[local1];
            this.sAtts = arg1;
            NetOutputStream local2 = this;
            DataPacket local3 = new DataPacket(arg1, arg2);
            local2.daPkt = local3;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void write(int arg1) {
            // The cast keeps only the low 8 bits of the int.
            this.tmpBuf[0] = ((sbyte)(arg1));
            this.write(this.tmpBuf);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void write(sbyte[] arg1) {
            this.write(arg1, 0, arg1.Length);
        }
        
        /// <summary>
        /// The flag is 0x20 only when a full packet leaves input still unsent, otherwise 0. A
        /// zero-length write sends nothing.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void write(sbyte[] arg1, int arg2, int arg3) {
            int local2 = 0;
            int local3 = 0;
            while (arg3 > local2) {
                // Example: writing 10 bytes when the packet takes 6 before filling gives local2 =
                // 6. The packet is full and 6 < 10, so it is sent with 0x20. The next pass takes
                // the other 4; if that does not fill the packet, the loop ends and those bytes
                // wait in the buffer.
                local2 = (local2 + this.daPkt.putDataInBuffer(arg1, (arg2 + local2), (arg3 - local2)));
                if (this.daPkt.isBufferFull) {
                    local3 = ((arg3 <= local2) ? 0 : 0x20);
                    this.daPkt.send(local3);
                }
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual int available() {
            // This is the number of bytes buffered and not yet sent, not bytes ready to read.
            return this.daPkt.availableBytesToSend;
        }
        
        /// <summary>
        /// Sends a partly filled packet; nothing is sent when the buffer is empty.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void flush() {
            if (this.daPkt.availableBytesToSend > 0) {
                this.daPkt.send(0);
            }
        }
        
        /// <summary>
        /// Sends the last packet with flag 0x40.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void close() {
            this.daPkt.send(0x40);
        }
    }
}
