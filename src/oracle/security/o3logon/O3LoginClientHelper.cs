/*
 * Wraps an O3LoginClientHelperE to turn a password and a server value into an encrypted password,
 * and to recover a session key from a user ID, a session-key response and an encrypted salt. The
 * older_version flag defaults to true and affects only the session-key path.
 */
namespace oracle.security.o3logon
{
    public sealed class O3LoginClientHelper
    {
        private bool older_version;
        private O3LoginClientHelperE o;
        public O3LoginClientHelper()
        {
            this.older_version = true;
            this.o = new O3LoginClientHelperE();
        }
        /// <summary>
        /// Passes the arguments straight to computeInternalO3LogonOutput; older_version plays no
        /// part here.
        /// </summary>
        public sbyte[] getEPasswd(sbyte[] pwd, sbyte[] iSpeedy)
        {
            return this.o.computeInternalO3LogonOutput(pwd, iSpeedy);
        }
        public O3LoginClientHelper(bool ov)
        {
            this.older_version = ov;
            this.o = new O3LoginClientHelperE();
        }
        public sbyte[] getSessionKey(string userID, string sessKeyResponse, sbyte[] encSalt)
        {
            // The derived key must come first because it is the key that decrypts encSalt;
            // older_version picks the derivation variant.
            sbyte[] key = this.o.getInternalKey(userID, sessKeyResponse, this.older_version);
            return this.o.decryptSessionKey(key, encSalt);
        }
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        public object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
