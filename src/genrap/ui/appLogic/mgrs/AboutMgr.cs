/*
 * Supplies the Proc that opens the About box. Each run reads texts from the dictionary and the
 * current registration state from regM, packs them into an AboutDesc and passes it to
 * AboutDialog.show. The registration value from the model is mapped to the dialog's own
 * registration type, and unknown states are thrown as errors.
 */
using genrap.lang.helpers;
using genrap.registration.types;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs
{
	public class AboutMgr
	{
		private readonly Dictionary dictionary;

		public readonly Proc showAboutActionProc;

		private readonly ParentComp pc;
		private readonly CompsFactory cFactory;
		private readonly ImageReader iFactory;
		private readonly BrireRelmpsFactory gFactory;
		private readonly string version;
		private readonly Model regM;

		public AboutMgr(ParentComp pc, CompsFactory cFactory,
				ImageReader iFactory, BrireRelmpsFactory gFactory,
				Dictionary dictionary,
				string version, Model regM) {
			this.pc = pc;
			this.cFactory = cFactory;
			this.iFactory = iFactory;
			this.gFactory = gFactory;
			this.dictionary = dictionary;
			this.version = version;
			this.regM = regM;

			// Created once, so every caller of showAboutActionProc runs the same instance, which
			// calls show on this manager.
			showAboutActionProc = doShowAboutProc();
		}

		private Proc doShowAboutProc() {
			return new ShowAboutProc(this);
		}

		private void show() {
			AboutDesc aboutDesc = getAboutDesc();
			AboutDialog.show(pc, cFactory, aboutDesc, dictionary);
		}

		private AboutDesc getAboutDesc() {
			// The name label gets two empty strings as its arguments.
			string appName = (string) dictionary.get(TitleDictLabelKeys.getApplicationNameSimple(),
					new Model[] { new ConstModel(""), new ConstModel("") }).get();
			// This local shadows the version field: it holds the formatted label built from
			// getVersion's fixed string, while the field feeds the build line through getBuild.
			string version = (string) dictionary.get(OtherlabelDictLabelKeys.getAboutVersion(), new ConstModel(getVersion())).get();
			string build = (string) dictionary.get(OtherlabelDictLabelKeys.getAboutBuild(), new ConstModel(getBuild())).get();
			string copyright = (string) dictionary.get(OtherlabelDictLabelKeys.getAboutCopyright()).get();
			string aboutVisit = (string) dictionary.get(OtherlabelDictLabelKeys.getAboutVisit()).get();
			string website = (string) dictionary.get(OtherlabelDictLabelKeys.getAboutWebsite()).get();
			AboutDesc result = AboutDesc.create(appName, version, build, 0,
					copyright, aboutVisit, website, getRegistrationData());

			return result;
		}

		private genrap.ui.appLogic.mgrs.types.RegistrationData getRegistrationData() {
			// Read at show time, so the dialog reflects the registration state when it opens; the
			// cast expects a RegistrationDataOrError.
			RegistrationDataOrError rd = (RegistrationDataOrError) regM.get();
			if (rd.isData()) {
				genrap.registration.types.RegistrationData data = rd.asData();
				if (data.isUnregistered()) {
					return genrap.ui.appLogic.mgrs.types.RegistrationData.createUnregistered();

				} else if (data.isRegistered()) {
					return genrap.ui.appLogic.mgrs.types.RegistrationData.createRegistered(data.asRegistered());

				} else if (data.isNoNeedToRegister()) {
					return genrap.ui.appLogic.mgrs.types.RegistrationData.createNoNeedToRegister();

				} else {
					throw ocean.common.Err.errM((object) data);
				}
			} else if (rd.isError()) {
				return genrap.ui.appLogic.mgrs.types.RegistrationData.createError();
			} else {
				throw ocean.common.Err.errM((object) rd);
			}
		}

		private string getBuild() {
			// The constructor's version string is shown as the build, not as the version.
			return version;
		}

		private string getVersion() {
			return "2007";
		}

		public class ShowAboutProc : Proc
		{
			private readonly AboutMgr owner;

			public ShowAboutProc(AboutMgr owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				owner.show();
			}
		}
	}
}
