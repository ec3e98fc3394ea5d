/*
 * Exports the current report to an RTF file and imports an RTF file as a new report. Each of these
 * runs as a long operation on one shared LongOpRunner. The public do...Proc methods wrap the
 * private generateRTF, generateRTFAdvanced and importRTF in small Proc objects that the runner
 * executes, and the two exports also pass a progress message and a status bar instance. Both
 * exports fetch all report data, convert it to RtfElems with the chosen picture options, and hand
 * the elements to generateRtfFile, which opens the file and streams it through RtfUtil. Failures
 * are shown through the error dialog and reported as false, and dispose releases the runner.
 */
using System;
using System.IO;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.renderschema;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.intf.converter;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.lang;
using ocean.common;
using ocean.fileaccess;

namespace genrap.ui.appLogic.mgrs.operations
{
	public partial class RTFOperations
	{
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly PathOperations pathOperations;
		private readonly FileOperations fileOperations;
		/// <summary>
		/// Status bar instance created once in the constructor and shared by both export runs.
		/// </summary>
		private readonly StatusBarOperationInstance rtfStats;
		/// <summary>
		/// Runner for all three operations, named "RtfOperations"; it is released only through
		/// dispose.
		/// </summary>
		private readonly LongOpRunner rtfOpRunner;
		private readonly Dictionary dictionary;
		private readonly ErrorDialog dialog;
		private readonly ConvertIntf convertFunc;
		private readonly FontMS fms;
		private readonly ChartFactory chartFactory;
		private readonly ImageFormatConverter imgConverter;
		private readonly ProcDispatcher uiThread;
		private readonly DataRetrieverIntf dataRetriever;

		/// <summary>
		/// Stores the given dependencies; the status bar instance and the runner are the only
		/// members it creates itself.
		/// </summary>
		public RTFOperations(ParentComp parentComp, CompsFactory cFactory, PathOperations pathOperations, FileOperations fileOperations, AppCmd.MMIntf appMM, ChartFactory chartFactory, FontMS fms, ImageFormatConverter imgConverter, ConvertIntf convertFunc, StatusBarOperation statOps, ErrorDialog dialog, Dictionary dictionary, ProcDispatcher uiThread, DataRetrieverIntf dataRetriever)
		{
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.pathOperations = pathOperations;
			this.fileOperations = fileOperations;
			this.rtfStats = statOps.getNewInstance();
			this.convertFunc = convertFunc;
			this.rtfOpRunner = new LongOpRunner(appMM, "RtfOperations");
			this.dialog = dialog;
			this.dictionary = dictionary;
			this.fms = fms;
			this.chartFactory = chartFactory;
			this.imgConverter = imgConverter;
			this.uiThread = uiThread;
			this.dataRetriever = dataRetriever;
		}

		/// <summary>
		/// Quick export with fixed picture options. It asks for an export path, converts the
		/// report, then writes the file. It returns false when no path comes back, when the
		/// conversion yields null or when writing fails; the last two show a dialog first.
		/// </summary>
		private Boolean generateRTF()
		{
			String ext = "rtf";
			ExtensionFilter extFilter = FileHelper.createSingleExtFilter(Convert.ToString(this.dictionary.get(OtherlabelDictLabelKeys.getRtfFileFilterDescr()).get()), ext);
			// tryConvert maps the component-library path type to the logic-layer one and passes
			// null through, so null here means no export path came back.
			genrap.logic.intf.appliers.FSPath exportPathOrNull = this.tryConvert(this.pathOperations.tryCalcExportPath(ext, extFilter));
			if (exportPathOrNull == null)
			{
				return false;
			}
			// The flags are true and false, in the same argument order as generateRTFAdvanced uses
			// for high-resolution pictures and WMF.
			RtfExportDialogOptions opts = RtfExportDialogOptions.create(true, false);

			TreeDataOption treeData = dataRetriever.fetchAllData();
			RtfElems convertedRtfOrNull = this.convertFunc.tryConvertReportToRtf(opts, treeData);
			if (convertedRtfOrNull == null)
			{
				this.dialog.showOperationFailed();
				return false;
			}
			RtfResult result = generateRtfFile(convertedRtfOrNull, exportPathOrNull.getPath(), this.chartFactory, this.fms, this.imgConverter);
			if (result.isError())
			{
				this.dialog.showDetailedError(this.dictionary.get(OtherlabelDictLabelKeys.getMessageError()), this.dictionary.get(ErrorDictLabelKeys.getGenerateRtfFileSave()), new ocean.models.ConstModel(result.asError()));
				return false;
			}
			// A result that is neither an error nor OK has no handled case and is thrown through
			// Err.errM.
			if (result.isOK())
			{
				return true;
			}
			throw Err.errM(result);
		}

