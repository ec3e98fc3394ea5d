/*
 * Static factory that hands out the geometry implementations behind their interfaces: create wraps
 * the given FontMS in a new GeomImpl and createCaretUtils returns a new CaretUtilsImpl. Each call
 * builds a fresh object and nothing is cached between calls.
 */
using genrap.geom;

namespace genrap.geom
{
	public class GeomFactory 
	{
		public static genrap.geom.intf.Geom create(genrap.geom.fontms.FontMS fm)
		{
			genrap.geom.intf.Geom __result = new genrap.geom.impl.GeomImpl(fm);
			
			return __result;
		}
		
		public static genrap.geom.intf.CaretUtils createCaretUtils()
		{
			genrap.geom.intf.CaretUtils __result = new genrap.geom.impl.CaretUtilsImpl();
			
			return __result;
		}
		
		public GeomFactory() 
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone runs before the shallow copy is taken; the attribute declares
			// CloneNotSupportedException as a possible thrown exception.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object __cloneResult = base.MemberwiseClone();
			
			return __cloneResult;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string __toStringResult = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			
			return __toStringResult;
		}
	}
}
