// Truth values of parsed expression constants.
namespace genrap.manip.impl.expr.common
{
	public sealed class Bool
	{
		public static readonly Bool TRUE = new Bool(true);
		public static readonly Bool FALSE = new Bool(false);

		private readonly bool value;

		/// <summary>
		/// The constructor is private and the class sealed, so TRUE and FALSE are the only
		/// instances; getValue gives back the wrapped bool.
		/// </summary>
		private Bool(bool value)
		{
			this.value = value;
		}

		public bool getValue()
		{
			return value;
		}
	}
}
