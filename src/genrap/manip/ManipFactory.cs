/*
 * Supplies the program's Manipulator through the static create method, which builds a new
 * ManipulatorImpl on every call and hands it back only as the Manipulator interface type.
 */
namespace genrap.manip
{
	public class ManipFactory
	{
		public static genrap.manip.intf.Manipulator create()
		{
			// A fresh instance is made on each call, and nothing is cached between calls.
			return new genrap.manip.impl.ManipulatorImpl();
		}

[com.ms.vjsharp.cor.JavaFlags(4227077)]
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

[com.ms.vjsharp.cor.JavaFlags(4227073)]

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
