/*
 * Pairs a Server with a flag saying whether to retrieve metadata, as one immutable value.
 * ServerResult.mkConnect builds one of these for its connect case. create checks the server for
 * null, and each set method copies the struct with one field changed. Equality uses the server's
 * eq plus the flag, and the hash is computed lazily and kept in a field.
 */
using schema.runtime.err;
using schema.runtime.datatypes;


namespace genrap.ui.appLogic.mgrs.types {
    public class ServerConnectStruct: schema.runtime.datatypes.ImmObject {

        private readonly genrap.odl.intf.types.server.Server server;
        private readonly bool retrieveMetaData;
                    
        // ------------- constructor & factories ----------------
        ServerConnectStruct(genrap.odl.intf.types.server.Server server, bool retrieveMetaData) {
            this.server = server;
            this.retrieveMetaData = retrieveMetaData;
        }
        /// <summary>
        /// The constructor skips validation, so only instances made by create or setServer are
        /// assured a non-null server.
        /// </summary>
        public static ServerConnectStruct create(genrap.odl.intf.types.server.Server server, bool retrieveMetaData) {
            SchemaException.ensure(!(server == null));
            SchemaException.ensure(true);
            return new ServerConnectStruct(server, retrieveMetaData);
        }
        // ------------- field support methods ----------------
        public virtual genrap.odl.intf.types.server.Server getServer() {
            return this.server;
        }
        public virtual bool getRetrieveMetaData() {
            return this.retrieveMetaData;
        }
        /// <summary>
        /// Returns a new struct; the receiver keeps its old server.
        /// </summary>
        public virtual ServerConnectStruct setServer(genrap.odl.intf.types.server.Server server) {
            SchemaException.ensure(!(server == null));
            return new ServerConnectStruct(server, this.retrieveMetaData);
        }
        public virtual ServerConnectStruct setRetrieveMetaData(bool retrieveMetaData) {
            SchemaException.ensure(true);
            return new ServerConnectStruct(this.server, retrieveMetaData);
        }
        // ------------- equality methods ----------------
        public override bool Equals(object obj) {
            return ((obj is ServerConnectStruct) && this.eq(((ServerConnectStruct) obj)));
        }
        public virtual bool eq(ServerConnectStruct obj) {
            if (obj == null) {
                return false;
            } else if (((object) this == (object) obj)) {
                return true;
            }
            // Both fields must match. A failed server comparison skips the flag check.
            return (eqServer(this, obj) && eqRetrieveMetaData(this, obj));
        }
        private static bool eqServer(ServerConnectStruct o1, ServerConnectStruct o2) {
            // Null on both sides is equal and null on one side is unequal, which avoids calling eq
            // on null.
            return ((o1.getServer() == null) ? (o2.getServer() == null) : (((o2.getServer() != null) && o1.getServer().eq(o2.getServer()))));
        }
        private static bool eqRetrieveMetaData(ServerConnectStruct o1, ServerConnectStruct o2) {
            return (o1.getRetrieveMetaData() == o2.getRetrieveMetaData());
        }
        // ------------- toString() ----------------
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("server=");
            sb.append((object) getServer());
            sb.append(", ");
            sb.append("retrieveMetaData=");
            sb.append(getRetrieveMetaData());
            sb.append("}");
            return sb.ToString();
        }
        // ------------- hash code generator ----------------
        private int hash;

        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Reads server with no null check, relying on the rule that create and setServer
                // keep. The flag constants are bitwise complements, so true and false differ in
                // every bit of that part.
                h ^= this.server.GetHashCode() + 2064677011;
                h ^= !this.retrieveMetaData ? -1397193980 : 1397193979;
                // Zero is remapped to TYPE_HASH so the cache test on the next call sees the hash
                // as already computed.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        private const int TYPE_HASH = 348653244;

        // ------------- (shallow) object cloning ----------------
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
