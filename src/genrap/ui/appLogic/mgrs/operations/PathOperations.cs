/*
 * Works out default file paths for saving reports (grs), Ufn files, the configuration file and
 * exports, reading the document model and the config model at each call. A default prefers the
 * open file's own name and location. Failing that, the directory comes from the first entry of the
 * relevant history, with "." as the last resort, and the name is generated by tryBuildPath. The
 * export variant also shows a save dialog and writes the chosen path back through configMM.
 * Failures mostly surface as dialogs and null results; unknown option or dialog-result variants
 * throw.
 */
using System;
using com.ms.vjsharp.lang;
using java.io;
using genrap.config;
using ocean.common;
using ocean.models;
using genrap.logic.intf.appliers;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.lang.helpers;

using genrap.ui.lang;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using FSPath = genrap.ui.compLib.types.FSPath;
using FSPathOption = genrap.logic.intf.appliers.FSPathOption;

namespace genrap.ui.appLogic.mgrs.operations
{
	public partial class PathOperations
	{
		/// <summary>
		/// Bounds tryGenerateNewUniqueFileName to the base name plus the suffixes 1 to 9.
		/// </summary>
		private const int FILE_EXIST_TRIALS = 10;
		
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly Model documentModel;
		private readonly Model configModel;
		private readonly ConfigCmd.MMIntf configMM;
		private readonly Dictionary dictionary;
		private readonly ErrorDialog dialog;
		/// <summary>
		/// Joins the directory and the file name in tryBuildPath and is passed to every
		/// fixPathExtension call here; getDefConfigPath uses the JVM file.separator property
		/// instead.
		/// </summary>
		private readonly System.String separator;
		private readonly SystemSettingsRetrieverIntf sysPathsRetr;
		
		public PathOperations(ParentComp parentComp, CompsFactory cFactory, Model documentModel, Model configModel, ConfigCmd.MMIntf configMM, Dictionary dictionary, ErrorDialog dialog, System.String separator, SystemSettingsRetrieverIntf sysPathsRetr)
		{
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.documentModel = documentModel;
			this.configModel = configModel;
			this.configMM = configMM;
			this.dictionary = dictionary;
			this.dialog = dialog;
			this.separator = separator;
			this.sysPathsRetr = sysPathsRetr;
		}
		
		public virtual FSPath tryGetReportPath()
		{
			System.String a = "grs";
			FSPath b = tryGetCurrentReportPath();
			FSPath d;
			// A report that already has a file path keeps it; only a missing document or one
			// without a path gets a generated path.
			if ((System.Object) b != null)
			{
				d = b;
			}
			else
			{
				FullConfig c = (FullConfig) configModel.get();
				FSPath e = tryGetHistRepPath(c);
				// With no name source, tryBuildPath always generates a fresh Rpt name, placed
				// beside the first grs-history entry, or in "." when that history is empty.
				FSPath f = tryBuildPath(null, e, a);
				if ((System.Object) f != null)
				{
					f = FileHelper.fixPathExtension(f, a, separator);
				}
				d = f;
			}
			return d;
		}
		
		public virtual FSPath tryGetUfnPath()
		{
			System.String a = "ufn";
			FSPath b = tryGetCurrentUfnPath();
			FSPath d;
			if ((System.Object) b != null)
			{
				d = b;
			}
			else
			{
				FullConfig c = (FullConfig) configModel.get();
				FSPathHistory e = c.getConfig().getUfsHistory();
				// The Ufn name is taken from the open report's file name, so a report saved as
				// x.grs suggests a name built from x.grs and passed through fixPathExtension with
				// "ufn".
				FSPath f = tryGetCurrentReportPath();
				FSPath h = tryGetHistRepPath(c);
				// The first Ufs-history entry, when there is one, overrides the grs-history
				// directory.
				if (e.size() > 0)
				{
					h = FSPath.create(e.get(0).getPath());
				}
				FSPath i = tryBuildPath(f, h, a);
				if ((System.Object) i != null)
				{
					i = FileHelper.fixPathExtension(i, a, separator);
				}
				d = i;
			}
			return d;
		}
		
