/*
 * Shows a cell-margin dialog for the current cell selection and applies the edited margins through
 * the logic layer. The public changeCellsMarginsActionProc, built in the constructor, runs
 * doShowMarginSetupDialog. That method reads the selection's common margin, converts each side
 * that is set to millimetres, and hands it to showMarginSetupDialog. The dialog is bounded by the
 * table grid's maximum X and Y margins, and its result goes to logicMM unless doesAffect finds it
 * equal to the margins shown.
 */
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.reportschema.@base;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using genrap.ui.appLogic.intf;

namespace genrap.ui.appLogic.mgrs
{
	public class MarginMgr
	{

		private readonly LogicCmd.MMIntf logicMM;
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;
		private readonly MarginIntf marginFunc;

		/// <summary>
		/// Action handed out to callers; running it opens the dialog for the current selection.
		/// </summary>
		public readonly Proc changeCellsMarginsActionProc;


		public MarginMgr(ParentComp pc,
						 CompsFactory cFactory,
						 LogicCmd.MMIntf logicMM,
						 MarginIntf marginFunc,
						 Dictionary dictionary)
		{
			this.logicMM = logicMM;
			parentComp = pc;
			this.cFactory = cFactory;
			this.marginFunc = marginFunc;
			this.dictionary = dictionary;
			changeCellsMarginsActionProc = createShowMarginSetupDialogProc();
		}


		private Proc createShowMarginSetupDialogProc()
		{
			Proc proc = new ShowMarginSetupDialogProc(this);

			return proc;
		}

		/// <summary>
		/// Returns silently when the selection has no common margin. Each side that is present is
		/// rebuilt as a millimetre length from its computed mm value, so the dialog and the later
		/// comparison both work in mm; a null side stays null.
		/// </summary>
		private void doShowMarginSetupDialog()
		{
			MarginMgr me = this;
			CommonMargin margins = marginFunc.tryGetCellSelCommonMargin();
			if (margins is null) return;

			Length l1;
			l1 = margins.tryGetLeft();
			if (!(l1 is null)) margins = margins.setLeft(LengthHelper.createMm(LengthHelper.calcMm(l1)));
			l1 = margins.tryGetRight();
			if (!(l1 is null)) margins = margins.setRight(LengthHelper.createMm(LengthHelper.calcMm(l1)));
			l1 = margins.tryGetTop();
			if (!(l1 is null)) margins = margins.setTop(LengthHelper.createMm(LengthHelper.calcMm(l1)));
			l1 = margins.tryGetBottom();
			if (!(l1 is null)) margins = margins.setBottom(LengthHelper.createMm(LengthHelper.calcMm(l1)));

			me.showMarginSetupDialog(margins);
		}


		private void showMarginSetupDialog(CommonMargin margins)
		{
			MarginMgr me = this;
			Length maxLeftRight = marginFunc.tryGetMaxTableGridXMargin();
			Length maxTopBottom = marginFunc.tryGetMaxTableGridYMargin();
			// No dialog is shown unless both limits are available.
			if (maxLeftRight is null || maxTopBottom is null) return;

			RSMarginResult rr = CellMarginSetupDialog.show(parentComp, cFactory, margins, maxLeftRight, maxTopBottom, dictionary);
			if (rr.isResult())
			{
				MarginModify marginMods = rr.asResult();

				// Skips the apply call only when every side equals the margins shown, so an
				// all-null modification still reaches applyTableGridCellMarginModify.
				if (me.doesAffect(marginMods, margins) is false)
				{
					logicMM.applyTableGridCellMarginModify(marginMods);
				}

			}
			else if (rr.isError()) { }
			else { throw Err.errM(rr); }
		}


		/// <summary>
		/// Returns false when all four sides of the modification are null. Otherwise it returns
		/// true only when each side matches by areSame, e.g. left 5 mm against left 5 mm, with the
		/// other three sides null on both.
		/// </summary>
		private bool doesAffect(MarginModify marginMod, CommonMargin commonMargin)
		{
			MarginMgr me = this;
			if (marginMod.tryGetLeft() is null && marginMod.tryGetRight() is null && marginMod.tryGetTop() is null &&
				marginMod.tryGetBottom() is null) return false;
			if (me.areSame(marginMod.tryGetLeft(), commonMargin.tryGetLeft()) &&
				me.areSame(marginMod.tryGetRight(), commonMargin.tryGetRight()) &&
				me.areSame(marginMod.tryGetTop(), commonMargin.tryGetTop()) &&
				me.areSame(marginMod.tryGetBottom(), commonMargin.tryGetBottom())) return true;
			return false;
		}

		/// <summary>
		/// Two nulls are equal, a null against a length is not, and two lengths are equal when
		/// LengthHelper.cmp gives 0.
		/// </summary>
		private bool areSame(Length l1OrNull, Length l2OrNull)
		{
			if (l1OrNull is null)
			{
				if (l2OrNull is null) return true;
				else return false;
			}
			if (l2OrNull is null) return false;
			if (LengthHelper.cmp(l1OrNull, l2OrNull) != 0) return false;
			return true;
		}


		public class ShowMarginSetupDialogProc : Proc
		{
			private readonly MarginMgr owner;

			public ShowMarginSetupDialogProc(MarginMgr owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				owner.doShowMarginSetupDialog();
			}
		}
	}

}
