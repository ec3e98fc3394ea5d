/*
 * Builds the table editing actions as ready-made Proc objects. They are created once in the
 * constructor and exposed through public readonly fields for callers to run. The create-table
 * action shows a modal OK/Cancel dialog with two positive-integer fields, for column count and row
 * count. Both values live in one TableInputs inside a SimpleModel, and on OK the two integers go
 * to the logic interface's createTable. The nine alignment actions each pair one vertical value
 * (top, middle, bottom) with one horizontal value (left, center, right) and send both to that same
 * logic interface, vertical first.
 */
namespace genrap.ui.appLogic.mgrs
{
	using System;

	using genrap;
	using genrap.reportschema.document;
	using genrap.ui;
	using genrap.ui.appLogic;
	using genrap.ui.appLogic.mgrs;
	using genrap.ui.appLogic.comps;
	using genrap.ui.appLogic.layouts;
	using genrap.ui.appLogic.dialog;
	using genrap.ui.appLogic.dialog.types;
	using genrap.ui.appLogic.mgrs.types;
	using genrap.ui.framework;
	using genrap.ui.framework.types;
	using genrap.ui.compLib.@base;
	using genrap.ui.lang;
	using MMIntf = genrap.logic.intf.appliers.LogicCmd.MMIntf;
	using genrap.lang.helpers;

	using ocean.common;
	using ocean.models;

	using helpers = genrap.lang.helpers;



	/// <summary>
	/// Holds four collaborators and ten action Procs, all in readonly fields. Each run of the
	/// create-table Proc builds fresh models and widgets, so one dialog leaves no state behind for
	/// the next, and the same Proc instances can be run repeatedly.
	/// </summary>
	public class TableMgr
	{
		//--------------------------------------------------------
		public TableMgr( ParentComp pc, CompsFactory cFactory, MMIntf logicMM, Dictionary dictionary)
		{
			// 1. Init fields
			this.logicMM = logicMM;
			this.cFactory = cFactory;
			this.parentComp = pc;

			// The dictionary supplies the dialog title, the header, the field labels and the texts
			// handed to the validators of the create-table dialog.
			this.dictionary = dictionary;

			// 2. Init Proces
			this.createTableActionProc = doCreateTableProc();

			// Each alignment Proc is built once here. The field name gives the vertical part first
			// and the horizontal part second, matching the order in which its run() sends them to
			// logicMM.
			this.topLeftAlignActionProc      = doTopLeftAlignChanged();
			this.topCenterAlignActionProc    = doTopCenterAlignChanged();
			this.topRightAlignActionProc     = doTopRightAlignChanged();
			this.middleLeftAlignActionProc   = doMiddleLeftAlignChanged();
			this.middleCenterAlignActionProc = doMiddleCenterAlignChanged();
			this.middleRightAlignActionProc  = doMiddleRightAlignChanged();
			this.bottomLeftAlignActionProc   = doBottomLeftAlignChanged();
			this.bottomCenterAlignActionProc = doBottomCenterAlignChanged();
			this.bottomRightAlignActionProc  = doBottomRightAlignChanged();
		}

		//--------------------------------------------------------
		//-- TABLE Creation -------------------------------------
		//--------------------------------------------------------
		private Proc doCreateTableProc()
		{
			// The Proc keeps a back-reference to this manager so run() can reach the logic
			// interface, factory, parent component and dictionary when it is invoked later.
			Proc actionProc =
					new CreateTableProc(this);
			return actionProc;
		}

