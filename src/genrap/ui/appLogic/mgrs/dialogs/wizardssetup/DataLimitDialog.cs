// Dialog that edits the data limit: fetch all rows, or at most a given number of rows.
using genrap.lang.helpers;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;
using DataLimit = genrap.odl.intf.types.query.DataLimit;

namespace genrap.ui.appLogic.mgrs.dialogs.wizardssetup {

	/// <summary>
	/// Two choices, "fetch all" and "row limit"; the row count field is enabled only for the row
	/// limit and must hold a positive number. Returns the chosen limit, or null when cancelled.
	/// </summary>
	public class DataLimitDialog {
		/// <summary>
		/// Row count proposed when switching from "fetch all" to a row limit.
		/// </summary>
		private const int DEFAULT_ROW_LIMIT = 100;

		private readonly CompsFactory cFactory;
		private readonly genrap.ui.lang.Dictionary dictionary;
		/// <summary>
		/// Holds the whole state of the dialog as one DataLimitInputs record, the kind plus the row
		/// count. The radio buttons and the field read filtered views of it, and their procs write
		/// a new record back with set.
		/// </summary>
		private readonly SimpleModel inputsSM;

		private DataLimitDialog(CompsFactory cFactory, DataLimit current, genrap.ui.lang.Dictionary dictionary) {
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			DataLimitKind kind;
			int rows;
			if (current.isFetchAll()) {
				kind = DataLimitKind.createFetchAll();
				// Fetch all carries no count, so the field starts at DEFAULT_ROW_LIMIT. Choosing
				// the row limit then shows 100 instead of an empty field.
				rows = DEFAULT_ROW_LIMIT;
			} else if (current.isRowLimit()) {
				kind = DataLimitKind.createRowLimit();
				rows = current.asRowLimit();
			} else {
				// A limit that is neither fetch all nor a row limit has no radio button to select,
				// so it stops the dialog.
				throw Err.errM(current);
			}
			this.inputsSM = new SimpleModel(DataLimitInputs.create(kind, InputHelper.createValid(rows)));
		}

		public static DataLimit tryShow(ParentComp pc, CompsFactory cFactory, DataLimit current, genrap.ui.lang.Dictionary dictionary) {
			DataLimitDialog dlg = new DataLimitDialog(cFactory, current, dictionary);
			return dlg.tryShowDialog(pc);
		}

		private DataLimit tryShowDialog(ParentComp pc) {
			Model titleM = dictionary.get(TitleDictLabelKeys.getDatalimitDialog());
			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
			DialogContent dc = new DialogContent(titleM, panel.getHandle(), CharGraphicUnit.create(30), false);

			// These views are derived from inputsSM. kindM feeds the radio buttons' selection,
			// limitM feeds the field's value, and rowLimitM, derived from kindM, enables the field
			// only while the row limit is chosen.
			Model kindM = new FilterModel(inputsSM.getModel(), new KindFilter());
			Model limitM = new FilterModel(inputsSM.getModel(), new LimitFilter());
			Model rowLimitM = new FilterModel(kindM, new IsRowLimitFilter());

			// Selecting a button runs its action's SetKindProc; the button's own proc does
			// nothing.
			CompHandle fetchAll = cFactory.createRadioButton(createKindAction(DataLimitKind.createFetchAll(), OtherlabelDictLabelKeys.getDatalimitDialogFetchAll(), kindM), CompsHelper.EMPTY_PROC);
			CompHandle rowLimit = cFactory.createRadioButton(createKindAction(DataLimitKind.createRowLimit(), OtherlabelDictLabelKeys.getDatalimitDialogRowLimit(), kindM), CompsHelper.EMPTY_PROC);

			StringValidator validator = ValidatorHelper.getPosIntValidator(dictionary.get(OtherlabelDictLabelKeys.getDataLimitSubject()), dictionary.get(OtherlabelDictLabelKeys.getDataLimitObject()), Gender.createFemininum(), dictionary);
			// The field shows limitM, writes each edit through LimitSetter, and is rejected by the
			// positive-integer validator unless it holds a number above zero. It is enabled by
			// rowLimitM.
			InputField field = InputField.createInt(limitM, new LimitSetter(inputsSM), null, validator, CharGraphicUnit.create(7), rowLimitM, ToStringFilterHelper.getFromAny(), dc);
			CompHandle[] fields = { EditBox.createWithoutLabel(cFactory, field) }; // the row-limit radio button labels the field

			panel.add(fetchAll, NewGridLayout.createConstrain(0, 2, 0, 1));
			panel.add(rowLimit, NewGridLayout.createConstrain(0, 1, 1, 2));
			panel.add(fields[0], NewGridLayout.createConstrain(1, 2, 1, 2));
			dc.setInitialFocusTransfer(fetchAll.getFocusTransfer());

			DialogResult res = OkCancelDialog.show(pc, cFactory, titleM, dc, dictionary);
			// The chosen kind decides the result. The count is read only for a row limit, so with
			// fetch all any count left in the field is dropped.
			if (res.isOK()) {
				DataLimitInputs inputs = (DataLimitInputs)inputsSM.get();
				if (inputs.getKind().isRowLimit()) {
					return DataLimit.createRowLimit(InputHelper.getInt(inputs.getLimit()));
				}
				return DataLimit.createFetchAll();
			}
			if (res.isCANCEL()) {
				return null;
			}
			// Any dialog result other than OK or Cancel is an error.
			throw Err.errM(res);
		}

