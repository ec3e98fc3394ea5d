namespace javax.naming {
    using System;

    /// <summary>
    /// One typed address of a Reference; subclasses carry the content.
    /// </summary>
    public abstract class RefAddr {
        protected string addrType;
        protected RefAddr(string addrType)
        {
            this.addrType = addrType;
        }
        public virtual string getType()
        {
            return addrType;
        }
        public abstract object getContent();
    }}
