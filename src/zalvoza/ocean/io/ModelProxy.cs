/*
 * Abstract access to a model: its current ImmObj value, a manipulator object, and registration of
 * listeners.
 */
namespace zalvoza.ocean.io
{
	using com.ms.vjsharp.cor;
	using zalvoza.ocean.datatypes;
	using java.lang;

	public abstract class ModelProxy
	{
		public abstract void addListener(Runnable r);

		public abstract object getModelManipulator();

		public abstract ImmObj getModel();

		public ModelProxy()
		{
		}
	}
}