		public virtual FSPath getConfigPath()
		{
			FullConfig a = (FullConfig) configModel.get();
			// A configured file path wins. When the option is none, the default is GenRap.conf in
			// the user data directory. Either way, the result is passed through fixPathExtension
			// with "conf".
			return FileHelper.fixPathExtension(getPath(ConfigHelper.convert(a.getConfigFile()), getDefConfigPath()), "conf", separator);
		}
		
		public virtual FSPath tryCalcExportPath(System.String ext, ExtensionFilter extFilter)
		{
			FSPath a = tryGetExportPath(ext);
			// A null here only comes from tryBuildPath when no free Rpt name was found, and it is
			// reported with the security-exception message.
			if ((System.Object) a == null)
			{
				dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()));
				return null;
			}
			FSPath b = FileHelper.fixPathExtension(a, ext, separator);
			FileDialogResult d = cFactory.showSaveFileDialog(parentComp, b, extFilter, dictionary, ext, createQuestionMsgBox());
			FSPath f;
			// OK stores the chosen path as the export path in the configuration. Cancel and a
			// security exception both give null, the latter after a warning box, and any other
			// result throws.
			if (d.isOK())
			{
				b = d.asOK();
				configMM.setExportPath(TypeConverter.fromCompLib(b));
				f = b;
			}
			else if (d.isCANCEL())
			{
				f = null;
			}
			else if (d.isSecurityException())
			{
				MsgBox.show(parentComp, cFactory, MsgBoxIcon.createWARNING(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
				f = null;
			}
			else
			{
				throw Err.errM(d);
			}
			return f;
		}
		
		public virtual System.String tryGetInitPath(System.String ext)
		{
			Document a = GetDocument().tryGetDocument();
			System.String c;
			// With no open document no initial path is offered; otherwise the result matches the
			// export default, with no dialog.
			if ((System.Object) a == null)
			{
				c = null;
			}
			else
			{
				FSPath b = tryGetExportPath(ext);
				if ((System.Object) b == null)
				{
					dialog.show(dictionary.get(OtherlabelDictLabelKeys.getMessageError()), dictionary.get(ErrorDictLabelKeys.getSecurityExceptionInfo()));
					c = null;
				}
				else
				{
					FSPath d = FileHelper.fixPathExtension(b, ext, separator);
					c = d.getPath();
				}
			}
			return c;
		}
		
		public virtual System.String getUserDataDir()
		{
			return sysPathsRetr.getUserDataDir();
		}
		
		private FSPath tryGetCurrentReportPath()
		{
			DocumentOption a = GetDocument();
			Document b = a.tryGetDocument();
			FSPath d;
			if ((System.Object) b == null)
			{
				d = null;
			}
			else
			{
				genrap.logic.intf.appliers.FSPath c = b.tryGetFilePath();
				if ((System.Object) c == null)
				{
					d = null;
				}
				else
				{
					FSPath e = TypeConverter.toCompLib(c);
					d = e;
				}
			}
			return d;
		}
		
		private FSPath tryGetHistRepPath(FullConfig conf)
		{
			GrsHistory a = conf.getConfig().getGrsHistory();
			FSPath b;
			if (a.size() > 0)
			{
				FSPath current_file_path = FSPath.create(a.get(0).getFileName().getPath());
				b = current_file_path;
			}
			else
			{
				b = null;
			}
			return b;
		}
		
		private FSPath tryGetCurrentUfnPath()
		{
			DocumentOption a = GetDocument();
			UfnDocument b = a.getUfn();
			genrap.logic.intf.appliers.FSPath c = b.tryGetUfsFilePath();
			FSPath d;
			if ((System.Object) c == null)
			{
				d = null;
			}
			else
			{
				FSPath e = TypeConverter.toCompLib(c);
				d = e;
			}
			return d;
		}
		
		private FSPath tryGetExportPath(System.String ext)
		{
			FullConfig a = (FullConfig) configModel.get();
			FSPathHistory b = a.getConfig().getExportPaths().getExportPathHistory();
			FSPath c = tryGetCurrentReportPath();
			FSPath d = tryGetHistRepPath(a);
			// An existing export history overrides the grs-history directory, while the name still
			// follows the open report.
			if (b.size() > 0)
			{
				d = FSPath.create(b.get(0).getPath());
			}
			return tryBuildPath(c, d, ext);
		}
		
		private FSPath tryBuildPath(FSPath namePathOrNull, FSPath dirPathOrNull, System.String ext)
		{
			System.String a = tryGetParentDir(dirPathOrNull);
			System.String b = tryGetParentDir(namePathOrNull);
			// Directory precedence is the parent of dirPath, then the parent of namePath, then
			// "."; e.g. dir /out/a.grs and name /src/r.grs give /out + separator + r.grs.
			System.String c = (a != null)?a:((b != null)?b:".");
			System.String d = tryGetFileName(namePathOrNull);
			FSPath h;
			if (d != null)
			{
				System.String e = c + separator + d;
				h = FSPath.create(e);
			}
			else
			{
				System.String f = c + separator + "Rpt";
				f = tryGenerateNewUniqueFileName(f, ext);
				if (f == null)
				{
					h = null;
				}
				else
				{
					h = FSPath.create(f);
				}
			}
			return h;
		}
		
		private static System.String tryGetParentDir(FSPath pathOrNull)
		{
			System.String b;
			if ((System.Object) pathOrNull == null)
			{
				b = null;
			}
			else
			{
				File file = new File(pathOrNull.getPath());
				System.String parent = file.getParent();
				b = parent;
			}
			return b;
		}
		
		private static System.String tryGetFileName(FSPath pathOrNull)
		{
			System.String b;
			if ((System.Object) pathOrNull == null)
			{
				b = null;
			}
			else
			{
				b = tryGetFileName(pathOrNull.getPath());
			}
			return b;
		}
		
		public static System.String tryGetFileName(System.String path)
		{
			File a = new File(path);
			return a.getName();
		}
		
		/// <summary>
		/// Tries the base path, then the base path with 1, 2, ... appended, each with the
		/// extension, and gives the first that names no existing file; null when all
		/// FILE_EXIST_TRIALS names are taken.
		/// </summary>
		private System.String tryGenerateNewUniqueFileName(System.String basePath, System.String ext)
		{
			for (int i = 0; i < FILE_EXIST_TRIALS; i++)
			{
				// Called from tryBuildPath, the candidates are dir/Rpt, then dir/Rpt1 up to
				// dir/Rpt9, each passed through fixExt.
				System.String name = fixExt((i == 0) ? basePath : (basePath + i), ext);
				if (!new java.io.File(name).exists())
				{
					return name;
				}
			}
			return null;
		}

		private System.String fixExt(System.String basePath, System.String ext)
		{
			FSPath a = FSPath.create(basePath);
			return FileHelper.fixPathExtension(a, ext, separator).getPath();
		}
		
		private FSPath getDefConfigPath()
		{
			System.String path = "GenRap.conf";
			System.String dir = sysPathsRetr.getUserDataDir();
			// The JVM separator is used here, not the injected one; updatePath falls back to a
			// backslash if it is null.
			System.String sep = java.lang.System.getProperty("file.separator");
			path = updatePath(dir, path, sep);
			return FSPath.create(path);
		}
		
		private static FSPath getPath(FSPathOption path, FSPath defPath)
		{
			FSPath b;
			// Only the none and path variants are handled; any other variant of the option throws
			// via Err.errM.
			if (path.isNone())
			{
				b = defPath;
			}
			else if (path.isPath())
			{
				b = TypeConverter.toCompLib(path.asPath());
			}
			else
			{
				throw Err.errM(path);
			}
			return b;
		}
		
		private static System.String updatePath(System.String dirOrNull, System.String path, System.String sepOrNull)
		{
			System.String c;
			// A null or empty directory leaves the bare name, so the default is GenRap.conf
			// relative to the working directory; e.g. dir data with separator / gives
			// data/GenRap.conf.
			if (dirOrNull == null)
			{
				c = path;
			}
			else if (dirOrNull.Length == 0)
			{
				c = path;
			}
			else
			{
				System.String a = (sepOrNull != null)?sepOrNull:"\\";
				c = dirOrNull + a + path;
			}
			return c;
		}
		
		private DocumentOption GetDocument()
		{
			return (DocumentOption) documentModel.get();
		}
		
		private QuestionMsgBox createQuestionMsgBox()
		{
			return MsgBox.getQuestionMsgBox(cFactory, dictionary);
		}
	}
}
