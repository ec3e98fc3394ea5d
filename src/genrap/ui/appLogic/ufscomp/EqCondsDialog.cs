/*
 * Shows a modal dialog where the user picks one attribute from a "from" list and one from a "to"
 * list to build an equality condition, either new or pre-filled from an existing one. The static
 * tryShow builds the dialog and shows it. The constructor seeds a SimpleModel with the current
 * left/right attribute pair, then wires two drop-downs that read that pair through
 * LeftFilter/RightFilter and write it back through LeftSetter/RightSetter. After OK, the chosen
 * names are checked for matching data types, and a mismatch asks the user whether to keep the
 * condition anyway.
 */
using System;

using ocean.common;
using ocean.models;

using genrap.lang.helpers;
using genrap.odl;
using genrap.odl.intf;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.ufscomp.types;

namespace genrap.ui.appLogic.ufscomp
{
	public class EqCondsDialog
	{
		private readonly ParentComp pc;
		private readonly CompsFactory cf;
		
		private readonly Dictionary dictionary;
		
		private readonly DialogContent content;
		private readonly SimpleModel inputsSM;
		
		private readonly Model fromAttrs;
		private readonly Model toAttrs;
		
		/// <summary>
		/// Starts as an empty procedure and is replaced in fillMainPanel by the left edit box's
		/// focus transfer, so the constructor must call fillMainPanel before handing this field to
		/// content.
		/// </summary>
		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
		
		/// <summary>
		/// Returns null when the user cancels or declines a type mismatch; a null eqCondOrNull
		/// selects the add title, otherwise the edit title is used and the existing condition's
		/// columns are preselected.
		/// </summary>
		public static EqCond tryShow(ParentComp pc,
			CompsFactory cf,
			Dictionary dictionary,
			EqCond eqCondOrNull,
			Model fromValues, Model toValues,
			ListFilter fromFilter, ListFilter toFilter,
			String fromName, String toName)
		{
			var title = eqCondOrNull == null ?
				dictionary.get(TitleDictLabelKeys.getUserDefRelAddCond()) :
				dictionary.get(TitleDictLabelKeys.getUserDefRelEditCond());
			var d = new EqCondsDialog(pc, cf, dictionary, eqCondOrNull,
				fromValues, toValues, fromFilter, toFilter, fromName, toName);
			return d.tryShow(pc, title);
		}
		
		private EqCondsDialog(ParentComp pc,
			CompsFactory cf,
			Dictionary dictionary,
			EqCond eqCondOrNull,
			Model fromValues, Model toValues,
			ListFilter fromFilter, ListFilter toFilter,
			String fromName, String toName)
		{
			this.pc = pc;
			this.cf = cf;
			this.dictionary = dictionary;
			
			fromAttrs = fromValues;
			toAttrs = toValues;
			
			// fromAttrs and toAttrs must be assigned first because getInputs reads them, and
			// inputsSM must exist before fillMainPanel wires the filters and setters to it.
			inputsSM = new SimpleModel(this.getInputs(eqCondOrNull));
			
			var p = FrameworkCreator.createPanel(
				new UniLayout(2, 0, 5, 0));
			
			this.content = new DialogContent(
				this.getHeader(eqCondOrNull), p.getHandle());
			
			this.fillMainPanel(p, fromFilter, toFilter, fromName, toName);
			
			content.setInitialFocusTransfer(initialFocusTransfer);
		}
		
		private Model getHeader(EqCond eqCondOrNull)
		{
			return eqCondOrNull == null ?
				this.dictionary.get(HeaderDictLabelKeys.getUserDefRelAddCond()) :
				this.dictionary.get(HeaderDictLabelKeys.getUserDefRelEditCond());
		}
		
