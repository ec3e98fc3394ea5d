namespace javax.naming {
    using System;

    /// <summary>
    /// An address whose content is a string.
    /// </summary>
    public class StringRefAddr : RefAddr {
        private string contents;
        public override object getContent()
		{
			return contents;
		}
        public StringRefAddr(string addressType, string address) : base(addressType)
		{
			contents = address;
		}
    }}
