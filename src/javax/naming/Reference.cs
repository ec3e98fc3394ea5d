namespace javax.naming {
    using System;

    /// <summary>
    /// Names the class of an object bound in a directory, the factory that rebuilds it and the
    /// addresses (properties) it is rebuilt from.
    /// </summary>
    public class Reference {
        private string className;
        private string classFactory;
        private string classFactoryLocation;
        private java.util.Vector addrs = new java.util.Vector();
        public virtual void add(RefAddr address)
		{
			addrs.addElement(address);
		}
        public Reference(string className, string factory, string factoryLocation)
		{
			this.className = className;
			this.classFactory = factory;
			this.classFactoryLocation = factoryLocation;
		}
        public virtual string getClassName()
		{
			return className;
		}
        public virtual string getFactoryClassName()
		{
			return classFactory;
		}
        public virtual string getFactoryClassLocation()
		{
			return classFactoryLocation;
		}
        /// <summary>
        /// The first address of that type, or null.
        /// </summary>
        public virtual RefAddr get(string addressType)
		{
			for (int i = 0; i < addrs.size(); i++)
			{
				RefAddr address = (RefAddr) addrs.elementAt(i);
				if (address.getType() == addressType || (address.getType() != null && address.getType().Equals(addressType)))
					return address;
			}
			return null;
		}
        public virtual int size()
		{
			return addrs.size();
		}
    }}
