/*
 * Runs one round of network-service negotiation over a session. init binds the object to the
 * session and builds the AnoComm used for every read and write, so it must run before negotiation.
 * negotiation then sends a header and each service's packet, reads the peer's header and service
 * packets, lets each service negotiate, and wraps the session streams for encryption when the
 * service at index 2 or 3 is active. Key material such as the session key, IV, client public key
 * and O3log key is only stored and handed back here.
 */
#region

using oracle.net.ns;

#endregion

namespace oracle.net.ano
{
    using SessionAtts = oracle.net.ns.SessionAtts;

    public partial class Ano : AnoServices, SQLnetDef
    {
        public virtual void setO3logSessionKey(sbyte[] o3logSessionKey)
        {
            this.O3logSessionKey = o3logSessionKey;
        }


        /// <summary>
        /// Order matters: local header and service info are flushed before anything is read, and
        /// receiveANOHeader must precede the next two calls because it sets numPktsLeft, the count
        /// both of their loops use.
        /// </summary>
        public virtual void negotiation()
        {
            sendANOHeader();
            sendServiceInfo();

            // Negotiation here...
            receiveANOHeader();
            receiveServiceInfo();

            // Setup exchange...
            transmitServices();

            // Encryption is switched on only after every service has negotiated, so the exchange
            // above runs over the unwrapped streams.
            if (cryptoNeeded)
            {
                sAtts.turnEncryptionOn(new AnoNetInputStream(sAtts),
                    new AnoNetOutputStream(sAtts));
            }
        }

        public virtual sbyte[] getO3logSessionKey()
        {
            return O3logSessionKey;
        }

        public virtual bool getRenewKey()
        {
            return renewKey;
        }

        public virtual int getNAFlags()
        {
            return netAuthFlags;
        }

        public virtual oracle.net.aso.C00 getEncryptionAlg()
        {
            return encryptionAlg;
        }

        public virtual oracle.net.aso.C09 getDataIntegrityAlg
            ()
        {
            return dataIntegrityAlg;
        }


        public virtual void setRenewKey(bool renewKey)
        {
            this.renewKey = renewKey;
        }

        /// <summary>
        /// Also sets sAtts.ano back to this object. The alignment value is derived from the key
        /// length: if getCryptoKeyLength returned 16, alignment would be 13 + 16 = 29.
        /// </summary>
        public virtual void init(SessionAtts sAtts)
        {
            this.sAtts = sAtts;

            sAtts.ano = this;
            this.services = new Service[4];
            this.collector = new Service[5];
            this.anoComm = new AnoComm(sAtts);

            this.sessionKeyLen = getCryptoKeyLength();
            this.alignment = 13 + sessionKeyLen;
        }

        protected internal sbyte[] iv = null;

        protected internal virtual sbyte[] getInitializationVector
            ()
        {
            return iv;
        }

        protected internal virtual void setInitializationVector(sbyte[] iv)
        {
            this.iv = iv;
        }


        protected internal sbyte[] clientPK = null;


        protected internal virtual void setClientPK(sbyte[] pk)
        {
            this.clientPK = pk;
        }




        protected internal sbyte[] skey = null;

        protected internal virtual sbyte[] getSessionKey()
        {
            return skey;
        }

        protected internal virtual void setSessionKey(sbyte[] skey)
        {
            this.skey = skey;
        }

        int alignment;

        // Service activation
        short numAvailServices;

        Service[] services;

        Service[] collector;

        protected internal SessionAtts sAtts;

        protected internal oracle.net.aso.C09 dataIntegrityAlg;

        protected internal oracle.net.aso.C00 encryptionAlg;

        int sessionKeyLen;

        sbyte[] O3logSessionKey = null;

        long version;

        public Ano()
        {
            cryptoNeeded = false;

            netAuthFlags = 1;
        }

        /// <summary>
        /// Writes bare values with no packet header: magic number (UB4), alignment (UB2), version
        /// (UB4), service count (UB2) and available-service count (UB1).
        /// </summary>
        void sendANOHeader()
        {
            anoComm.writeUB4(MAGIC_NUMBER);
            anoComm.writeUB2(alignment);
            anoComm.writeVersion();
            anoComm.writeUB2(AnoServices.SERVICES_INORDER.Length);
            anoComm.writeUB1(numAvailServices);
        }

        /// <summary>
        /// Same layout as the parameterless overload, but the length, service count and available
        /// count come from the caller.
        /// </summary>
        protected internal virtual void sendANOHeader(int len, int servicesCount, short availServices)
        {
            anoComm.writeUB4(MAGIC_NUMBER);
            anoComm.writeUB2(len);
            anoComm.writeVersion();
            anoComm.writeUB2(servicesCount);
            anoComm.writeUB1(availServices);
        }

        bool isMagicNumber(long magicNumber)
        {
            if (magicNumber == MAGIC_NUMBER)
                return true;
            return false;
        }

        void sendServiceInfo()
        {
            // Send the supported service types
            for (int i = 0; i < AnoServices.SERVICES_INORDER.Length; i++)
                services[i].fillInPacket();

            anoComm.flush();
        }

        /// <summary>
        /// Anything other than the magic number at the start fails with NetException 302 before
        /// other fields are read. The peer's alignment then replaces the local one, and the
        /// returned value is the number of service packets still to read.
        /// </summary>
        int receiveANOHeader()
        {
            long magicNumber = anoComm.readUB4();
            if (magicNumber != MAGIC_NUMBER)
                throw new NetException(302);

            this.alignment = anoComm.readUB2();
            this.version = anoComm.readUB4();
            this.numPktsLeft = anoComm.readUB2();
            this.numAvailServices = anoComm.readUB1();

            return this.numPktsLeft;
        }

        void receiveServiceInfo()
        {
            Service tService;
            tService = new Service();
            tService.init(sAtts);
            for (int i = 0; i < this.numPktsLeft; i++)
            {
                /* receives a packet header and figures out what
                   type of service is following */
                tService.receiveServicePacket();

                // The received packet names its own service, so dispatch follows the peer's order
                // rather than the loop index; the same Service instance is reused for every
                // packet.
                collector[tService.receivedService].receive(tService);
            }
            tService = null;
        }

        void transmitServices()
        {
            // Negotiate the services we receieved
            for (int i = 0; i < this.numPktsLeft; i++)
                services[i].negotiate();

            // Do the services need special crypto treatment?
            this.cryptoNeeded
                = (services[2].isActive()
                || services[3].isActive());
        }

        bool renewKey = false;

        const int MAGIC_NUMBER = unchecked((int)0xdeadbeef);

        protected internal AnoComm anoComm;

        int netAuthFlags;

        int numPktsLeft;


        protected internal bool cryptoNeeded;
    }
} // class