		private void fillMainPanel(Panel panel,
			ListFilter fromFilter, ListFilter toFilter,
			String fromName, String toName)
		{
			// Both drop-downs read through this one wrapped model, which compares successive pairs
			// with EqCondInputs.eq via InputsComparator.
			Model inputs = new CachedModelBeta(
				this.inputsSM.getModel(),
				new InputsComparator(this));
			
			var cb = new ConstModel(java.lang.Boolean.TRUE);
			
			var cleft = new FilterModel(inputs, new LeftFilter(this));
			
			var pleft = new LeftSetter(this);
			
			// With fromName "A" this text is "A.", and with toName "B" the right text below is "=
			// B.".
			var leftPostText = new ConstModel(new java.lang.StringBuffer()
				.append(fromName).append(".").ToString());
			var leftDropDown = InputField.createDropDown(
				cleft, pleft, leftPostText, CharGraphicUnit.create(0),
				cb, fromFilter, this.getNames(fromAttrs));
			
			var cright = new FilterModel(inputs, new RightFilter(this));
			
			var pright = new RightSetter(this);
			
			var rightPreText = new ConstModel(new java.lang.StringBuffer()
				.append("= ").append(toName).append(".")
				.ToString());
			var rightDropDown = InputField.createDropDown(
				cright, pright, rightPreText, CharGraphicUnit.create(0),
				cb, toFilter, this.getNames(toAttrs));
			
			var leftComp = EditBox.create(cf, leftDropDown);
			
			// Kept so the constructor can pass it to content, which gives the left box the initial
			// focus.
			this.initialFocusTransfer = leftComp.getFocusTransfer();

			CompsHelper.addToPanel(panel, leftComp);
			CompsHelper.addToPanel(panel,
				EditBox.create(cf, rightDropDown)
			);
		}
		
		private Model getNames(Model fromAttrs)
		{
			return new FilterModel(fromAttrs, new NamesFilter(this));
		}
		
		/// <summary>
		/// Editing preselects the existing condition's column keys; adding preselects the first
		/// attribute of each list, so adding needs both lists to be non-empty.
		/// </summary>
		private EqCondInputs getInputs(EqCond eqCondOrNull)
		{
			if (eqCondOrNull != null) {
				return EqCondInputs.create(
					eqCondOrNull.getCol1().getKey(),
					eqCondOrNull.getCol2().getKey());
			}
			return EqCondInputs.create(
				this.getFirst(fromAttrs),
				this.getFirst(toAttrs));
		}
		
		/// <summary>
		/// Throws through Err.err when the list is empty, rather than returning null.
		/// </summary>
		private String getFirst(Model model)
		{
			var arr = (AttrWithType[]) model.get();
			if (arr.Length > 0) {
				var a = arr[0];
				Err.errN(a);
				return a.getAttrName();
			}
			else {
				throw Err.err();
			}
		}
		
		/// <summary>
		/// Any dialog result other than OK or CANCEL is unexpected and raises an error carrying
		/// that result.
		/// </summary>
		private EqCond tryShow(ParentComp pc, Model title)
		{
			var dr = OkCancelDialog.show(pc, cf, title, content, dictionary);
			if (dr.isOK()) {
				var inputs = (EqCondInputs) inputsSM.get();
				var left = inputs.getLeft();
				var right = inputs.getRight();
				// If the user answers Yes, the same condition is returned as when the types match;
				// otherwise null is returned and nothing is created.
				if (!this.isTypeCorrect(left, right)) {
					return this.confirmTypesMismatch(left, right) ?
						EqCond.create(AttrRef.create(left),
							AttrRef.create(right)) : null;
				}
				else {
					return EqCond.create(AttrRef.create(left),
						AttrRef.create(right));
				}
			}
			else if (dr.isCANCEL()) {
				return null;
			}
			else {
				throw Err.errM(dr);
			}
		}
		
		/// <summary>
		/// Returns false when either name is missing from its list, so an unknown name also leads
		/// to the mismatch confirmation.
		/// </summary>
		private bool isTypeCorrect(String leftAttr, String rightAttr)
		{
			var result = false;
			var leftType = this.tryFindType(leftAttr, true);
			var rightType = this.tryFindType(rightAttr, false);
			var te = ODLFactory.createTypeEval();
			if (leftType != null && rightType != null) {
				result = te.isMatchingType(leftType, rightType);
			}
			return result;
		}
		
		/// <summary>
		/// Scans the chosen list by exact, case-sensitive name equality; with duplicate names the
		/// first match wins, and null means not found.
		/// </summary>
		private DataType tryFindType(String name, bool from)
		{
			foreach (var a in (AttrWithType[])
				(from ? fromAttrs.get() : toAttrs.get()))
			{
				Err.errN(a);
				if (String.Equals(a.getAttrName(), name)) {
					return a.getType();
				}
			}
			return null;
		}
		
