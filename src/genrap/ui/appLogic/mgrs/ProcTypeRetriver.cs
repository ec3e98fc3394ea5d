/*
 * Declares a lookup of the SPResultDefResult for a user procedure call.
 */
using genrap.odl.intf.types.query;

namespace genrap.ui.appLogic.mgrs
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ProcTypeRetriver
	{
		genrap.odl.intf.types.erschema.SPResultDefResult retriveProcType(genrap.odl.intf.types.query.UserProcCall procCall);
	}
}
