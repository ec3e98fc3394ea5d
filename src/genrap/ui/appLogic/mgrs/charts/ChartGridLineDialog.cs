/*
 * Builds and runs a modal OK/Cancel dialog for a chart grid line: a visibility check box above a
 * line-style panel assembled from the caller's thickness, color and style panels. The static
 * tryShow creates the instance, builds the content, then shows it. On OK it combines the flag in
 * visibleSM with the RSBorderLine in the caller's lineSM into a ChartStyleModify; on Cancel it
 * returns null. The check box reads visibleSM through visibleM and a Boolean-to-option filter, and
 * clicking it runs ToggleVisibleProc, which flips visibleSM.
 */
using genrap.ui.framework;using genrap.ui.compLib.@base;using genrap.ui.appLogic.helpers;using genrap.reportschema.@base;using genrap.ui.appLogic.layouts;using genrap.ui.appLogic.dialog.types;using genrap.ui.framework.types;using genrap.ui.compLib.types;using genrap.ui.appLogic.dialog;using genrap.reportschema.document;using ocean.common;using ocean.models;using genrap.ui.lang;
using java.lang;
namespace genrap.ui.appLogic.mgrs.charts
{
	
	public class ChartGridLineDialog
	{
		readonly private ParentComp pc;
		readonly private CompsFactory cFactory;
		readonly private Dictionary dictionary;
		readonly private Model visibleM;
		readonly private SimpleModel visibleSM;
		readonly private Model enabled;
		/// <summary>
		/// Holds the empty proc until getVisiblePanel swaps in the check box's focus transfer, so
		/// it is only meaningful after that panel is built.
		/// </summary>
		private Proc initialFocusTransfer;
		
		private ChartGridLineDialog(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, bool visible)
		{
			this.initialFocusTransfer = CompsHelper.EMPTY_PROC;
			this.pc = pc;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			Boolean vb = new Boolean(visible);
			visibleSM = new SimpleModel(vb);
			// visibleM wraps visibleSM's model, with VisibleComparator judging two values equal
			// when the Booleans are equal.
			visibleM = new CachedModelBeta(visibleSM.getModel(), new VisibleComparator(this));
			// Constant true, so the visibility check box is always enabled.
			enabled = new ConstModel(Boolean.TRUE);
		}
		
		private DialogContent createMainPanel(Model visibleTitleM, Model headerM, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel)
		{
			ChartGridLineDialog thisM = this;
			Panel p = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 5));
			DialogContent content = new DialogContent(headerM, p.getHandle());
			CompsHelper.addToPanel(p, thisM.getVisiblePanel(visibleTitleM).getHandle());
			CompHandle lineStylePnl = LineStyleDialog.createLineStylePanel(cFactory, dictionary, thicknessPanel, colorPanel, lineStylePanel);
			CompsHelper.addToPanel(p, lineStylePnl);
			content.setInitialFocusTransfer(initialFocusTransfer);
			return content;
		}
		
		private Panel getVisiblePanel(Model visibleTitleM)
		{
			ChartGridLineDialog thisM = this;
			Panel p = FrameworkCreator.createPanel(new UniLayout(1, 0));
			CompHandle h = CompsHelper.createCheckBox(cFactory, thisM.getGridLineVisibleAction(visibleTitleM));
			CompsHelper.addToPanel(p, h);
			initialFocusTransfer = h.getFocusTransfer();
			return p;
		}
		
		private Action getGridLineVisibleAction(Model visibleTitleM)
		{
			ChartGridLineDialog thisM = this;
			return new Action(thisM.gridLineVisibleProc(), ImageOption.createNone(), Shortcut.createNone(), visibleTitleM, enabled, thisM.getGridLineVisibleModel());
		}
		
		private Model getGridLineVisibleModel()
		{
			// The check box's selected state: each Boolean from visibleM is mapped to an option by
			// VisibleOptionFilter.
			return new FilterModel(visibleM, new VisibleOptionFilter(this));
		}
		
		private Proc gridLineVisibleProc()
		{
			return new ToggleVisibleProc(this);
		}
		
		public static ChartStyleModify tryShow(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, Model titleM, bool visible, Model visibleTitleM, Model headerM, CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel, SimpleModel lineSM)
		{
			ChartGridLineDialog dialog = new ChartGridLineDialog(pc, cFactory, dictionary, visible);
			DialogContent content = dialog.createMainPanel(visibleTitleM, headerM, thicknessPanel, colorPanel, lineStylePanel);
			return dialog.tryShow(content, lineSM, titleM);
		}
		
		private ChartStyleModify tryShow(DialogContent content, SimpleModel lineSM, Model titleM)
		{
			ChartGridLineDialog thisM = this;
			// Blocks until the user closes the dialog; a result that is neither OK nor CANCEL is
			// turned into an error by Err.errM.
			DialogResult dr = OkCancelDialog.show(pc, cFactory, titleM, content, dictionary);
			ChartStyleModify result;
			if (dr.isOK())
				result = thisM.createDialogResult(lineSM);
			else if (dr.isCANCEL())
				result = null;
			else
				throw Err.errM(dr);
			return result;
		}
		
		private ChartStyleModify createDialogResult(SimpleModel lineSM)
		{
			// lineSM must hold an RSBorderLine here, otherwise the cast throws
			// InvalidCastException.
			RSBorderLine bl = (RSBorderLine) lineSM.get();
			Boolean visibleM = (Boolean) visibleSM.get();
			// Only the visibility flag and the grid-line style are passed; every other argument of
			// ChartStyleModify.create is null.
			return ChartStyleModify.create(null, null, null, visibleM, RSStyleBorderLine.create(bl.getLineStyle(), bl.getThickness(), bl.getColor()), null, null, null, null, null, null);
		}
		public class VisibleComparator : EqualsComparator
		{
			virtual public bool compare(object o1, object o2)
			{
				// Both arguments must be Booleans; values are compared, not references.
				return (((Boolean) o1)).Equals((Boolean) o2);
			}
			public VisibleComparator(ChartGridLineDialog outer)
			{
				this.outer = outer;
				if (outer == null)
					throw new System.NullReferenceException();
			}
			private ChartGridLineDialog outer;
		}
		
		public class VisibleOptionFilter : Filter
		{
			virtual public object filter(object o)
			{
				Boolean b = (Boolean) o;
				// Converts the plain flag into the option value the check box model expects.
				return BoolOptionHelper.getOption(b.booleanValue());
			}
			public VisibleOptionFilter(ChartGridLineDialog outer)
			{
				this.outer = outer;
				if (outer == null)
					throw new System.NullReferenceException();
			}
			private ChartGridLineDialog outer;
		}
		
		public class ToggleVisibleProc : Proc
		{
			virtual public void run()
			{
				// Example: visibleSM holds true, so false is stored; the next run stores true
				// again. createDialogResult reads this value on OK.
				Boolean b = (Boolean) outer.visibleSM.get();
				if (b.booleanValue())
					b = new Boolean(false);
				else
					b = new Boolean(true);
				outer.visibleSM.set(b);
			}
			public ToggleVisibleProc(ChartGridLineDialog outer)
			{
				this.outer = outer;
				if (outer == null)
					throw new System.NullReferenceException();
			}
			private ChartGridLineDialog outer;
		}
	}
}