		/// <summary>
		/// Runs the whole insert-table flow in one call: model setup, field creation, modal
		/// display, then dispatch on the dialog result. OkCancelDialog.show returns the result, so
		/// run() continues only after the dialog is closed.
		/// </summary>
		private class CreateTableProc : Proc
		{
			public CreateTableProc(TableMgr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(TableMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TableMgr enclosingInstance;
			public TableMgr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}

			}
			public virtual void  run()
			{
				// 1. Init Model
				TableInputs initInputs = TableInputs.create(InputHelper.createValid(5), InputHelper.createValid(2));
				// Both edits go through this single SimpleModel. It starts from the TableInputs
				// built from the valid inputs 5 and 2 on the line above. Each setter replaces the
				// whole TableInputs value, so a width edit carries the current height along and
				// the reverse.
				SimpleModel inputsModel = new SimpleModel(initInputs);

				// The cached model wraps the inputs model and judges two values equal through
				// TableInputsComparator, that is through TableInputs.eq. Both getter models below
				// read through this one cache.
				Model widthModel  = new CachedModelBeta(inputsModel.getModel(),
				                                        new TableInputsComparator(this));
				ArgProc   widthSetProc = new WidthSetter(this, inputsModel);
				// Projects the cached TableInputs down to its width input, which is what the width
				// field displays and what is read back on OK.
				Model widthGetModel = new FilterModel(widthModel, new WidthGetFilter(this));

				ArgProc   heightSetProc = new HeightSetter(this, inputsModel);
				// The height getter also filters widthModel, the shared cache of the whole
				// TableInputs, not a width-only model. HeightGetFilter picks the height out of it.
				Model heightGetModel = new FilterModel(widthModel, new HeightGetFilter(this));
				
				// A constant TRUE model is given to both fields as their valid model, so that
				// input is fixed for this dialog instead of depending on the other field's state.
				Model  validModel = new ocean.models.ConstModel( java.lang.Boolean.TRUE );

				// 2. Init Gui
				Panel  inputPanel  = FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.NewGridLayout());
				// The dialog content carries the insert-table header text, the grid panel's handle
				// that hosts the fields, and a size of 20 character units.
				DialogContent widthHeightContent = new DialogContent(Enclosing_Instance.dictionary.get(HeaderDictLabelKeys.getInsertTable())
				                                                    ,inputPanel.getHandle()
				                                                    ,CharGraphicUnit.create(20));

				// 2.1 Create Input
				InputField.Array inputsFields = InputField.Array.EMPTY;

				// Positive-integer validator for the column count. The column-count subject and
				// object texts and a feminine gender are handed to the helper together with the
				// dictionary.
				StringValidator widthValidator = ValidatorHelper.getPosIntValidator(Enclosing_Instance.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getColCountSubject())
				                                                                   ,Enclosing_Instance.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getColCountObject())
				                                                                   ,Gender.createFemininum(),
				                                                                    Enclosing_Instance.dictionary );
				// The width field reads through widthGetModel and writes through WidthSetter,
				// carries the columns label and is 7 character units wide. Passing
				// widthHeightContent ties the field to this dialog's content.
				InputField  widthField     = InputField.createInt(widthGetModel,
				                                                    widthSetProc,
				                                                    Enclosing_Instance.dictionary.get(LabelDictLabelKeys.getColumnsField()),
				                                                    widthValidator,
				                                                    CharGraphicUnit.create(7),
				                                                    validModel,
				                                                    ToStringFilterHelper.getFromAny(),
				                                                    widthHeightContent);
				// Array.add returns the grown array, which must be assigned back; after this the
				// width field is element 0 of the group.
				inputsFields = inputsFields.add(widthField);