		/// <summary>
		/// Export with user-chosen options: the options dialog starts from the initial path for the
		/// rtf extension and supplies the target file name and both picture flags. A null initial
		/// path or a null dialog result ends with false and no message.
		/// </summary>
		private Boolean generateRTFAdvanced()
		{
			String initPathOrNull = this.pathOperations.tryGetInitPath("rtf");
			if (initPathOrNull == null)
			{
				return false;
			}
			RTFComplexOptions rtfOptions = RTFComplexOptionsDialog.tryShow(this.parentComp, this.cFactory, this.dictionary, initPathOrNull, uiThread);
			if (rtfOptions != null)
			{
				RtfExportDialogOptions opts = RtfExportDialogOptions.create(rtfOptions.getHighResPic(), rtfOptions.getWmf());

				TreeDataOption treeData = dataRetriever.fetchAllData();
				RtfElems convertedRtfOrNull = this.convertFunc.tryConvertReportToRtf(opts, treeData);
				if (convertedRtfOrNull == null)
				{
					this.dialog.showOperationFailed();
					return false;
				}
				// The file name comes from the dialog options, not from the export-path lookup
				// used by generateRTF.
				RtfResult result = generateRtfFile(convertedRtfOrNull, rtfOptions.getFileName(), this.chartFactory, this.fms, this.imgConverter);
				if (result.isError())
				{
					this.dialog.showDetailedError(this.dictionary.get(OtherlabelDictLabelKeys.getMessageError()), this.dictionary.get(ErrorDictLabelKeys.getGenerateRtfFileSave()), new ocean.models.ConstModel(result.asError()));
					return false;
				}
				if (result.isOK())
				{
					return true;
				}
				throw Err.errM(result);
			}
			return false;
		}

		/// <summary>Generates rtf file from data in given string holder.</summary>
		/// <returns>
		/// An OK result if the file was created, and an error result with the
		/// error message if it was not (opening or writing the file failed etc.).
		/// </returns>
		public static RtfResult generateRtfFile(
			RtfElems rtfDoc,
			String rtfPath,
			ChartFactory chartFactory,
			FontMS fms,
			ImageFormatConverter imgConverter)
		{
			// Being static, this needs no RTFOperations instance; callers pass in their own chart
			// factory, font and image converter.
			java.io.File outFile = new java.io.File(rtfPath);
			RtfResult saveResult = saveFile(rtfDoc, outFile, chartFactory, fms, imgConverter);
			if (saveResult.isOK())
			{
				return RtfResult.createOK();
			}
			if (saveResult.isError())
			{
				return RtfResult.createError(saveResult.asError());
			}
			throw Err.errM(saveResult);
		}
		
		
		/// <summary>
		/// Opens the output stream through FileStreamManager, which returns an option instead of
		/// throwing. An error option becomes the result before anything is written, and any other
		/// kind is thrown.
		/// </summary>
		private static RtfResult saveFile(
			RtfElems rtf, java.io.File outFile, ChartFactory 
			chartFactory, FontMS fms, ImageFormatConverter 
			imgConverter
		) {
			java.io.FileOutputStream fos ;
			FileOutStreamOption fosOption = FileStreamManager.getFileOutStreamOption(outFile);
			if (fosOption.isFileOutputStream()) {
				fos = fosOption.asFileOutputStream();
			} else if (fosOption.isError()) {
				return RtfResult.createError(fosOption.asError());
			} else {
				throw Err.errM(fosOption);
			}

			try
			{
				// The stream is wrapped in a UTF-8 writer and buffered; closing the buffered
				// writer flushes the buffered text into the file.
				java.io.BufferedWriter bufferedWriter = new java.io.BufferedWriter(FileWriter.createUTF8Writer(fos));
				
				Boolean res = RtfUtil.writeRtfData(rtf, bufferedWriter, chartFactory, fms, imgConverter);
				bufferedWriter.close();
				// RtfUtil turns an IOException during writing into false, so this path carries
				// only the generic "Operation failed" text and not the exception message.
				if (!res)
				{
					return RtfResult.createError("Operation failed");
				}
			}
			catch (java.io.UnsupportedEncodingException e)
			{
				// A null exception message becomes an empty string, so the error result always
				// carries a string.
				String message = e.getMessage();
				return RtfResult.createError(message == null ? "" : message);
			}
			catch (java.io.IOException e)
			{
				String message = e.getMessage();
				return RtfResult.createError(message == null ? "" : message);
			}
			return RtfResult.createOK();
		}
					
