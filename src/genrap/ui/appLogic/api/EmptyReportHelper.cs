/*
 * Builds an empty report schema by running a report app proxy that has no database server and an
 * empty label dictionary. It opens an empty document in the proxy and returns the report the proxy
 * then holds. Errors the proxy reports go through the nested handler to Err.err, while its
 * bug-report and dispose calls do nothing.
 */
using genrap.config.ui.types;
using genrap.logic.intf;
using genrap.odl.intf.types.server;
using genrap.reportschema.document;
using genrap.ui.appLogic.models.proxyintf;
using ocean.common;

namespace genrap.ui.appLogic.api
{
	public class EmptyReportHelper
	{
		#region Class Members
		#endregion
		#region Constructors
		public EmptyReportHelper()
		{
		}
		#endregion
		#region Methods
		public static ReportSchema createEmptyReport(FontMS fms, genrap.lang.Dictionary dict, ExternalUIState externalUIState, string langNameOrNull)
		{
			genrap.ui.appLogic.models.APIAppProxy proxy = new genrap.ui.appLogic.models.APIAppProxy(Server.createNone(), fms, new MyErrorHandler(), dict, externalUIState);
			proxy.getMM().openEmptyGrs(genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(createEmptyDictionary(dict)));
			// The report is read back only after openEmptyGrs, so the proxy's manager must already
			// have opened the document.
			ReportSchema viewState = proxy.tryGetReport();
			Err.errN(viewState);
			return viewState;
		}

		private static genrap.ui.lang.Dictionary createEmptyDictionary(genrap.lang.Dictionary dictStruct)
		{
			ocean.models.Model properties = new ocean.models.ConstModel(genrap.lang.DictionaryFunc.createEmptyLabels());
			return new genrap.ui.lang.Dictionary(properties);
		}

		#endregion
		#region Nested Types
		private class MyErrorHandler : ErrorHandler
		{
			public virtual void notify(string error)
			{
				Err.err(error);
			}

			public virtual void notifyBugReport(java.lang.Throwable t)
			{
			}

			public virtual void dispose()
			{
			}
		}

		#endregion
	}
}
