/*
 * Drives a client session whose state is one shared SessionAtts. connect resolves the address and
 * opens the transport, then exchanges connect and reply packets until the server accepts; after
 * that, byte streams come from getInputStream and getOutputStream. disconnect, sendBreak,
 * sendReset and both stream getters throw NetException 0xc8 while the connected flag is false, and
 * connect throws 201 while it is true. sendReset sends a reset marker and then reads packets until
 * onBreakReset, which NetInputStream sets on a break marker, is cleared.
 */
namespace oracle.net.ns {
    using java.io;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("2;oracle/net/ns/Communication;oracle/net/ns/SQLnetDef;")]
    public class NSProtocol : Communication, SQLnetDef {
        
        private const bool ACTIVATE_ANO = true;
        
        private oracle.net.resolver.AddrResolution addrRes;
        
        private SessionAtts sAtts;
        
        private MarkerPacket mkPkt;
        
        private Packet packet;
        
        public NSProtocol() {
            NSProtocol local0 = this;
            // Every later call reads this SessionAtts or replaces parts of it; connected starts
            // false, so connect comes first.
            SessionAtts local1 = new SessionAtts(0x7fff, 0x7fff);
            local0.sAtts = local1;
            this.sAtts.connected = false;
        }
        
        /// <summary>
        /// Resolves the address, opens the transport (NetException 20 when no address can be
        /// reached), sends the connect packet and follows the reply: accept sets up the session
        /// streams, refuse throws 206 with the server's text, redirect reconnects to the address
        /// the listener names, resend sends the connect packet again. Native network services are
        /// negotiated only when the properties ask for one.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual void  connect(string connectDescription, java.util.Properties info) {
            if (this.sAtts.connected) {
                throw new NetException(201);
            }
            if (connectDescription == null) {
                throw new NetException(208);
            }
            this.addrRes = new oracle.net.resolver.AddrResolution(connectDescription, info);
            // When resolution revised the descriptor, the resolved TNS address is used; otherwise
            // the description is used as given.
            string address = this.addrRes.connection_revised ? this.addrRes.getTNSAddress() : connectDescription;
            this.sAtts.profile = new ClientProfile(info);
            // Ano is set up in sAtts before any packet is sent, and anoEnabled later triggers
            // negotiation once the connection is accepted.
            if (ACTIVATE_ANO && (this.sAtts.profile.getAuthenticationServices().Length > 0 || this.sAtts.profile.getEncryptionServices().Length > 0 || this.sAtts.profile.getDataIntegrityServices().Length > 0)) {
                new oracle.net.ano.Ano().init(this.sAtts);
                this.sAtts.anoEnabled = true;
            }
            if (this.establishConnection(address) == null) {
                throw new NetException(20);
            }
            while (true) {
                // Each pass sends a fresh ConnectPacket on the current transport, which a redirect
                // may have just replaced.
                ConnectPacket connectPacket = new ConnectPacket(this.sAtts);
                connectPacket.send();
                // The reply buffer is sized by the SDU that establishConnection copied from the
                // resolved option.
                this.packet = new Packet(this.sAtts, this.sAtts.getSDU());
                this.packet.receive();
                switch (this.packet.type) {
                    case SQLnetDef.NSPTAC:
                        new AcceptPacket(this.packet);
                        // After an accept, setNetStreams replaces the streams made in
                        // establishConnection, and negotiation then runs over the new ones.
                        this.sAtts.connected = true;
                        this.setNetStreams();
                        if (this.sAtts.anoEnabled) {
                            this.sAtts.ano.negotiation();
                        }
                        return;
                    case SQLnetDef.NSPTRF:
                        RefusePacket refusePacket = new RefusePacket(this.packet);
                        // The transport is closed before throwing, and the server's refusal text
                        // goes into the exception.
                        this.sAtts.cOption.nt.disconnect();
                        throw new NetException(206, refusePacket.getData());
                    case SQLnetDef.NSPTRD:
                        RedirectPacket redirectPacket = new RedirectPacket(this.packet);
                        // The old transport is closed first; an unreachable redirect address ends
                        // with 20, otherwise the loop sends a new connect packet there.
                        this.sAtts.cOption.nt.disconnect();
                        if (this.establishConnection(redirectPacket.getData()) == null) {
                            throw new NetException(20);
                        }
                        break;
                    case SQLnetDef.NSPTRS:
                        // Resend: the loop sends the connect packet again on the same transport.
                        break;
                    default:
                        this.sAtts.cOption.nt.disconnect();
                        throw new NetException(205);
                }
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual void  disconnect() {
            if (!this.sAtts.connected) {
                NetException local0 = new NetException(0xc8);
                throw local0;
            }
            // The session output stream is closed while the transport is still open; then the
            // transport is dropped and the flag cleared.
            this.sAtts.nsOutputStream.close();
            this.sAtts.cOption.nt.disconnect();
            this.sAtts.connected = false;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual void  sendBreak() {
            NSProtocol local0 = this;
            if (!this.sAtts.connected) {
                NetException local1 = new NetException(0xc8);
                throw local1;
            }
            // Marker 1 goes through sendMarker's one-argument MarkerPacket path; the packet is not
            // kept afterwards.
            local0.sendMarker(1);
            this.mkPkt = null;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual void  sendReset() {
            NSProtocol local0 = this;
            if (!this.sAtts.connected) {
                NetException local1 = new NetException(0xc8);
                throw local1;
            }
            local0.sendMarker(2);
            // Runs only while onBreakReset is set. Packets that are not markers (type 12), and
            // markers whose data is not 2, are read and dropped until the reset marker arrives; if
            // the flag is already false, only the reset is sent.
            while (this.sAtts.onBreakReset) {
                NSProtocol local2 = this;
                Packet local3 = new Packet(this.sAtts, this.sAtts.getSDU());
                local2.packet = local3;
                this.packet.receive();
                if (this.packet.type == 12) {
                    NSProtocol local4 = this;
                    MarkerPacket local5 = new MarkerPacket(this.packet);
                    local4.mkPkt = local5;
                    if (this.mkPkt.data == 2) {
                        this.sAtts.onBreakReset = false;
                    }
                }
            }
            this.mkPkt = null;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        public virtual InputStream getInputStream() {
            if (!this.sAtts.connected) {
                NetException local0 = new NetException(0xc8);
                throw local0;
            }
            return this.sAtts.nsInputStream;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        public virtual OutputStream getOutputStream() {
            if (!this.sAtts.connected) {
                NetException local0 = new NetException(0xc8);
                throw local0;
            }
            return this.sAtts.nsOutputStream;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        private SessionAtts establishConnection(string arg1) {
            // A null option means no address could be used; connect turns that into NetException
            // 20.
            this.sAtts.cOption = this.addrRes.resolveAndExecute(arg1);
            if (this.sAtts.cOption == null) {
                return null;
            }
            this.sAtts.ntInputStream = this.sAtts.cOption.nt.getInputStream();
            this.sAtts.ntOutputStream = this.sAtts.cOption.nt.getOutputStream();
            // TDU and SDU are set on sAtts before the session streams are created from it.
            this.sAtts.setTDU(this.sAtts.cOption.tdu);
            this.sAtts.setSDU(this.sAtts.cOption.sdu);
            SessionAtts local0 = this.sAtts;
            // These streams are used before the accept; setNetStreams replaces them once the
            // server accepts.
            NetOutputStream local1 = new NetOutputStream(this.sAtts, 0xff);
            local0.nsOutputStream = local1;
            SessionAtts local2 = this.sAtts;
            NetInputStream local3 = new NetInputStream(this.sAtts);
            local2.nsInputStream = local3;
            return this.sAtts;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        private void  setNetStreams() {
            SessionAtts local0 = this.sAtts;
            // Unlike establishConnection, the output stream here is made without the extra 0xff
            // argument.
            NetOutputStream local1 = new NetOutputStream(this.sAtts);
            local0.nsOutputStream = local1;
            SessionAtts local2 = this.sAtts;
            NetInputStream local3 = new NetInputStream(this.sAtts);
            local2.nsInputStream = local3;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        private void  sendMarker(int arg1) {
            // Type 1 uses the one-argument constructor, and any other type is passed in
            // explicitly; the packet stays in mkPkt until the caller clears it.
            if (arg1 == 1) {
                NSProtocol local0 = this;
                MarkerPacket local1 = new MarkerPacket(this.sAtts);
                local0.mkPkt = local1;
            }
            else {
                NSProtocol local2 = this;
                MarkerPacket local3 = new MarkerPacket(this.sAtts, arg1);
                local2.mkPkt = local3;
            }
            ((Packet)(this.mkPkt)).send();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;oracle/net/ns/NetException;")]
        public virtual void  setO3logSessionKey(sbyte[] arg1) {
            // A null key is ignored; any other key goes to the session's Ano object.
            if (arg1 != null) {
                this.sAtts.ano.setO3logSessionKey(arg1);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        public virtual void  setOption(int arg1, string arg2) {
            // Only option numbers 1 to 9 reach the transport adapter; other numbers are ignored
            // here, and getOption returns null for them.
            if (((arg1 > 0) & (arg1 < 10))) {
                oracle.net.nt.NTAdapter local0 = this.sAtts.getNTAdapter();
                local0.setOption(arg1, arg2);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        public virtual string getOption(int arg1) {
            if (((arg1 > 0) & (arg1 < 10))) {
                oracle.net.nt.NTAdapter local0 = this.sAtts.getNTAdapter();
                return local0.getOption(arg1);
            }
            return null;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408000)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408004)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
