/*
 * Shows a modal dialog asking how to synchronize metadata and turns the user's choice into an
 * ODDLSynchOptions, or null when the dialog is cancelled. The static tryShow builds an instance
 * whose constructor creates the content panel up front, then shows it with OK and Cancel buttons.
 * A four-way radio group reads and writes modeSM, while the Custom entry carries a button that
 * opens a sub-dialog and stores its confirmed decisions in customOptionsSM. That button's enabled
 * state is derived from modeSM, so it is active only while Custom is selected.
 */
namespace genrap.ui.appLogic.mgrs.operations
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using genrap.ui.appLogic.dialogs;
	using genrap.ui.compLib.@base;
	using genrap.ui.compLib.types;
	using genrap.ui.framework;
	using genrap.ui.framework.types;
	using ocean.common;
	using ocean.models;
	using java.lang;
	using genrap.ui.appLogic.mgrs.types;
	using genrap.odl.intf.types.misc;
	using genrap.ui.appLogic.comps;
	using genrap.ui.appLogic.comps.types;
	using genrap.ui.appLogic.helpers;
	using genrap.ui.appLogic.layouts;

	public class ODDLSynchMainDialog
	{


		private readonly genrap.ui.lang.Dictionary dictionary;
		private readonly genrap.ui.compLib.@base.CompsFactory cf;
		private readonly genrap.ui.framework.CompHandle contentHandle;
		/// <summary>
		/// Shared by all four radio buttons, so every mode is always selectable.
		/// </summary>
		private readonly Model enabled = new ConstModel(Boolean.TRUE);
		private readonly ParentComp pc;
		/// <summary>
		/// Replaced in createContent with the radio group's focus transfer; because createContent
		/// runs in the constructor, tryShow always sees the group's value.
		/// </summary>
		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
		/// <summary>
		/// Holds the selected ODDLSynchInputsOptions; starts at add-only-new-elements, matching the
		/// first radio button.
		/// </summary>
		private readonly SimpleModel modeSM;
		/// <summary>
		/// Starts at the default decisions for allConflicts and keeps each confirmed sub-dialog
		/// result, so reopening the sub-dialog resumes from the last edits.
		/// </summary>
		private readonly SimpleModel customOptionsSM;
		private readonly AllCompareConflicts allConflicts;
		/// <summary>
		/// Passed to the Custom entry's SubComponent, where it does nothing.
		/// </summary>
		private readonly ArgProc EMPTY_ARG_PROC;

		public class EmptyArgProc : ArgProc
		{
			private ODDLSynchMainDialog dialog;

			public virtual void run(object o)
			{
			}

			public EmptyArgProc(ODDLSynchMainDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private ODDLSynchMainDialog(ParentComp pc, genrap.ui.compLib.@base.CompsFactory cf, AllCompareConflicts allConflicts, genrap.ui.lang.Dictionary dictionary)
		{
			EMPTY_ARG_PROC = new EmptyArgProc(this);
			this.pc = pc;
			this.cf = cf;
			this.dictionary = dictionary;
			this.allConflicts = allConflicts;
			modeSM = new SimpleModel(ODDLSynchInputsOptions.createAddOnlyNewElems());
			customOptionsSM = new SimpleModel(createDefOpts(allConflicts));
			// Must stay after every field assignment above, since createContent reads cf,
			// dictionary, modeSM and EMPTY_ARG_PROC.
			contentHandle = createContent();
		}

		private CompHandle createContent()
		{
			Panel panelDialog = FrameworkCreator.createPanel(new UniLayout(1, 2, 5, 5));

			genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] radios = new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[4] {
				new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(ODDLSynchInputsOptions.createAddOnlyNewElems(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataAddOnlyNewElems()), enabled, null),
				new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(ODDLSynchInputsOptions.createChooseWholeNewSchema(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataAddWholeNewSchema()), enabled, null),
				new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(ODDLSynchInputsOptions.createLeaveOldSchema(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataLeaveOldSchema()), enabled, null),
				new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(ODDLSynchInputsOptions.createCustom(), dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataCustom()), enabled, new genrap.ui.appLogic.comps.SubComponent(createButton(createShowCustomOptionsAction()), EMPTY_ARG_PROC, Align.createLEFT()))
			};


			// The group reads its selection from modeSM's model and writes changes through its
			// setter, keeping modeSM in step with the checked radio button.
			CompHandle handle = genrap.ui.appLogic.comps.NewRadioButtonGroup.create(cf, dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getMetadataSynchronization()), modeSM.getModel(), modeSM.getSetter(), radios);
			initialFocusTransfer = handle.getFocusTransfer();

			CompsHelper.addToPanel(panelDialog, handle);

			return panelDialog.getHandle();
		}

		public static ODDLSynchOptions tryShow(ParentComp pc, genrap.ui.compLib.@base.CompsFactory cf, AllCompareConflicts allConflicts, genrap.ui.lang.Dictionary dictionary)
		{
			ODDLSynchMainDialog smd = new ODDLSynchMainDialog(pc, cf, allConflicts, dictionary);

			return smd.tryShow();
		}

		private ODDLSynchOptions tryShow()
		{
			// Only OK and Cancel are offered; closing the dialog any other way reports a dialog
			// cancel, which is handled like Cancel.
			genrap.ui.appLogic.dialogs.MsgBoxResult result = genrap.ui.appLogic.dialogs.CustomMsgBox.showAlignedButtons(pc, cf, dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getMetadataSynchronization()), contentHandle, initialFocusTransfer, genrap.ui.appLogic.dialogs.MsgBoxButtons.EMPTY.add(genrap.ui.appLogic.dialogs.MsgBoxButton.createOK()).add(genrap.ui.appLogic.dialogs.MsgBoxButton.createCANCEL()), dictionary);

			if (result.isOK())
			{
				return createResult();
			}
			else if (result.isCANCEL())
			{
				return null;
			}
			else if (result.isDialogCancel())
			{
				return null;
			}
			else if (result.isYES())
			{
				// YES, NO and APPLY cannot come from the offered button set, so reaching any of
				// them raises an error.
				throw Err.err();
			}
			else if (result.isNO())
			{
				throw Err.err();
			}
			else if (result.isAPPLY())
			{
				throw Err.err();
			}
			else
			{
				throw Err.errM(result);
			}
		}

		private ODDLSynchOptions createResult()
		{
			// The cast holds because modeSM is only ever set to the constructor's initial value or
			// to one of the radio group's values.
			ODDLSynchInputsOptions option = (ODDLSynchInputsOptions)modeSM.get();
		
			if (option.isAddOnlyNewElems())
			{
				// Recomputes the defaults rather than reading customOptionsSM, so custom edits are
				// dropped if the user switches back to this mode before pressing OK.
				return ODDLSynchOptions.createCustom(createDefOpts(allConflicts));
			}
			else if (option.isChooseWholeNewSchema())
			{
				return ODDLSynchOptions.createChooseWholeNewSchema();
			}
			else if (option.isLeaveOldSchema())
			{
				return ODDLSynchOptions.createLeaveOldSchema();
			}
			else if (option.isCustom())
			{
				// If the sub-dialog was never confirmed, this is still the default set built in
				// the constructor.
				ODDLConflictsDecisions decs = (ODDLConflictsDecisions)customOptionsSM.get();
				return ODDLSynchOptions.createCustom(decs);
			}
			else
			{
				throw Err.errM(option);
			}
		}

		private Action createShowCustomOptionsAction()
		{
			Proc showCustomOptionsAction = new ShowCustomOptionsProc(this);
			// The action's enabled model follows modeSM through CustomEnabledFilter.
			return new Action(showCustomOptionsAction, ImageOption.createNone(), Shortcut.createNone(), dictionary.get(genrap.lang.helpers.TooltipDictLabelKeys.getUfstCustomOptions()), getCustomEnabledModel(), null);
		}

		public class ShowCustomOptionsProc : Proc
		{
			private ODDLSynchMainDialog dialog;

			public virtual void run()
			{
				ODDLConflictsDecisions decs = (ODDLConflictsDecisions)dialog.customOptionsSM.get();
				// The sub-dialog starts from the current decisions; a null result leaves the
				// stored decisions unchanged.
				ODDLConflictsDecisions decsa = ODDLSynchCustomOptionsDialog.tryShow(this.dialog.pc, this.dialog.cf, this.dialog.allConflicts, decs, this.dialog.dictionary);
				if (decsa != null)
				{
					dialog.customOptionsSM.set(decsa);
				}
			}

			public ShowCustomOptionsProc(ODDLSynchMainDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private Model getCustomEnabledModel()
		{
			return new FilterModel(modeSM.getModel(), new CustomEnabledFilter(this));
		}

		public class CustomEnabledFilter : Filter
		{
			private ODDLSynchMainDialog dialog;

			public virtual object filter(object o)
			{
				// Only the Custom mode yields TRUE; an option matching none of the four modes
				// raises an error.
				ODDLSynchInputsOptions option = (ODDLSynchInputsOptions)o;
				object result;
				if (option.isAddOnlyNewElems())
				{
					result = Boolean.FALSE;
				}
				else if (option.isChooseWholeNewSchema())
				{
					result = Boolean.FALSE;
				}
				else if (option.isLeaveOldSchema())
				{
					result = Boolean.FALSE;
				}
				else if (option.isCustom())
				{
					result = Boolean.TRUE;
				}
				else
				{
					throw Err.errM(option);
				}
				return result;
			}

			public CustomEnabledFilter(ODDLSynchMainDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private CompHandle createButton(Action action)
		{
			Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 0));
			CompsHelper.addToPanel(panel, CompsHelper.createButton(cf, action));
			return panel.getHandle();
		}

		private static ODDLConflictsDecisions createDefOpts(AllCompareConflicts allConflicts)
		{
			// Used both for the initial custom decisions and for the add-only result, so those two
			// start out identical.
			return ODDLSynchHelper.convertOnlyToAddDecs(allConflicts);
		}
	}
}
