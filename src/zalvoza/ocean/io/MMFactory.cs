/*
 * Abstract source of manipulators: it names an interface and creates an implementation bound to an
 * ObjectLValue.
 */
namespace zalvoza.ocean.io
{
	using com.ms.vjsharp.cor;
	using zalvoza.ocean.datatypes;
	using java.lang;

	public abstract class MMFactory
	{
		public abstract Class getMMInterface();

		public abstract object createMM(ObjectLValue lvalue);

		public MMFactory()
		{
		}
	}
}
