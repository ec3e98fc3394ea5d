// Manager of the configuration commands: open, edit (configuration dialog), reset, save, and the save-on-exit toggle.
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.mgrs.operations;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// Reading and writing the configuration file is FileOperations' work; this manager turns the
	/// menu commands into those calls. Save-on-exit is the configuration mode: read-write
	/// configurations are written back when the program closes, read-only ones are not.
	/// </summary>
	public class ConfigMgr
	{
		public readonly Proc openConfigActionProc;
		public readonly Proc showConfigDialogActionProc;
		public readonly Proc resetConfigActionProc;
		public readonly Proc saveConfigActionProc;
		public readonly Proc setSaveOnExitActionProc;

		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly BrireRelmpsFactory gFactory;
		private readonly FileOperations fileOperations;
		private readonly Model configM;
		private readonly genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
		private readonly Model ufsM;
		private readonly Dictionary dictionary;
		private readonly genrap.lang.Dictionary langDict;
		private readonly bool userMode;
		private readonly bool repository;
		private readonly ProcDispatcher uiThread;
		private readonly SystemSettingsRetrieverIntf sysRetr;
		private readonly genrap.logic.intf.FontMS fms;

		public ConfigMgr(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, FileOperations fileOperations, Model configM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, Model ufsM, Dictionary dictionary, genrap.lang.Dictionary langDict, bool userMode, bool repository, ProcDispatcher uiThread, SystemSettingsRetrieverIntf sysRetr, genrap.logic.intf.FontMS fms)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.fileOperations = fileOperations;
			this.configM = configM;
			this.configMM = configMM;
			this.ufsM = ufsM;
			this.dictionary = dictionary;
			this.langDict = langDict;
			this.userMode = userMode;
			this.repository = repository;
			this.uiThread = uiThread;
			this.sysRetr = sysRetr;
			this.fms = fms;
			openConfigActionProc = new OpenConfigProc(this);
			showConfigDialogActionProc = new ShowConfigDialogProc(this);
			resetConfigActionProc = new ResetConfigProc(this);
			saveConfigActionProc = new SaveConfigProc(this);
			setSaveOnExitActionProc = new SetSaveOnExitProc(this);
		}

		/// <summary>
		/// The dialog edits a copy of the current configuration; OK applies it (and writes the
		/// file when asked to), Cancel changes nothing. The property list offered is the one of
		/// the open semantic layer.
		/// </summary>
		private void showConfigDialog()
		{
			genrap.config.FullConfig fConf = (genrap.config.FullConfig)configM.get();
			genrap.ufn.intf.types.UFSchema ufs = (genrap.ufn.intf.types.UFSchema)ufsM.get();
			genrap.config.SaveConfigStruct res = ConfigDialog.tryShow(fConf, pc, cFactory, gFactory, dictionary, userMode, langDict, ufs.getProperties(), repository, uiThread, sysRetr, fms);
			if (res != null)
			{
				fileOperations.editConfigFile(res.getConf(), res.getSave());
			}
		}

		private class OpenConfigProc : Proc
		{
			private readonly ConfigMgr mgr;

			public OpenConfigProc(ConfigMgr mgr)
			{
				this.mgr = mgr;
			}

			public virtual void run()
			{
				mgr.fileOperations.doOpenConfigProc();
			}
		}

		private class ShowConfigDialogProc : Proc
		{
			private readonly ConfigMgr mgr;

			public ShowConfigDialogProc(ConfigMgr mgr)
			{
				this.mgr = mgr;
			}

			public virtual void run()
			{
				mgr.showConfigDialog();
			}
		}

		private class ResetConfigProc : Proc
		{
			private readonly ConfigMgr mgr;

			public ResetConfigProc(ConfigMgr mgr)
			{
				this.mgr = mgr;
			}

			public virtual void run()
			{
				mgr.fileOperations.doResetConfigProc();
			}
		}

		private class SaveConfigProc : Proc
		{
			private readonly ConfigMgr mgr;

			public SaveConfigProc(ConfigMgr mgr)
			{
				this.mgr = mgr;
			}

			public virtual void run()
			{
				mgr.fileOperations.doSaveConfigProc();
			}
		}

		/// <summary>
		/// Switches the configuration between read-write (saved on exit) and read-only.
		/// </summary>
		private class SetSaveOnExitProc : Proc
		{
			private readonly ConfigMgr mgr;

			public SetSaveOnExitProc(ConfigMgr mgr)
			{
				this.mgr = mgr;
			}

			public virtual void run()
			{
				mgr.configMM.configToggleMode();
			}
		}
	}
}
