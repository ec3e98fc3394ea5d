// Entry points of the user-friendly names component: the names API and the expressions API.
namespace genrap.ufn
{
	public class UFNFactory
	{
		public UFNFactory()
		{
		}

		/// <summary>
		/// The implementation keeps no state, so every caller may have its own instance.
		/// </summary>
		public static genrap.ufn.intf.UFNIntf create()
		{
			return new genrap.ufn.impl.UFNImpl();
		}

		public static genrap.ufn.intf.UFExprsIntf createUFExprs()
		{
			return new genrap.ufn.impl.UFExprsImpl();
		}
	}
}
