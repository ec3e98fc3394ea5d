/*
 * Maps an RSCondSel, passed as selOrNull, to an RSCondSel through its single method, tryMap.
 */
using genrap.manip.impl.structmanip.intf;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.structmanip.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface CondSelMapper
	{

		genrap.reportschema.document.RSCondSel tryMap(genrap.reportschema.document.RSCondSel selOrNull);

	}
}
