/*
 * Gives callers one place to build PostScript generators. It hands the configuration, and for the
 * progressive kind the page size and output stream, straight to the implementation's create
 * method.
 */
namespace genrap.psgenerator.factory
{
	using RenderDocDim = genrap.renderschema.RenderDocDim;
	using PSGenConfig = genrap.psgenerator.conf.PSGenConfig;

	using OutputStream = java.io.OutputStream;
	
	public class PSGeneratorFactory
	{
		public PSGeneratorFactory()
		{
		}
		
		public static genrap.psgenerator.intf.PSGenerator create(PSGenConfig psGenConf)
		{
			return genrap.psgenerator.impl.PSGeneratorImpl.create(psGenConf);
		}
		
		public static genrap.psgenerator.intf.ProgressivePSGenerator createProgressive(RenderDocDim dim, OutputStream @out, PSGenConfig psGenConf)
		{
			return genrap.psgenerator.impl.ProgressivePSGeneratorImpl.create(dim, @out, psGenConf);
		}
	}
}
