/*
 * Shows a modal OK/Cancel dialog with two checkbox groups, one for grid headers and one for grid
 * footers, and turns the user's choices into a HeaderFooterOption. The static show seeds a
 * HeaderFooterModify from six flags in the current Enabled actions. It then builds an instance
 * whose headerFooterSM holds the working value. Each checkbox reads its flag through a FilterModel
 * over the cached headerFooterM and writes back through a setter class that replaces the whole
 * value in headerFooterSM. On OK the edited flags are compared with the starting flags so the
 * returned value records differences; Cancel yields an empty option.
 */
using java.lang;
using ocean.models;
using ocean.common;
using genrap.lang.helpers;
using genrap.logic.intf.types;
using genrap.ui.lang;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.comps.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;

namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// One instance serves one dialog; it is created only by the static show and lives as long as
	/// that call.
	/// </summary>
	public class GridHeaderFooterDialog
	{
		/// <summary>
		/// Working copy of the six flags: every setter class reads it, replaces one flag and stores
		/// the new value back, and show reads the final value from here after OK.
		/// </summary>
		private readonly SimpleModel/*<HeaderFooterModify>*/ headerFooterSM;
		/// <summary>
		/// Read side used by all checkbox filters; CachedModelBeta wraps headerFooterSM's model and
		/// compares values through HeaderFooterComparator, that is HeaderFooterModify.eq.
		/// </summary>
		private readonly Model/*<HeaderFooterModify>*/ headerFooterM;
		private readonly CompsFactory cf;
		private readonly Dictionary dict;
		/// <summary>
		/// Starts as CompsHelper.EMPTY_PROC and is replaced by the header group's focus transfer
		/// inside createMainPanel, so it only holds a real target after that method has run.
		/// </summary>
		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

		private GridHeaderFooterDialog(CompsFactory cf, HeaderFooterModify hf, Dictionary dict)
		{{
			headerFooterSM = new SimpleModel/*<HeaderFooterModify>*/(hf);
			this.headerFooterM = new CachedModelBeta/*<HeaderFooterModify>*/(headerFooterSM.getModel(), 
				new HeaderFooterComparator());
			this.dict = dict;
			this.cf = cf;
		}}
		
		private DialogResult show(ParentComp pc)
		{{
			DialogContent content = new DialogContent(
					dict.get(HeaderDictLabelKeys.getGridHeaderFooter()), 
					createMainPanel());
			
			// createMainPanel already ran while the DialogContent arguments were evaluated, so
			// initialFocusTransfer is set by now; moving this call before the panel is built would
			// pass the empty proc.
			content.setInitialFocusTransfer(initialFocusTransfer);
			
			// The header label key goes into the content and the title label key into the dialog
			// frame; the result is returned unchanged for the static show to interpret.
			DialogResult result = OkCancelDialog.show(
					pc, 
					cf, 
					dict.get(TitleDictLabelKeys.getGridHeaderFooter()), 
					content, 
					dict);

			return result;
		}}
		
		/// <summary>
		/// Builds the one-checkbox group nested under the page header checkbox, bound to the
		/// first-page-header flag.
		/// </summary>
		private SubComponent/*<CheckBoxGroup, Boolean>*/ getFirstPageSub()
		{{
			Model/*<Boolean>*/ firstPageM = new FilterModel/*<Boolean, HeaderFooterModify>*/(headerFooterM, 
				new FirstPageHeaderFilter());

			ArgProc/*<Boolean>*/ firstPageSetter = new FirstPageHeaderSetter(this);

			// Starts FALSE; its model fills the fourth action argument, where top-level boxes pass
			// a constant TRUE, and its setter goes to the SubComponent, so the nested box follows
			// whatever the SubComponent pushes through that setter.
			SimpleModel/*<Boolean>*/ dummyMod = new SimpleModel/*<Boolean>*/(Boolean.FALSE);
	
			CheckBoxGroup.CheckBox firstPageSubShowCb = new CheckBoxGroup.CheckBox(
				CheckBoxHelper.getCheckBoxAction(
					firstPageM, 
					firstPageSetter,
					dict.get(OtherlabelDictLabelKeys.getGridFirstPageHeader()),
					dummyMod.getModel()),
				null);
			
			// Passes null as the group label, unlike the two labelled top-level groups.
			CompHandle firstPageCB = CheckBoxGroup.create(cf, null, new CheckBoxGroup.CheckBox[]{firstPageSubShowCb});

			SubComponent/*<CheckBoxGroup, Boolean>*/ firstPageSub = 
				new SubComponent/*<CheckBoxGroup, Boolean>*/(firstPageCB, dummyMod.getSetter(), Align.createBOTTOM());
		
			return firstPageSub;
		}}
	
		/// <summary>
		/// Same construction as getFirstPageSub, but bound to the last-page-footer flag and placed
		/// under the page footer checkbox.
		/// </summary>
		private SubComponent/*<CheckBoxGroup, Boolean>*/ getLastPageSub()
		{{
			Model/*<Boolean>*/ lastPageFooterM = new FilterModel/*<Boolean, HeaderFooterModify>*/(headerFooterM, 
					new LastPageFooterFilter());

			ArgProc/*<Boolean>*/ lastPageFooterSetter = new LastPageFooterSetter(this);

			SimpleModel/*<Boolean>*/ dummyMod = new SimpleModel/*<Boolean>*/(Boolean.FALSE);

			CheckBoxGroup.CheckBox lastPageSubShowCb = new CheckBoxGroup.CheckBox(
					CheckBoxHelper.getCheckBoxAction(
							lastPageFooterM, 
							lastPageFooterSetter,
							dict.get(OtherlabelDictLabelKeys.getGridLastPageFooter()),
							dummyMod.getModel()),
					null);
	
			CompHandle lastPageCB = CheckBoxGroup.create(cf, null, new CheckBoxGroup.CheckBox[]{lastPageSubShowCb});

			SubComponent/*<CheckBoxGroup, Boolean>*/ lastPagefooterSub = 
				new SubComponent/*<CheckBoxGroup, Boolean>*/(lastPageCB, dummyMod.getSetter(), Align.createBOTTOM());

			return lastPagefooterSub;
		}}
	
		private CompHandle/*<Panel>*/ createMainPanel()
		{{
			// Constant TRUE passed as the fourth action argument to all four top-level checkboxes,
			// in the slot where nested boxes use their dummyMod model.
			Model/*<Boolean>*/ tModel = new ConstModel/*<Boolean>*/(Boolean.TRUE);

			Panel mainPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 0, 30),
				new UniLayout(1, 0, 0, 10));
			
			/*--- Grid Header -------------------------*/
			Model/*<Boolean>*/ headerM = new FilterModel/*<Boolean, HeaderFooterModify>*/(this.headerFooterM, 
				new GeneralHeaderFilter());

			ArgProc/*<Boolean>*/ headerSetter = new GeneralHeaderSetter(this);

			/*--- Main Header ---------------------------*/
			Model/*<Boolean>*/ mainHeaderM = new FilterModel/*<Boolean, HeaderFooterModify>*/(this.headerFooterM, 
				new PageHeaderFilter());

			ArgProc/*<Boolean>*/ mainHeaderSetter = new PageHeaderSetter(this);

			/*--- Grid Footer -------------------------*/
			Model/*<Boolean>*/ footerM = new FilterModel/*<Boolean, HeaderFooterModify>*/(this.headerFooterM, 
				new GeneralFooterFilter());

			ArgProc/*<Boolean>*/ footerSetter = new GeneralFooterSetter(this);

			/*--- Main Footer ---------------------------*/
			Model/*<Boolean>*/ mainFooterM = new FilterModel/*<Boolean, HeaderFooterModify>*/(this.headerFooterM, 
				new PageFooterFilter());

			ArgProc/*<Boolean>*/ mainFooterSetter = new PageFooterSetter(this);

			/*--- First Page Header ---------------------------*/
			CheckBoxGroup.CheckBox[] headerCbs = new CheckBoxGroup.CheckBox[2];

			// In each group, index 0 is the general flag with no nested part and index 1 is the
			// page flag carrying the nested first-page or last-page checkbox.
			headerCbs[0] = new CheckBoxGroup.CheckBox(
					CheckBoxHelper.getCheckBoxAction(
							headerM, 
							headerSetter,
							dict.get(OtherlabelDictLabelKeys.getGridMainHeader()),
							tModel),
					null);

			headerCbs[1] = new CheckBoxGroup.CheckBox(
					CheckBoxHelper.getCheckBoxAction(
							mainHeaderM, 
							mainHeaderSetter,
							dict.get(OtherlabelDictLabelKeys.getGridPageHeader()),
							tModel),
					getFirstPageSub());
			
			CompHandle headerCB = CheckBoxGroup.create(cf, 
					dict.get(LabelDictLabelKeys.getGridHeader()),
					headerCbs);

			// Focus starts on the header group, which is added to the panel first.
			initialFocusTransfer = headerCB.getFocusTransfer();
			CompsHelper.addToPanel(mainPanel, headerCB);

			/*--- Last Page Footer ---------------------------*/
			CheckBoxGroup.CheckBox[] footerCbs = new CheckBoxGroup.CheckBox[2];

			footerCbs[0] = new CheckBoxGroup.CheckBox(
					CheckBoxHelper.getCheckBoxAction(
							footerM, 
							footerSetter,
							dict.get(OtherlabelDictLabelKeys.getGridMainFooter()),
							tModel),
					null);
	
			footerCbs[1] = new CheckBoxGroup.CheckBox(
					CheckBoxHelper.getCheckBoxAction(
							mainFooterM, 
							mainFooterSetter,
							dict.get(OtherlabelDictLabelKeys.getGridPageFooter()),
							tModel),
					getLastPageSub());
			
			CompHandle footerCB = CheckBoxGroup.create(cf, 
					dict.get(LabelDictLabelKeys.getGridFooter()),
					footerCbs);

			// The footer group is added second, after the header group.
			CompsHelper.addToPanel(mainPanel, footerCB);

			return mainPanel.getHandle();
		}}

		public static HeaderFooterOption show(ParentComp pc, CompsFactory cf, Model/*<Enabled>*/ eaM, Dictionary dict)
		{{
			// eaM must hold an Enabled; the six flags read here are both the dialog's starting
			// state and the baseline for comparing edits on OK.
			ActionsEnabled actions = ((Enabled)eaM.get()).getActions();
			bool gridHeaderEnabled = actions.getIsGridHeader();
			bool gridFooterEnabled = actions.getIsGridFooter();
			bool pageHeaderEnabled = actions.getIsGridPageHeader();
			bool pageFooterEnabled = actions.getIsGridPageFooter();
			bool firstPageHeaderEnabled = actions.getIsShowPageHeader();
			bool lastPageFooterEnabled = actions.getIsShowPageFooter();
			
			// Argument order fixes the mapping: grid header and footer seed the general header and
			// footer, grid page header and footer seed the page header and footer, and show page
			// header and footer seed the first-page header and last-page footer.
			HeaderFooterModify hf = HeaderFooterModify.create(
				new Boolean(gridHeaderEnabled), 
				new Boolean(gridFooterEnabled), 
				new Boolean(pageHeaderEnabled), 
				new Boolean(pageFooterEnabled), 
				new Boolean(firstPageHeaderEnabled), 
				new Boolean(lastPageFooterEnabled));
			
			GridHeaderFooterDialog c = new GridHeaderFooterDialog(cf, hf, dict);
			DialogResult result = c.show(pc);
			HeaderFooterOption ret;

			if(result.isOK())
			{
				// The final state is read from headerFooterSM itself, not the cached model.
				hf = (HeaderFooterModify) c.headerFooterSM.get();
				// The four general and page flags become null when unchanged and the starting
				// value when toggled; see tryGetIfRemove.
				hf = hf.setGeneralHeader(GridHeaderFooterDialog.tryGetIfRemove(gridHeaderEnabled, hf.tryGetGeneralHeader()));
				hf = hf.setGeneralFooter(GridHeaderFooterDialog.tryGetIfRemove(gridFooterEnabled, hf.tryGetGeneralFooter()));
				hf = hf.setPageHeader(GridHeaderFooterDialog.tryGetIfRemove(pageHeaderEnabled, hf.tryGetPageHeader()));
				hf = hf.setPageFooter(GridHeaderFooterDialog.tryGetIfRemove(pageFooterEnabled, hf.tryGetPageFooter()));
				
				// The first-page and last-page flags become TRUE when toggled and FALSE otherwise,
				// never null; see getIfChange.
				hf = hf.setFirstPageHeader(GridHeaderFooterDialog.getIfChange(firstPageHeaderEnabled, hf.tryGetFirstPageHeader()));
				hf = hf.setLastPageFooter(GridHeaderFooterDialog.getIfChange(lastPageFooterEnabled, hf.tryGetLastPageFooter()));

				ret = genrap.ui.appLogic.mgrs.types.HeaderFooterOption.createValue(hf);
			}
			else if(result.isCANCEL())
			{
				ret = genrap.ui.appLogic.mgrs.types.HeaderFooterOption.createNone();
			}
			else
			{
				// Any result other than OK or CANCEL is passed to Err.errM and thrown.
				throw Err.errM(result);
			}

			return ret;
		}}

		/// <summary>
		/// Returns null when the flag is unchanged and prev when it changed. For example, prev true
		/// and now false gives TRUE, prev false and now true gives FALSE, and true/true or
		/// false/false give null. nowOrNull goes to Err.errN before booleanValue is read.
		/// </summary>
		private static Boolean tryGetIfRemove(bool prev, Boolean nowOrNull)
		{{
			Err.errN(nowOrNull);

			Boolean ret;
		
			if(prev)
			{
				if(nowOrNull.booleanValue())
				{
					ret = null;
				}
				else
				{
					ret = Boolean.TRUE;
				}
			}
			else
			{
				if(nowOrNull.booleanValue())
				{
					ret = Boolean.FALSE;
				}
				else
				{
					ret = null;
				}
			}
			
			return ret;
		}}

		/// <summary>
		/// Reduces a flag to whether it changed. For example, prev true and now false gives TRUE,
		/// while prev true and now true gives FALSE.
		/// </summary>
		private static Boolean getIfChange(bool prev, Boolean nowOrNull)
		{{
			Err.errN(nowOrNull);
		
			return new Boolean((prev!=nowOrNull.booleanValue()));
		}}

		/// <summary>
		/// Lets CachedModelBeta decide equality by HeaderFooterModify.eq; both arguments are cast,
		/// so both must be HeaderFooterModify values.
		/// </summary>
		private class HeaderFooterComparator : EqualsComparator
		{
			public virtual bool compare(object o1, object o2)
			{
				return ((HeaderFooterModify) o1).eq((HeaderFooterModify) o2);
			}
		}

		/// <summary>
		/// Projects one flag out of the cached value for the first-page checkbox; Err.ensure
		/// rejects a null flag, so headerFooterSM must hold a non-null flag here, as the values
		/// created in show do.
		/// </summary>
		private class FirstPageHeaderFilter : Filter
		{
			public virtual object filter(object o)
			{
				Boolean ret = ((HeaderFooterModify) o).tryGetFirstPageHeader();
				Err.ensure(ret != null);
				return ret;
			}
		}

		/// <summary>
		/// Writes a checkbox change back by replacing the whole value in headerFooterSM, with o
		/// cast to Boolean; the other setter classes below follow the same read, modify and store
		/// steps for their own flag.
		/// </summary>
		private class FirstPageHeaderSetter : ArgProc
		{
			private readonly GridHeaderFooterDialog owner;

			public FirstPageHeaderSetter(GridHeaderFooterDialog owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
				HeaderFooterModify hf = (HeaderFooterModify)owner.headerFooterSM.get();
				hf = hf.setFirstPageHeader((Boolean)o);
				owner.headerFooterSM.set(hf);
			}
		}

		/// <summary>
		/// Same projection as FirstPageHeaderFilter, for the last-page-footer flag.
		/// </summary>
		private class LastPageFooterFilter : Filter
		{
			public virtual object filter(object o)
			{
				Boolean ret = ((HeaderFooterModify) o).tryGetLastPageFooter();
				Err.ensure(ret != null);
				return ret;
			}
		}

		private class LastPageFooterSetter : ArgProc
		{
			private readonly GridHeaderFooterDialog owner;

			public LastPageFooterSetter(GridHeaderFooterDialog owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
				HeaderFooterModify hf = (HeaderFooterModify)owner.headerFooterSM.get();
				hf = hf.setLastPageFooter((Boolean)o);
				owner.headerFooterSM.set(hf);
			}
		}

		/// <summary>
		/// Projection for the general header flag, used by the first checkbox in the header group.
		/// </summary>
		private class GeneralHeaderFilter : Filter
		{
			public virtual object filter(object o)
			{
				Boolean ret = ((HeaderFooterModify) o).tryGetGeneralHeader();
				Err.ensure(ret != null);
				return ret;
			}
		}

		private class GeneralHeaderSetter : ArgProc
		{
			private readonly GridHeaderFooterDialog owner;

			public GeneralHeaderSetter(GridHeaderFooterDialog owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
				HeaderFooterModify hf = (HeaderFooterModify)owner.headerFooterSM.get();
				hf = hf.setGeneralHeader((Boolean)o);
				owner.headerFooterSM.set(hf);
			}
		}

		/// <summary>
		/// Projection for the page header flag, whose checkbox carries the nested first-page box.
		/// </summary>
		private class PageHeaderFilter : Filter
		{
			public virtual object filter(object o)
			{
				Boolean ret = ((HeaderFooterModify) o).tryGetPageHeader();
				Err.ensure(ret != null);
				return ret;
			}
		}

		private class PageHeaderSetter : ArgProc
		{
			private readonly GridHeaderFooterDialog owner;

			public PageHeaderSetter(GridHeaderFooterDialog owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
				HeaderFooterModify hf = (HeaderFooterModify)owner.headerFooterSM.get();
				hf = hf.setPageHeader((Boolean)o);
				owner.headerFooterSM.set(hf);
			}
		}

		private class GeneralFooterFilter : Filter
		{
			public virtual object filter(object o)
			{
				Boolean ret = ((HeaderFooterModify) o).tryGetGeneralFooter();
				Err.ensure(ret != null);
				return ret;
			}
		}

		private class GeneralFooterSetter : ArgProc
		{
			private readonly GridHeaderFooterDialog owner;

			public GeneralFooterSetter(GridHeaderFooterDialog owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
				HeaderFooterModify hf = (HeaderFooterModify)owner.headerFooterSM.get();
				hf = hf.setGeneralFooter((Boolean)o);
				owner.headerFooterSM.set(hf);
			}
		}

		/// <summary>
		/// Projection for the page footer flag, whose checkbox carries the nested last-page box.
		/// </summary>
		private class PageFooterFilter : Filter
		{
			public virtual object filter(object o)
			{
				Boolean ret = ((HeaderFooterModify) o).tryGetPageFooter();
				Err.ensure(ret != null);
				return ret;
			}
		}

		/// <summary>
		/// Stores the page footer flag through headerFooterSM, which the cached model then exposes
		/// to the filters.
		/// </summary>
		private class PageFooterSetter : ArgProc
		{
			private readonly GridHeaderFooterDialog owner;

			public PageFooterSetter(GridHeaderFooterDialog owner)
			{
				this.owner = owner;
			}

			public virtual void run(object o)
			{
				HeaderFooterModify hf = (HeaderFooterModify)owner.headerFooterSM.get();
				hf = hf.setPageFooter((Boolean)o);
				owner.headerFooterSM.set(hf);
			}
		}
	}
}
