// Manager of the data limit command: shows the data limit dialog and stores the chosen limit in the configuration.
using genrap.ui.appLogic.mgrs.dialogs.wizardssetup;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// The limit applies to every data retrieval (preview, export, parameter lists); it lives in
	/// the configuration, so it is saved with it.
	/// </summary>
	public class DataLimitMgr
	{
		public readonly Proc showDataLimitDialogActionProc;

		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly Model configM;
		private readonly genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
		private readonly Dictionary dictionary;

		public DataLimitMgr(ParentComp pc, CompsFactory cFactory, Model configM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, Dictionary dictionary)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.configM = configM;
			this.configMM = configMM;
			this.dictionary = dictionary;
			showDataLimitDialogActionProc = new ShowDataLimitDialogProc(this);
		}

		/// <summary>
		/// A cancelled dialog or an unchanged limit writes nothing.
		/// </summary>
		private void showDataLimitDialog()
		{
			genrap.config.FullConfig fConf = (genrap.config.FullConfig)configM.get();
			genrap.odl.intf.types.query.DataLimit current = genrap.ui.appLogic.helpers.ConfigHelper.convert(fConf.getConfig().getDataLimit());
			genrap.odl.intf.types.query.DataLimit changed = DataLimitDialog.tryShow(pc, cFactory, current, dictionary);
			if (changed != null && !current.eq(changed))
			{
				configMM.setDataLimit(changed);
			}
		}

		private class ShowDataLimitDialogProc : Proc
		{
			private readonly DataLimitMgr mgr;

			public ShowDataLimitDialogProc(DataLimitMgr mgr)
			{
				this.mgr = mgr;
			}

			public virtual void run()
			{
				mgr.showDataLimitDialog();
			}
		}
	}
}
