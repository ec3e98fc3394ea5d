/*
 * Shows a modal OK/Cancel dialog with two integer fields, columns and rows, seeded from a
 * SplitInfo, and turns the outcome into a CanSplit. Both fields share one SimpleModel holding a
 * TableInputs pair. Each field reads its half through a FilterModel over a cached view of that
 * model. It writes back through an ArgProc that replaces its half and stores the new pair. On OK
 * the current row and column values are read back from those filter models, Cancel yields No, and
 * any other result throws.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.logic.intf.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs{
	public class SplitCellSetupDialog{
		private readonly CompsFactory cFactory;
		private readonly genrap.ui.lang.Dictionary dictionary;

		private readonly SplitInfo splitInfo;

		public SplitCellSetupDialog(CompsFactory cFactory,SplitInfo splitInfo,genrap.ui.lang.Dictionary dictionary){
			this.cFactory=cFactory;
			this.dictionary=dictionary;
			this.splitInfo=splitInfo;
		}

		public static CanSplit show(ParentComp parentComp,CompsFactory cFactory,SplitInfo splitInfo,genrap.ui.lang.Dictionary dictionary){
			SplitCellSetupDialog instance=new SplitCellSetupDialog(cFactory,splitInfo,dictionary);
			return instance.doShow(parentComp);
		}

		private CanSplit doShow(ParentComp parentComp){
			// Width starts at the selection's colspan and height at its rowspan, both wrapped as
			// valid IntInputs.
			TableInputs valueTi=TableInputs.create(InputHelper.createValid(splitInfo.getColspan()),InputHelper.createValid(splitInfo.getRowspan()));
			SimpleModel modelTi=new SimpleModel(valueTi);
			// The cached view compares successive TableInputs with CmpProc, so pairs for which eq
			// holds count as the same value.
			Model modelTi2=new CachedModelBeta(modelTi.getModel(),new CmpProc(this));

			// Edits flow into modelTi through these procs, while reads go through modelTi2 wrapped
			// around the same underlying model, so both fields see each update to the shared pair.
			ArgProc tmpWidthAp=new WidthProc(this,modelTi);
			Model widthModel1=new FilterModel(modelTi2,new WidthModelFilter(this));
			ArgProc tmpHeightAp=new HeightProc(this,modelTi);
			Model heightModel1=new FilterModel(modelTi2,new HeightModelFilter(this));
			Model enabledModel=new ConstModel(java.lang.Boolean.TRUE);

			Panel panel=FrameworkCreator.createPanel(new NewGridLayout());
			DialogContent dc=new DialogContent(dictionary.get(TitleDictLabelKeys.getTableSplitCell()),panel.getHandle(),CharGraphicUnit.create(30),false);

			InputField.Array iTab=InputField.Array.EMPTY;

			// Each field's validator is built from the matching span of the selection and the
			// dictionary's subject and object wording for columns or rows.
			StringValidator tmpVal=ValidatorHelper.getDivisorOrMultiplicityValidator(splitInfo.getColspan(),dictionary.get(OtherlabelDictLabelKeys.getColCountSubject()),dictionary.get(OtherlabelDictLabelKeys.getColCountObject()),
				Gender.createFemininum(),dictionary);
			InputField tmpInt=InputField.createInt(widthModel1,tmpWidthAp,dictionary.get(LabelDictLabelKeys.getColumnsField()),tmpVal,
				CharGraphicUnit.create(7),enabledModel,ToStringFilterHelper.getFromAny(),dc);
			iTab=iTab.add(tmpInt);

			StringValidator tmpVal2=ValidatorHelper.getDivisorOrMultiplicityValidator(splitInfo.getRowspan(),dictionary.get(OtherlabelDictLabelKeys.getRowCountSubject()),dictionary.get(OtherlabelDictLabelKeys.getRowCountObject()),
				Gender.createFemininum(),dictionary);
			InputField tmpInt2=InputField.createInt(heightModel1,tmpHeightAp,dictionary.get(LabelDictLabelKeys.getRowsField()),tmpVal2,
				CharGraphicUnit.create(7),enabledModel,ToStringFilterHelper.getFromAny(),dc);
			iTab=iTab.add(tmpInt2);

			CompHandle[] tmpArr=EditBox.createGroupWithCompHandlesArray(cFactory,iTab);
			CompHandle tmpC1=tmpArr[0];
			Err.errN(tmpC1);
			CompHandle tmpC2=tmpArr[1];
			Err.errN(tmpC2);
			panel.add(tmpC1,NewGridLayout.createConstrain(0,0+1,0,0+1));

			// Focus starts on the component of the second returned handle.
			Proc initialFocusTransfer=tmpC2.getFocusTransfer();
			dc.setInitialFocusTransfer(initialFocusTransfer);

			DialogResult rez=OkCancelDialog.show(parentComp,cFactory,dictionary.get(TitleDictLabelKeys.getTableSplitCell()),dc,dictionary);
			if(rez.isOK()) {
				// Arguments are the row value, then the column value, both read as ints from the
				// current contents of the filter models.
				return CanSplit.mkYes(InputHelper.getInt((IntInput)heightModel1.get()),InputHelper.getInt((IntInput)widthModel1.get()));
			}
			if(rez.isCANCEL()) {
				return CanSplit.createNo();
			}
			// Any result other than OK or Cancel is treated as an error.
			throw Err.errM(rez);
		}

		private class CmpProc : EqualsComparator{
			private readonly SplitCellSetupDialog owner;

			public CmpProc(SplitCellSetupDialog owner){
				this.owner=owner;
			}

			public virtual bool compare(object o1,object o2){
				return ((TableInputs)o1).eq((TableInputs)o2);
			}
		}

		private class WidthProc : ArgProc{
			private readonly SplitCellSetupDialog owner;
			private readonly SimpleModel model;

			public WidthProc(SplitCellSetupDialog owner,SimpleModel model){
				this.owner=owner;
				this.model=model;
			}

			/// <summary>
			/// Reads the current pair, replaces its width with the edited IntInput and stores the
			/// returned pair back in the shared model.
			/// </summary>
			public virtual void run(object o){
				TableInputs ti=(TableInputs)model.get();
				ti=ti.setWidth((IntInput)o);
				model.set(ti);
			}
		}

		private class WidthModelFilter : Filter{
			private readonly SplitCellSetupDialog owner;

			public WidthModelFilter(SplitCellSetupDialog owner){
				this.owner=owner;
			}

			/// <summary>
			/// Projects the shared pair onto its width, the value shown in the columns field.
			/// </summary>
			public virtual object filter(object o){
				return ((TableInputs)o).getWidth();
			}
		}

		private class HeightProc : ArgProc{
			private readonly SplitCellSetupDialog owner;
			private readonly SimpleModel model;

			public HeightProc(SplitCellSetupDialog owner,SimpleModel model){
				this.owner=owner;
				this.model=model;
			}

			/// <summary>
			/// Same as WidthProc, but replaces the height half of the pair.
			/// </summary>
			public virtual void run(object o){
				TableInputs ti=(TableInputs)model.get();
				ti=ti.setHeight((IntInput)o);
				model.set(ti);
			}
		}

		private class HeightModelFilter : Filter{
			private readonly SplitCellSetupDialog owner;

			public HeightModelFilter(SplitCellSetupDialog owner){
				this.owner=owner;
			}

			/// <summary>
			/// Projects the shared pair onto its height, the value shown in the rows field.
			/// </summary>
			public virtual object filter(object o){
				return ((TableInputs)o).getHeight();
			}
		}
	}
}