		/// <summary>
		/// Passes null through unchanged and converts any other path with
		/// TypeConverter.fromCompLib.
		/// </summary>
		private genrap.logic.intf.appliers.FSPath tryConvert(genrap.ui.compLib.types.FSPath pathOrNull)
		{
			if (pathOrNull == null)
			{
				return null;
			}
			return TypeConverter.fromCompLib(pathOrNull);
		}

		/// <summary>
		/// Only schedules the export on the runner; the Boolean returned by generateRTF is dropped
		/// by the Proc's run.
		/// </summary>
		public virtual void doGenerateRTFProc()
		{
			this.rtfOpRunner.run(new RTFOperations.GenerateRtfProc(this), this.dictionary.get(MessageDictLabelKeys.getGeneratingRtf()), this.rtfStats);
		}

		public virtual void doGenerateRTFAdvancedProc()
		{
			this.rtfOpRunner.run(new RTFOperations.GenerateRtfAdvancedProc(this), this.dictionary.get(MessageDictLabelKeys.getGeneratingRtf()), this.rtfStats);
		}

		/// <summary>
		/// Replaces the current report with one made from an RTF document the user chooses. False
		/// when the choice is cancelled or the document cannot be read or converted; the failure
		/// shows a message.
		/// </summary>
		private Boolean importRTF()
		{
			// The same filter description is used for export and import, so both dialogs show one
			// rtf filter.
			string rtfDescr = (string)this.dictionary.get(OtherlabelDictLabelKeys.getRtfFileFilterDescr()).get();
			ExtensionFilter filter = FileHelper.createSingleExtFilter(rtfDescr, "rtf");
			genrap.ui.compLib.types.FSPath pathOrNull = this.fileOperations.tryChooseImportFile(filter);
			if (pathOrNull == null)
			{
				return false;
			}
			// A parse result of null skips the conversion, so a parse failure and a conversion
			// failure reach the same message below.
			genrap.convertschema.rtf.RtfDocument rtfData = this.fileOperations.tryParseImportRTF(pathOrNull);
			genrap.reportschema.document.ReportSchema reportOrNull = (rtfData == null) ? null : this.convertFunc.tryImportRtf(rtfData);
			if (reportOrNull == null)
			{
				this.dialog.show(this.dictionary.get(MessageDictLabelKeys.getFailureCaption()), this.dictionary.get(MessageDictLabelKeys.getImportRtfFailure()));
				return false;
			}
			// The report is opened only after both parsing and conversion have succeeded.
			this.fileOperations.openImportedReport(reportOrNull);
			return true;
		}

		public virtual void doImportRTFProc()
		{
			// Unlike the two exports, import runs without a progress message or status bar
			// instance.
			this.rtfOpRunner.run(new RTFOperations.ImportRtfProc(this));
		}

		/// <summary>
		/// Releases the runner; the do...Proc methods rely on it, so they should not be used
		/// afterwards.
		/// </summary>
		public virtual void dispose()
		{
			this.rtfOpRunner.dispose();
		}

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }

		/// <summary>
		/// Adapter that lets the runner call the owner's private generateRTF; the Boolean result is
		/// discarded.
		/// </summary>
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/common/Proc;")]
		public class GenerateRtfProc : Proc
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RTFOperations owner;

			public virtual void run()
			{
				this.owner.generateRTF();
			}

			public GenerateRtfProc(RTFOperations owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
		}

		/// <summary>
		/// Adapter that lets the runner call the owner's private generateRTFAdvanced; the Boolean
		/// result is discarded.
		/// </summary>
		[JavaInterfaces("1;ocean/common/Proc;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class GenerateRtfAdvancedProc : Proc
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RTFOperations owner;

			public virtual void run()
			{
				this.owner.generateRTFAdvanced();
			}

			public GenerateRtfAdvancedProc(RTFOperations owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
		}
		
		[JavaInterfaces("1;ocean/common/Proc;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public partial class ImportRtfProc : Proc
		{
			[JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RTFOperations owner;

			/// <summary>
			/// Runs the import on the owner; its Boolean result is discarded as in the other two
			/// adapters.
			/// </summary>
			public virtual void run()
			{
				this.owner.importRTF();
			}

			public ImportRtfProc(RTFOperations owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
		}
	}
}
