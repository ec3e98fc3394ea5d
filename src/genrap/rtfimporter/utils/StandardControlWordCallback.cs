/*
 * Acts as a callback that takes a StandardComplex and an int parameter and returns a
 * StandardComplex.
 */
namespace genrap.rtfimporter.utils
{
	using com.ms.vjsharp.cor;
	using StandardComplex = genrap.rtfimporter.types.StandardComplex;
	
	[JavaInterface]
	public interface StandardControlWordCallback
	{
		StandardComplex process(StandardComplex complex, int param);
	}
}
