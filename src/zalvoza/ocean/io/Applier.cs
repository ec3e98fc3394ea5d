/*
 * Applies an InvokeMsg to an immutable value by wrapping the value in an ObjectLValue and asking
 * the factory for a manipulator bound to that holder. Invoker then calls the named method on the
 * manipulator, and the holder's value afterwards is the result. tryApply reports failure as null,
 * while apply falls back to the unchanged input.
 */
namespace zalvoza.ocean.io
{
	using com.ms.vjsharp.cor;
	using zalvoza.ocean.common;
	using Err = global::ocean.common.Err;
	using zalvoza.ocean.datatypes;
	using java.lang;
	using java.lang.reflect;

	public class Applier
	{
		private readonly Class mmIntf;
		private readonly MMFactory mmFactory;
		private readonly Invoker invoker;

		/// <summary>
		/// Invoker resolves methods on the factory's interface type, and the ensure call requires
		/// that type to be an interface.
		/// </summary>
		public Applier(MMFactory mmFactory)
		{
			this.mmFactory = mmFactory;
			this.mmIntf = mmFactory.getMMInterface();
			this.invoker = new Invoker(mmIntf);
			Err.ensure(mmIntf.isInterface());
		}

		public virtual Class getMMInterface()
		{
			Class a_class = default(Class);

			a_class = this.mmIntf;

			return a_class;
		}

		/// <summary>
		/// Only InvocationTargetException, an exception thrown inside the called method, is logged
		/// and turned into null; a missing method or other reflection error propagates.
		/// </summary>
		public virtual ImmObj tryApply(ImmObj obj, InvokeMsg msg)
		{
			ImmObj immObj = default(ImmObj);
			ImmObj immObj2 = default(ImmObj);
			ObjectLValue objectLValue = default(ObjectLValue);
			object obj2 = default(object);

			immObj = null;
			objectLValue = new ObjectLValue(obj);
			obj2 = this.mmFactory.createMM(objectLValue);

			try
			{
				this.invoker.invoke(obj2, msg);
				immObj = objectLValue.get();
			}
			catch (InvocationTargetException invocationException)
			{
				Err.info(invocationException, new StringBuffer().append("Cannot apply ").append((object)msg).append(" to ").append((object)obj).append(" due to:").ToString());
			}

			immObj2 = immObj;

			return immObj2;
		}

		public virtual ImmObj apply(ImmObj obj, InvokeMsg msg)
		{
			ImmObj immObj = default(ImmObj);
			ImmObj immObj2 = default(ImmObj);

			immObj = this.tryApply(obj, msg);

			// Fallback example: if the called method throws, the caller receives obj itself.
			immObj2 = immObj != null ? immObj : obj;

			return immObj2;
		}
	}
}