				StringValidator heightValidator = ValidatorHelper.getPosIntValidator(Enclosing_Instance.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getRowCountSubject())
				                                                                    ,Enclosing_Instance.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getRowCountObject())
				                                                                    ,Gender.createFemininum(),
				                                                                    Enclosing_Instance.dictionary);
				// Mirrors the width field but reads through heightGetModel, writes through
				// HeightSetter, and uses the rows label and the row-count validator.
				InputField  heightField    = InputField.createInt(heightGetModel,
				                                                    heightSetProc,
				                                                    Enclosing_Instance.dictionary.get(LabelDictLabelKeys.getRowsField()),
				                                                    heightValidator,
				                                                    CharGraphicUnit.create(7), 
				                                                    validModel,
				                                                    ToStringFilterHelper.getFromAny(),
				                                                    widthHeightContent);
				// The height field becomes element 1, the index read back from the handles array
				// below.
				inputsFields = inputsFields.add(heightField);

				// 2.2 Create its GUI
				CompHandle[] fieldsHandles = EditBox.createGroupWithCompHandlesArray(Enclosing_Instance.cFactory, inputsFields);
				// Handles are taken by position: index 0 for width and index 1 for height, relying
				// on the group returning them in the order the fields were added above.
				CompHandle    widthHandle  = fieldsHandles[0]; Err.errN(widthHandle);
				CompHandle    heightHandle = fieldsHandles[1]; Err.errN(heightHandle);

				inputPanel.add(widthHandle,  NewGridLayout.createConstrain(0,1,0,1));

				Proc lastFocusTransfer = heightHandle.getFocusTransfer();
				// The dialog's initial focus transfer is the one obtained from the height handle,
				// so reordering the fields would change which handle this refers to.
				widthHeightContent.setInitialFocusTransfer(lastFocusTransfer);

				// 3. Show and process result
				DialogResult result =
						OkCancelDialog.show( Enclosing_Instance.parentComp
						                    ,Enclosing_Instance.cFactory
						                    ,Enclosing_Instance.dictionary.get(TitleDictLabelKeys.getInsertTable())
						                    ,widthHeightContent
						                    ,Enclosing_Instance.dictionary);

				// The values are read back through the getter models, which reflect whatever the
				// setters last stored into inputsModel during the dialog.
				if (result.isOK())
				{
					MMIntf logicMM = Enclosing_Instance.logicMM;
					// Each getter yields an IntInput that InputHelper.getInt turns into an int,
					// passed as columns first and rows second. If neither field was edited, the
					// values are those from the initial TableInputs.
					logicMM.createTable( InputHelper.getInt((IntInput)widthGetModel.get()),
					                     InputHelper.getInt((IntInput)heightGetModel.get()) );
				}
				else if (result.isCANCEL())
				{
					// Cancel makes no call to the logic interface, so the document is left as it
					// was.
					return ;
				}
				else
				{
					// Any result that is neither OK nor CANCEL is turned into an exception by
					// Err.errM and thrown, so an unexpected result never passes silently.
					throw Err.errM(result);
				}

				return ;
			}
			/// <summary>
			/// Equality test for the cache. Both arguments are cast to TableInputs, so any other
			/// type reaching the cached model would raise InvalidCastException here.
			/// </summary>
			private class TableInputsComparator : EqualsComparator
			{
				public TableInputsComparator(CreateTableProc enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(CreateTableProc enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private CreateTableProc enclosingInstance;
				public CreateTableProc Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				public virtual bool compare(System.Object o1, System.Object o2)
				{
					return ((TableInputs) o1).eq((TableInputs) o2);
				}
			}
			/// <summary>
			/// Called by the width field with the new IntInput. It reads the current TableInputs,
			/// calls setWidth and stores the returned value back into inputsModel, keeping the
			/// height already held there.
			/// </summary>
			private class WidthSetter : ArgProc
			{
				public WidthSetter(CreateTableProc enclosingInstance, SimpleModel inputsModel)
				{
					InitBlock(enclosingInstance, inputsModel);
				}
				private void  InitBlock(CreateTableProc enclosingInstance, SimpleModel inputsModel)
				{
					this.enclosingInstance = enclosingInstance;
					this.inputsModel = inputsModel;
				}
				private CreateTableProc enclosingInstance;
				public CreateTableProc Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				/// <summary>
				/// WidthSetter and HeightSetter receive the same SimpleModel instance from run(),
				/// which is how their edits combine into one TableInputs.
				/// </summary>
				internal SimpleModel inputsModel;
				public virtual void  run(System.Object o)
				{
					TableInputs inputs = (TableInputs)inputsModel.get();
					inputs = inputs.setWidth((IntInput) o);
					inputsModel.set(inputs);
				}
			}
			/// <summary>
			/// Converts the cached TableInputs into its width IntInput for the width field. The
			/// cast assumes the cached model only ever holds TableInputs.
			/// </summary>
			private class WidthGetFilter : Filter
			{
				public WidthGetFilter(CreateTableProc enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(CreateTableProc enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private CreateTableProc enclosingInstance;
				public CreateTableProc Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				public virtual System.Object  filter(System.Object o)
				{
					return ((TableInputs) o).getWidth();
				}
			}
			/// <summary>
			/// Same pattern as WidthSetter for the row count: read the current TableInputs, replace
			/// the height through setHeight, and store the result back.
			/// </summary>
			private class HeightSetter : ArgProc
			{
				public HeightSetter(CreateTableProc enclosingInstance, SimpleModel inputsModel)
				{
					InitBlock(enclosingInstance, inputsModel);
				}
				private void  InitBlock(CreateTableProc enclosingInstance, SimpleModel inputsModel)
				{
					this.enclosingInstance = enclosingInstance;
					this.inputsModel = inputsModel;
				}
				private CreateTableProc enclosingInstance;
				public CreateTableProc Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				internal SimpleModel inputsModel;
				public virtual void  run(System.Object o)
				{
					TableInputs inputs = (TableInputs)inputsModel.get();
					inputs = inputs.setHeight((IntInput) o);
					inputsModel.set(inputs);
				}
			}
			/// <summary>
			/// Projects the cached TableInputs onto its height IntInput; it is attached to
			/// widthModel, the same cache the width getter uses.
			/// </summary>
			private class HeightGetFilter : Filter
			{
				public HeightGetFilter(CreateTableProc enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(CreateTableProc enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				private CreateTableProc enclosingInstance;
				public CreateTableProc Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				public virtual System.Object  filter(System.Object o)
				{
					return ((TableInputs) o).getHeight();
				}
			}
		}

		//--------------------------------------------------------

		//--------------------------------------------------------
		//-- TABLE ALIGN ChangeING -------------------------------
		//--------------------------------------------------------
		private Proc doTopLeftAlignChanged()
		{
			// Factory for the top-vertical, left-horizontal alignment action.
			Proc actionProc = new TopLeftAlignProc(this);

			return actionProc;
		}

		/// <summary>
		/// The nine alignment Proc classes share this structure and differ only in the RSVAlign and
		/// RSHAlign factory calls inside run().
		/// </summary>
		private class TopLeftAlignProc : Proc
		{
			public TopLeftAlignProc(TableMgr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(TableMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TableMgr enclosingInstance;
			public TableMgr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Vertical alignment is sent before horizontal, as two separate calls on logicMM
			/// rather than one combined change.
			/// </summary>
			public virtual void  run()
			{
				RSVAlign newVAlign = RSVAlign.createTop();
				Enclosing_Instance.logicMM.changeVAlign(newVAlign);
				
				RSHAlign newHAlign = RSHAlign.createLeft();
				Enclosing_Instance.logicMM.changeHAlign(newHAlign);
			}
		}

		/// <summary>
		/// Returns the new Proc directly instead of through a local variable; the result is the
		/// same as in the other factories.
		/// </summary>
		private Proc doTopCenterAlignChanged()
		{
			return new TopCenterAlignProc(this);
		}

		private class TopCenterAlignProc : Proc
		{
			public TopCenterAlignProc(TableMgr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(TableMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TableMgr enclosingInstance;
			public TableMgr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Top vertical with center horizontal, sent in the same vertical-then-horizontal
			/// order.
			/// </summary>
			public virtual void  run()
			{
				RSVAlign newVAlign = RSVAlign.createTop();
				Enclosing_Instance.logicMM.changeVAlign(newVAlign);
				
				RSHAlign newHAlign = RSHAlign.createCenter();
				Enclosing_Instance.logicMM.changeHAlign(newHAlign);
			}
		}

		private Proc doTopRightAlignChanged()
		{
			Proc actionProc = new TopRightAlignProc(this);

			return actionProc;
		}

		private class TopRightAlignProc : Proc
		{
			public TopRightAlignProc(TableMgr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(TableMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TableMgr enclosingInstance;
			public TableMgr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Top vertical with right horizontal.
			/// </summary>
			public virtual void  run()
			{
				RSVAlign newVAlign = RSVAlign.createTop();
				Enclosing_Instance.logicMM.changeVAlign(newVAlign);
				
				RSHAlign newHAlign = RSHAlign.createRight();
				Enclosing_Instance.logicMM.changeHAlign(newHAlign);
			}
		}

		private Proc doMiddleLeftAlignChanged()
		{
			Proc actionProc = new MiddleLeftAlignProc(this);

			return actionProc;
		}

		private class MiddleLeftAlignProc : Proc
		{
			public MiddleLeftAlignProc(TableMgr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(TableMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TableMgr enclosingInstance;
			public TableMgr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Middle vertical with left horizontal.
			/// </summary>
			public virtual void  run()
			{
				RSVAlign newVAlign = RSVAlign.createMiddle();
				Enclosing_Instance.logicMM.changeVAlign(newVAlign);
				
				RSHAlign newHAlign = RSHAlign.createLeft();
				Enclosing_Instance.logicMM.changeHAlign(newHAlign);
			}
		}

		private Proc doMiddleCenterAlignChanged()
		{
			Proc actionProc = new MiddleCenterAlignProc(this);

			return actionProc;
		}

		private class MiddleCenterAlignProc : Proc
		{
			public MiddleCenterAlignProc(TableMgr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(TableMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TableMgr enclosingInstance;
			public TableMgr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Middle vertical with center horizontal.
			/// </summary>
			public virtual void  run()
			{
				RSVAlign newVAlign = RSVAlign.createMiddle();
				Enclosing_Instance.logicMM.changeVAlign(newVAlign);
				
				RSHAlign newHAlign = RSHAlign.createCenter();
				Enclosing_Instance.logicMM.changeHAlign(newHAlign);
			}
		}

		private Proc doMiddleRightAlignChanged()
		{
			Proc actionProc = new MiddleRightAlignProc(this);

			return actionProc;
		}

		private class MiddleRightAlignProc : Proc
		{
			public MiddleRightAlignProc(TableMgr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(TableMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TableMgr enclosingInstance;
			public TableMgr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Middle vertical with right horizontal.
			/// </summary>
			public virtual void  run()
			{
				RSVAlign newVAlign = RSVAlign.createMiddle();
				Enclosing_Instance.logicMM.changeVAlign(newVAlign);
				
				RSHAlign newHAlign = RSHAlign.createRight();
				Enclosing_Instance.logicMM.changeHAlign(newHAlign);
			}
		}

		private Proc doBottomLeftAlignChanged()
		{
			Proc actionProc = new BottomLeftAlignProc(this);

			return actionProc;
		}

		private class BottomLeftAlignProc : Proc
		{
			public BottomLeftAlignProc(TableMgr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(TableMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TableMgr enclosingInstance;
			public TableMgr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Bottom vertical with left horizontal.
			/// </summary>
			public virtual void  run()
			{
				RSVAlign newVAlign = RSVAlign.createBottom();
				Enclosing_Instance.logicMM.changeVAlign(newVAlign);
				
				RSHAlign newHAlign = RSHAlign.createLeft();
				Enclosing_Instance.logicMM.changeHAlign(newHAlign);
			}
		}

		private Proc doBottomCenterAlignChanged()
		{
			Proc actionProc = new BottomCenterAlignProc(this);

			return actionProc;
		}

		private class BottomCenterAlignProc : Proc
		{
			public BottomCenterAlignProc(TableMgr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(TableMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TableMgr enclosingInstance;
			public TableMgr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Bottom vertical with center horizontal.
			/// </summary>
			public virtual void  run()
			{
				RSVAlign newVAlign = RSVAlign.createBottom();
				Enclosing_Instance.logicMM.changeVAlign(newVAlign);
				
				RSHAlign newHAlign = RSHAlign.createCenter();
				Enclosing_Instance.logicMM.changeHAlign(newHAlign);
			}
		}

		private Proc doBottomRightAlignChanged()
		{
			Proc actionProc = new BottomRightAlignProc(this);

			return actionProc;
		}

		private class BottomRightAlignProc : Proc
		{
			public BottomRightAlignProc(TableMgr enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(TableMgr enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private TableMgr enclosingInstance;
			public TableMgr Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// Bottom vertical with right horizontal.
			/// </summary>
			public virtual void  run()
			{
				RSVAlign newVAlign = RSVAlign.createBottom();
				Enclosing_Instance.logicMM.changeVAlign(newVAlign);
				
				RSHAlign newHAlign = RSHAlign.createRight();
				Enclosing_Instance.logicMM.changeHAlign(newHAlign);
			}
		}

		//--------------------------------------------------------

		private readonly MMIntf logicMM;
		/// <summary>
		/// Owner component passed to OkCancelDialog.show, so the create-table dialog is shown
		/// relative to it.
		/// </summary>
		private readonly ParentComp parentComp;
		/// <summary>
		/// Factory used both to build the edit-box group for the input fields and to show the
		/// dialog.
		/// </summary>
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary;

		/// <summary>
		/// Action entry points handed out to callers. Each is created once in the constructor and
		/// reused on every invocation.
		/// </summary>
		public readonly Proc createTableActionProc;
		public readonly Proc topLeftAlignActionProc;
		public readonly Proc topCenterAlignActionProc;
		public readonly Proc topRightAlignActionProc;
		public readonly Proc middleLeftAlignActionProc;
		public readonly Proc middleCenterAlignActionProc;
		public readonly Proc middleRightAlignActionProc;
		public readonly Proc bottomLeftAlignActionProc; 
		public readonly Proc bottomCenterAlignActionProc;
		public readonly Proc bottomRightAlignActionProc;
	}
}