		private Action createKindAction(DataLimitKind kind, genrap.lang.DictLabelKey labelKey, Model kindM) {
			Model selectedM = new FilterModel(kindM, new KindSelectedFilter(kind));
			// Both actions are always enabled. They differ only in the kind they set and in
			// selectedM, which marks the button whose kind is current.
			return new Action(new SetKindProc(inputsSM, kind), ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), dictionary.get(labelKey), new ConstModel(java.lang.Boolean.TRUE), selectedM);
		}

		private class KindFilter : Filter {
			public virtual object filter(object o) {
				return ((DataLimitInputs)o).getKind();
			}
		}

		private class LimitFilter : Filter {
			public virtual object filter(object o) {
				return ((DataLimitInputs)o).getLimit();
			}
		}

		private class IsRowLimitFilter : Filter {
			public virtual object filter(object o) {
				// The field's enabled model needs a boolean rather than the kind itself.
				return BoolOptionHelper.asBoolean(((DataLimitKind)o).isRowLimit());
			}
		}

		private class KindSelectedFilter : Filter {
			private readonly DataLimitKind kind;

			public KindSelectedFilter(DataLimitKind kind) {
				this.kind = kind;
			}

			public virtual object filter(object o) {
				DataLimitKind current = (DataLimitKind)o;
				// Kinds are compared only by isRowLimit. For example, with the row limit current
				// the fetch-all button gets false == true, so it is not selected, while the
				// row-limit button gets true == true and is selected.
				return BoolOptionHelper.getOption(current.isRowLimit() == kind.isRowLimit());
			}
		}

		private class SetKindProc : Proc {
			private readonly SimpleModel inputsSM;
			private readonly DataLimitKind kind;

			public SetKindProc(SimpleModel inputsSM, DataLimitKind kind) {
				this.inputsSM = inputsSM;
				this.kind = kind;
			}

			public virtual void run() {
				// Only the kind is replaced, so the count typed earlier survives switching to
				// fetch all and back.
				inputsSM.set(((DataLimitInputs)inputsSM.get()).setKind(kind));
			}
		}

		private class LimitSetter : ArgProc {
			private readonly SimpleModel inputsSM;

			public LimitSetter(SimpleModel inputsSM) {
				this.inputsSM = inputsSM;
			}

			public virtual void run(object o) {
				// Only the count is replaced and the chosen kind stays. The field hands over its
				// IntInput as it is, valid or not.
				inputsSM.set(((DataLimitInputs)inputsSM.get()).setLimit((IntInput)o));
			}
		}
	}
}