		/// <summary>
		/// No is the default button, and closing the box counts as No; OK, CANCEL and APPLY cannot
		/// come from a Yes/No box and are treated as internal errors.
		/// </summary>
		private bool confirmTypesMismatch(String leftArg, String rightArg)
		{
			var mbr = MsgBox.show(this.pc, this.cf,
				MsgBoxIcon.createWARNING(),
				this.dictionary.get(
					OtherlabelDictLabelKeys.getMessageWarning()),
				this.dictionary.get(
					ErrorDictLabelKeys.
						getUserDefRelEqCondTypesMismatch(),
					new Model[] {
						new ConstModel(leftArg), new ConstModel(rightArg) }),
				ButtonsConsts.YES_NO, MsgBoxButton.createNO(),
				this.dictionary);
			if (mbr.isNO() || mbr.isDialogCancel()) {
				return false;
			}
			else if (mbr.isYES()) {
				return true;
			}
			else if (mbr.isOK() || mbr.isCANCEL() || mbr.isAPPLY()) {
				throw Err.err("internal error");
			}
			else {
				throw Err.errM(mbr);
			}
		}
		
		public class InputsComparator : EqualsComparator
		{
			private readonly EqCondsDialog dialog;
			
			public InputsComparator(EqCondsDialog dialog)
			{
				this.dialog = dialog;
			}
			
			/// <summary>
			/// Both arguments must be EqCondInputs, or the casts throw.
			/// </summary>
			public virtual bool compare(Object o1, Object o2)
			{
				return ((EqCondInputs) o1).eq((EqCondInputs) o2);
			}
		}
		
		public class LeftFilter : Filter
		{
			private readonly EqCondsDialog dialog;
			
			public LeftFilter(EqCondsDialog dialog)
			{
				this.dialog = dialog;
			}
			
			/// <summary>
			/// Always yields a value option holding the left name, never a none option.
			/// </summary>
			public virtual Object filter(Object o)
			{
				return ObjectOption.createValue(
					((EqCondInputs) o).getLeft());
			}
		}
		
		public class LeftSetter : ArgProc
		{
			private readonly EqCondsDialog dialog;
			
			public LeftSetter(EqCondsDialog dialog)
			{
				this.dialog = dialog;
			}
			
			/// <summary>
			/// setLeft returns a new pair, which is written back so the right name is kept and
			/// listeners of inputsSM see the change; a none option throws because a condition needs
			/// both sides.
			/// </summary>
			public virtual void run(Object o)
			{
				var option = (ObjectOption) o;
				if (option.isValue()) {
					var inputs = (EqCondInputs) dialog.inputsSM.get();
					inputs = inputs.setLeft((String) option.asValue());
					dialog.inputsSM.set(inputs);
				}
				else if (option.isNone()) {
					throw Err.err();
				}
				else {
					throw Err.errM(option);
				}
			}
		}
		
		public class RightFilter : Filter
		{
			private readonly EqCondsDialog dialog;
			
			public RightFilter(EqCondsDialog dialog)
			{
				this.dialog = dialog;
			}
			
			/// <summary>
			/// Mirrors LeftFilter for the right-hand name.
			/// </summary>
			public virtual Object filter(Object o)
			{
				return ObjectOption.createValue(
					((EqCondInputs) o).getRight());
			}
		}
		
		public class RightSetter : ArgProc
		{
			private readonly EqCondsDialog dialog;
			
			public RightSetter(EqCondsDialog dialog)
			{
				this.dialog = dialog;
			}
			
			/// <summary>
			/// Mirrors LeftSetter, replacing only the right name and keeping the left one.
			/// </summary>
			public virtual void run(Object o)
			{
				var option = (ObjectOption) o;
				if (option.isValue()) {
					var inputs = (EqCondInputs) dialog.inputsSM.get();
					inputs = inputs.setRight((String) option.asValue());
					dialog.inputsSM.set(inputs);
				}
				else if (option.isNone()) {
					throw Err.err();
				}
				else {
					throw Err.errM(option);
				}
			}
		}
		
		public class NamesFilter : Filter
		{
			private readonly EqCondsDialog dialog;
			
			public NamesFilter(EqCondsDialog dialog)
			{
				this.dialog = dialog;
			}
			
			/// <summary>
			/// Maps attributes to their names in order, so names[i] belongs to attrs[i], matching
			/// the order getFirst and tryFindType rely on.
			/// </summary>
			public virtual Object filter(Object o)
			{
				var attrs = (AttrWithType[]) o;
				var result = new String[attrs.Length];
				for (int i = 0; i < result.Length; i++) {
					var a = attrs[i];
					Err.errN(a);
					result[i] = a.getAttrName();
				}
				return result;
			}
		}
	}
}
