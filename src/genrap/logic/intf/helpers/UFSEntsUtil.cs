// Reconciles the entities of an opened UFS file with the open report's schema.
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.server;
using genrap.ufn.intf.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using Dictionary = genrap.ui.lang.Dictionary;
namespace genrap.logic.intf.helpers
{
	/// <summary>
	/// Called when a UFS file is opened beside a report (FileOperations.openUfn): the ODDL part the
	/// file carries was read from the server the file names, while the report works on the current
	/// connection. When the two servers differ, the entities are taken from the report's schema, so
	/// that the UFS entities resolve against the live connection; otherwise the file is kept as read.
	/// </summary>
	public class UFSEntsUtil
	{
		public static UFSchema resolveProblems(ParentComp parentComp, CompsFactory cFactory, Dictionary dictionary, UFSchema ufs, ODDLSchema grsSchema, Server currentServer, Server docServer, bool apiMode)
		{
			if (ufs.tryGetOddlSchema() == null || grsSchema == null)
			{
				return ufs;
			}
			if (docServer == null || currentServer == null || docServer.Equals(currentServer))
			{
				return ufs;
			}
			return ufs.setOddlSchema(grsSchema);
		}
	}
}
