/*
 * Builds and shows a modal About box with the logo, application text, registration details and an
 * OK button. The constructor assembles the panels, creates the dialog and sets OK as its default
 * button. show then runs the dialog modally and disposes the main panel once that call returns. OK
 * runs OkProc, which asks the close handler before closing the dialog, and that handler always
 * agrees.
 */
using genrap.lang.helpers;
using genrap.registration.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs
{
	public class AboutDialog
	{
		private readonly CompHandle mainPanel;
		private readonly DialogHandle dialog;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly CompHandle okButton;
		private readonly CloseHandler closeHandler;

		private readonly AboutDesc data;

		private AboutDialog(CompsFactory cFactory, AboutDesc data, Dictionary dictionary)
		{
			this.data = data;
			this.cFactory = cFactory;
			this.dictionary = dictionary;

			// okButton must be set before getMainPanel runs, because getButtonPanel adds that
			// field to the button row; swapping these lines would pass a null handle there.
			okButton = getOkButton();
			mainPanel = getMainPanel();
			dialog = cFactory.createDialog(dictionary.get(TitleDictLabelKeys.getAbout()));

			// OkProc reads this field as well, so the OK button and the dialog share one close
			// rule.
			closeHandler = new MyCloseHandler();
			dialog.setCloseHandler(closeHandler);

			dialog.setCompWithDefaultButton(mainPanel.getComp(), okButton.getComp(), (Comp) null);
		}

		private CompHandle getMainPanel()
		{
			// Stacks the image, the text and the buttons top to bottom in a grid.
			Panel result = FrameworkCreator.createPanel(new GridLayout());
			result.add(getImagePanel(), GridLayout.createLocation(GridLocation.createTop()));
			result.add(getTextPanel(), GridLayout.createLocation(GridLocation.createCenter()));
			result.add(getButtonPanel(), GridLayout.createLocation(GridLocation.createBottom()));
			return result.getHandle();
		}

		private CompHandle getContentPanel()
		{
			Panel result = FrameworkCreator.createPanel(new TableLayout(1));
			result.add(getImagePanel(), ImmOption.createNone());
			result.add(getTextPanel(), ImmOption.createNone());
			return result.getHandle();
		}

		private CompHandle getButtonPanel()
		{
			// The button row has an inset of 12 on every side, and the OK button sits at its right
			// edge.
			Panel result = FrameworkCreator.createPanelWithInsets(Insets.create(12, 12, 12, 12), new GridLayout());

			Panel right = FrameworkCreator.createPanel(new ButtonsLayout(false));
			CompsHelper.addToPanel(right, okButton);

			result.add(right.getHandle(), GridLayout.createLocation(GridLocation.createRight()));
			return result.getHandle();
		}

		private CompHandle getTextPanel()
		{
			// Lines appear in this order: app name, blank spacer, version, build, registration
			// info, the visit line with its link, and a final spacer.
			Panel result = FrameworkCreator.createHeader(new TableLayout(1));

			result.add(cFactory.createTextLabel(new ConstModel(data.getAppname())), ImmOption.createNone());
			result.add(cFactory.createTextLabel(new ConstModel(" ")), ImmOption.createNone());

			result.add(cFactory.createTextLabel(new ConstModel(data.getVersion())), ImmOption.createNone());
			result.add(cFactory.createTextLabel(new ConstModel(data.getBuild())), ImmOption.createNone());
			createRegInfo(result);

			Panel hp = FrameworkCreator.createHeaderWithoutBorder(Insets.create(0, 0, 0, 0), new FlowLayout());
			hp.add(cFactory.createTextLabel(new ConstModel(data.getVisit())), ImmOption.createNone());
			hp.add(cFactory.createTextLabel(new ConstModel(" ")), ImmOption.createNone());
			// The link's display text and its target are both the website value.
			hp.add(cFactory.createTextLabelWithHyperLink(new ConstModel(data.getWebsiteLink()), new ConstModel(data.getWebsiteLink())),
					ImmOption.createNone());
			result.add(hp.getHandle(), ImmOption.createNone());

			result.add(cFactory.createTextLabel(new ConstModel(" ")), ImmOption.createNone());
			return result.getHandle();
		}

		private void createRegInfo(Panel panel)
		{
			genrap.ui.appLogic.mgrs.types.RegistrationData rd = data.getRegistrationData();
			// Error and unregistered both show the unregistered label, registered data adds key
			// details, no-need-to-register adds nothing, and any other state throws.
			if (rd.isError()) {
				panel.add(cFactory.createTextLabel(dictionary.get(OtherlabelDictLabelKeys.getUnregisteredVersion())), ImmOption.createNone());
			} else if (rd.isUnregistered()) {
				panel.add(cFactory.createTextLabel(dictionary.get(OtherlabelDictLabelKeys.getUnregisteredVersion())), ImmOption.createNone());
			} else if (rd.isRegistered()) {
				RegisteredData regData = rd.asRegistered();
				RegistrationUIHelper.getRegistrationKeysInfo(panel, cFactory, regData, dictionary);
			} else if (!rd.isNoNeedToRegister()) {
				throw Err.errM((object) rd);
			}
		}

		private CompHandle getImagePanel() {
			CompHandle logoImg = cFactory.createImage(data.getLogoImg());

			Panel wrapperPanel = FrameworkCreator.createHeaderWithoutBorder(Insets.create(0, 0, 0, 0),
					new ButtonsLayout(true));
			CompsHelper.addToPanel(wrapperPanel, logoImg);
			return wrapperPanel.getHandle();
		}


		private CompHandle getOkButton() {
			// OkProc keeps this instance, so it can reach dialog and closeHandler even though they
			// are assigned after the button is made.
			Proc proc = new OkProc(this);

			genrap.ui.compLib.@base.Action okAction = new genrap.ui.compLib.@base.Action(proc,
					ImageOption.createNone(), Shortcut.createNone(), dictionary.get(ButtonDictLabelKeys.getOk()),
					new ConstModel(java.lang.Boolean.TRUE), (Model) null);

			return CompsHelper.createButton(cFactory, okAction);
		}

		public static void show(ParentComp parentComp, CompsFactory cFactory, AboutDesc data, Dictionary dictionary) {
			// Each call builds a new dialog from the given description.
			AboutDialog dialog = new AboutDialog(cFactory, data, dictionary);
			dialog.showModal(parentComp);
		}

		private void showModal(ParentComp parentComp) {
			// mainPanel is disposed only after showModal returns.
			dialog.showModal(parentComp, true);
			mainPanel.dispose();
		}

		private class MyCloseHandler : CloseHandler
		{
			public virtual bool close()
			{
				// Always allows closing, so OK closes the dialog every time.
				return true;
			}
		}

		public class OkProc : Proc
		{
			private readonly AboutDialog owner;

			public OkProc(AboutDialog owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				if (owner.closeHandler.close()) {
					owner.dialog.close();
				}
			}
		}
	}
}
