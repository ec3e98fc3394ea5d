// Excel export of the report: writes the report with all its data to an .xls file, or opens it as a new sheet in Excel.
using genrap.convertschema;
using genrap.lang.helpers;
using genrap.logic.intf.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.intf.converter.xls;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.operations
{
	/// <summary>
	/// Both commands fetch all data first (the report as shown may hold only part of it), turn
	/// the report into cells and hand them to the sheet renderer of the host. They run as long
	/// operations with their own status bar entry.
	/// </summary>
	public class XlsOperations
	{
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly PathOperations pathOperations;
		private readonly ConvertIntf convertFunc;
		private readonly XlsSheetRendererIntf xlsRenderer;
		private readonly StatusBarOperationInstance xlsStats;
		private readonly LongOpRunner xlsOpRunner;
		private readonly ErrorDialog dialog;
		private readonly Dictionary dictionary;
		private readonly DataRetrieverIntf dataRetriever;

		public XlsOperations(ParentComp parentComp, CompsFactory cFactory, PathOperations pathOperations, genrap.logic.intf.appliers.AppCmd.MMIntf appMM, ConvertIntf convertFunc, XlsSheetRendererIntf xlsRenderer, StatusBarOperation statOps, ErrorDialog dialog, Dictionary dictionary, DataRetrieverIntf dataRetriever)
		{
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.pathOperations = pathOperations;
			this.convertFunc = convertFunc;
			this.xlsRenderer = xlsRenderer;
			this.xlsStats = statOps.getNewInstance();
			this.xlsOpRunner = new LongOpRunner(appMM, "XlsOperations");
			this.dialog = dialog;
			this.dictionary = dictionary;
			this.dataRetriever = dataRetriever;
		}

		public virtual void doGenerateXLSProc()
		{
			xlsOpRunner.run(new GenerateXlsProc(this), dictionary.get(MessageDictLabelKeys.getGeneratingXls()), xlsStats);
		}

		public virtual void doOpenXLSProc()
		{
			xlsOpRunner.run(new OpenXlsProc(this), dictionary.get(MessageDictLabelKeys.getOpeningXlsFile()), xlsStats);
		}

		/// <summary>
		/// A cancelled file choice ends silently; a data error or a renderer error is shown.
		/// </summary>
		private void generateXLS()
		{
			string xlsExt = "xls";
			genrap.ui.compLib.types.ExtensionFilter filter = FileHelper.createSingleExtFilter((string)dictionary.get(OtherlabelDictLabelKeys.getXlsFileFilterDescr()).get(), xlsExt);
			genrap.ui.compLib.types.FSPath pathOrNull = pathOperations.tryCalcExportPath(xlsExt, filter);
			if (pathOrNull == null)
			{
				return;
			}
			ConvertCell cell = tryConvert();
			if (cell == null)
			{
				return;
			}
			XlsResult result = xlsRenderer.renderSheet(cell, pathOrNull.getPath());
			showIfError(result, MessageDictLabelKeys.getGenerateXlsFailure());
		}

		private void openXLS()
		{
			ConvertCell cell = tryConvert();
			if (cell == null)
			{
				return;
			}
			XlsResult result = xlsRenderer.showSheet(cell);
			showIfError(result, MessageDictLabelKeys.getOpenXlsFailure());
		}

		/// <summary>
		/// Null after showing why: no document, or the data could not be read.
		/// </summary>
		private ConvertCell tryConvert()
		{
			TreeDataOption data = dataRetriever.fetchAllData();
			ConvertCellResult res = convertFunc.tryConvertReportToXLS(data);
			if (res == null)
			{
				dialog.showOperationFailed();
				return null;
			}
			if (res.isDataError())
			{
				dialog.show(dictionary.get(MessageDictLabelKeys.getFailureCaption()), dictionary.get(MessageDictLabelKeys.getErrorRetrievingData()));
				return null;
			}
			if (res.isOk())
			{
				return res.asOk();
			}
			throw Err.errM(res);
		}

		private void showIfError(XlsResult result, genrap.lang.DictLabelKey messageKey)
		{
			if (result.isOK())
			{
				return;
			}
			if (result.isError())
			{
				dialog.showDetailedError(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(messageKey), new ConstModel(result.asError()));
				return;
			}
			throw Err.errM(result);
		}

		/// <summary>
		/// Releases the long-operation runner.
		/// </summary>
		public virtual void dispose()
		{
			xlsOpRunner.dispose();
		}

		private class GenerateXlsProc : Proc
		{
			private readonly XlsOperations operations;

			public GenerateXlsProc(XlsOperations operations)
			{
				this.operations = operations;
			}

			public virtual void run()
			{
				operations.generateXLS();
			}
		}

		private class OpenXlsProc : Proc
		{
			private readonly XlsOperations operations;

			public OpenXlsProc(XlsOperations operations)
			{
				this.operations = operations;
			}

			public virtual void run()
			{
				operations.openXLS();
			}
		}
	}
}
