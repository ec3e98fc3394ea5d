// J# runtime replacement (stand-in for vjslib): the javax interfaces that the Oracle driver implements but does not declare
// (javax.naming.Referenceable, javax.naming.spi.ObjectFactory, javax.transaction.xa.XAResource).
// Their methods take or return javax.naming/javax.transaction.xa types that the Oracle driver declares, which this assembly
// cannot see, so they carry only what needs no such type; the implementing classes define the rest.

namespace javax.naming
{
	public interface Referenceable
	{
	}
}

namespace javax.naming.spi
{
	public interface ObjectFactory
	{
	}
}

namespace javax.transaction.xa
{
	public interface XAResource
	{
		public const int TMENDRSCAN = 0x00800000;
		public const int TMFAIL = 0x20000000;
		public const int TMJOIN = 0x00200000;
		public const int TMNOFLAGS = 0x00000000;
		public const int TMONEPHASE = 0x40000000;
		public const int TMRESUME = 0x08000000;
		public const int TMSTARTRSCAN = 0x01000000;
		public const int TMSUCCESS = 0x04000000;
		public const int TMSUSPEND = 0x02000000;
		public const int XA_RDONLY = 0x00000003;
		public const int XA_OK = 0;

		int getTransactionTimeout();
		bool setTransactionTimeout(int seconds);
		bool isSameRM(XAResource xares);
	}
}
