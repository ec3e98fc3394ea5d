/*
 * A callback that receives one RSBorderLine per join call and returns nothing, so its effect lies
 * in the implementation's own state.
 */
using genrap.manip.impl.simple.borders;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.simple.borders
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface BorderLineJoiner
	{

		void join(genrap.reportschema.@base.RSBorderLine v);

	}
}
