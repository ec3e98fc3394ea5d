/*
 * Builds and shows a modal search dialog that collects search text, a search direction and two
 * option flags, then passes them as a SearchParams to a procedure supplied by the caller. All
 * inputs live in one SearchInputs value held in searchSM. Each control reads its part through a
 * cached filter model built on searchM. Each control writes back through a setter class that reads
 * the current value, derives a new one with a single field changed and stores it. The static show
 * builds a fresh instance and wraps its content in SimpleSearchDialog, which adds Search and
 * Cancel buttons and disposes its panels once the modal call returns.
 */
using System;
using System.ComponentModel;

using CachedModelBeta = genrap.ui.appLogic.dialog.CachedModelBeta;
using Comparators = ocean.common.Comparators;
using CompsFactory = genrap.ui.compLib.@base.CompsFactory;
using ConstModel = ocean.models.ConstModel;
using FilterModel = ocean.models.FilterModel;
using FrameworkCreator = genrap.ui.framework.FrameworkCreator;
using Model = ocean.models.Model;
using Panel = genrap.ui.framework.Panel;
using SearchDirection = genrap.ui.appLogic.mgrs.types.SearchDirection;
using SearchInputs = genrap.ui.appLogic.mgrs.types.SearchInputs;
using SearchParams = genrap.logic.intf.types.SearchParams;
using SimpleModel = ocean.models.SimpleModel;
using UniLayout = genrap.ui.appLogic.layouts.UniLayout;

namespace genrap.ui.appLogic.mgrs
{
	//----------------------------------------------------------------------
	public class SearchDialog : object
	{
		/// <summary>
		/// Holds the whole dialog state. Every setter class writes here, and every getter model is
		/// derived from it through searchM.
		/// </summary>
		private readonly SimpleModel searchSM;

		/// <summary>
		/// A constant true model, given as the enabled state of each input control and of the
		/// Cancel button. The Search button uses the engine's validity model instead.
		/// </summary>
		private readonly Model enabled;

		/// <summary>
		/// A cached view of searchSM that compares successive SearchInputs values with
		/// SearchInputsComparator, which delegates to SearchInputs.eq. The four getter models are
		/// built on it.
		/// </summary>
		private readonly Model searchM;

		private readonly CompsFactory cFactory;

		private readonly genrap.ui.lang.Dictionary dictionary;

		private readonly genrap.ui.appLogic.dialog.DialogContent content;

		/// <summary>
		/// The current StringInput of the text field, taken out of searchM by TextFilter. It is
		/// read by the input field and by SearchProc.
		/// </summary>
		private readonly Model textGetter;

		/// <summary>
		/// The current SearchDirection, taken out of searchM by DirectionFilter. It is read by the
		/// radio group and by isForward.
		/// </summary>
		private readonly Model directionGetter;

		/// <summary>
		/// The case flag, boxed as java.lang.Boolean by CaseFilter. The checkbox and SearchProc
		/// cast it back before use.
		/// </summary>
		private readonly Model caseGetter;

		/// <summary>
		/// The search-in-data flag, boxed the same way by SearchInDataFilter.
		/// </summary>
		private readonly Model searchInDataGetter;

		/// <summary>
		/// The text input. It is built before fillMainPanel runs because that method reads this
		/// field, and it also supplies the focus transfer given to the Search button.
		/// </summary>
		private readonly genrap.ui.appLogic.dialog.InputField text;

		/// <summary>
		/// The edit component of the text field, returned by fillMainPanel. It is passed with the
		/// panel and the Search button to setCompWithDefaultButton.
		/// </summary>
		private readonly genrap.ui.framework.CompHandle defFocusOwner;

		//----------------------------------------------------------------------
		private SearchDialog(CompsFactory cFactory, genrap.ui.lang.Dictionary dictionary)
		{
			// The factory and dictionary are stored first because the helper methods called at the
			// end of the constructor read both of them.
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			//
			this.searchSM = new SimpleModel(genrap.ui.appLogic.mgrs.types.SearchInputs.create(
					genrap.ui.appLogic.dialog.types.StringInput.createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create("", "")),
					SearchDirection.createForwards(), false, true));
			// The state created just above starts with an invalid empty text, forward direction,
			// and then the flags false and true. A new instance is made per dialog, so every
			// dialog opens with these values.
			this.searchM = new CachedModelBeta(this.searchSM.getModel(), new SearchDialog.SearchInputsComparator(this));
			// Each getter takes one field out of searchM through a filter and caches it with the
			// library's equals comparator. The projected values are therefore compared by equality
			// when the cache checks for a change.
			this.textGetter = new CachedModelBeta(new FilterModel(this.searchM, new SearchDialog.TextFilter(this)), Comparators.getEqualsComparator());
			this.directionGetter = new CachedModelBeta(new FilterModel(this.searchM, new SearchDialog.DirectionFilter(this)), Comparators.getEqualsComparator());
			this.caseGetter = new CachedModelBeta(new FilterModel(this.searchM, new SearchDialog.CaseFilter(this)), Comparators.getEqualsComparator());
			this.searchInDataGetter = new CachedModelBeta(new FilterModel(this.searchM, new SearchDialog.SearchInDataFilter(this)), Comparators.getEqualsComparator());
			// Being constant, this model never disables the controls it is attached to.
			this.enabled = new ConstModel(java.lang.Boolean.TRUE);
			// This panel becomes the dialog body. Its handle goes into DialogContent before the
			// panel is filled.
			Panel mainPanel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 10));
			//
			this.content = new genrap.ui.appLogic.dialog.DialogContent(dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getSearch()), mainPanel.getHandle());
			// Order matters here: createTextField passes this.content, so content must exist
			// first, and fillMainPanel uses this.text, so the text field must exist before it.
			this.text = this.createTextField();
			this.defFocusOwner = this.fillMainPanel(mainPanel);
		}                              

		//----------------------------------------------------------------------
		private genrap.ui.framework.CompHandle getBottomPanel()
		{
			// Builds the area under the text field: the direction radio group, then an options
			// checkbox group. Every control reads through a getter model and writes through a
			// setter class.
			genrap.ui.framework.Panel panel = FrameworkCreator.createPanel(new UniLayout(2, 0, 10, 0));
			ocean.common.ArgProc directionProc = new SearchDialog.DirectionSetter(this);
			// There are two radios, holding the forward and backward SearchDirection values. The
			// group compares them with directionGetter to show the selection, and hands the chosen
			// value to DirectionSetter.
			genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] radios = new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton[] {new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(SearchDirection.createForwards(), this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSearchDirForwards()), this.enabled, (genrap.ui.appLogic.comps.SubComponent) null), new genrap.ui.appLogic.comps.NewRadioButtonGroup.RadioButton(SearchDirection.createBackwards(), this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSearchDirBackwards()), this.enabled, (genrap.ui.appLogic.comps.SubComponent) null)};
			genrap.ui.framework.CompHandle direction = genrap.ui.appLogic.comps.NewRadioButtonGroup.create(this.cFactory, this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getSearchDirection()), this.directionGetter, directionProc, radios);
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, direction);
			ocean.common.ArgProc caseAP = new SearchDialog.CaseSetter(this);
			// The checkbox action binds caseGetter for display to CaseSetter for changes, so
			// toggling it rewrites searchSM.
			genrap.ui.appLogic.comps.CheckBoxGroup.CheckBox @case = new genrap.ui.appLogic.comps.CheckBoxGroup.CheckBox(genrap.ui.appLogic.comps.CheckBoxHelper.getCheckBoxAction(this.caseGetter, caseAP, this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSearchCaseSensitive()), this.enabled), (genrap.ui.appLogic.comps.SubComponent) null);
			ocean.common.ArgProc searchInDataAP = new SearchDialog.SearchInDataSetter(this);
			genrap.ui.appLogic.comps.CheckBoxGroup.CheckBox searchInData = new genrap.ui.appLogic.comps.CheckBoxGroup.CheckBox(genrap.ui.appLogic.comps.CheckBoxHelper.getCheckBoxAction(this.searchInDataGetter, searchInDataAP, this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSearchInData()), this.enabled), (genrap.ui.appLogic.comps.SubComponent) null);
			// searchInData is listed before case in the array, which sets their order in the
			// group.
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, genrap.ui.appLogic.comps.CheckBoxGroup.create(this.cFactory, (Model) this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getOptions()), new genrap.ui.appLogic.comps.CheckBoxGroup.CheckBox[] {searchInData, @case}));
			return panel.getHandle();
		}                         

		//----------------------------------------------------------------------
		private genrap.ui.appLogic.dialog.InputField createTextField()
		{
			// Edits flow through TextSetter into searchSM. The validator is labelled with the
			// search-text dictionary entry. The field width is 20 character units.
			ocean.common.ArgProc textAP = new SearchDialog.TextSetter(this);
			genrap.ui.appLogic.dialog.StringValidator validator = genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator((Model) this.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSearchTextObject()), this.dictionary);
			return genrap.ui.appLogic.dialog.InputField.createStr(this.textGetter, textAP, this.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getSearchField()), validator, genrap.ui.framework.types.CharGraphicUnit.create(20), this.enabled, genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), this.content);
		}                             

		//----------------------------------------------------------------------
		private genrap.ui.framework.CompHandle fillMainPanel(genrap.ui.framework.Panel panel)
		{
			// The returned array holds the label handle at index 0 and the edit handle at index 1.
			// Each is checked with Err.errN before use.
			genrap.ui.framework.CompHandle[] labelAndEdit = genrap.ui.appLogic.comps.EditBox.createWithCompHandlesArray(this.cFactory, this.text);
			genrap.ui.framework.CompHandle label = labelAndEdit[0];
			ocean.common.Err.errN(label);
			genrap.ui.framework.CompHandle edit = labelAndEdit[1];
			ocean.common.Err.errN(edit);
			// The label handle and the bottom panel are added in that order. The edit handle is
			// returned so it can serve as the focus owner.
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, label);
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(panel, this.getBottomPanel());
			return edit;
		}               

		//----------------------------------------------------------------------
		private void show(genrap.ui.framework.ParentComp pc, ocean.common.ArgProc findProc)
		{
			(new SearchDialog.SimpleSearchDialog(this, pc, this.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getSearch()), this.content, findProc, this.text.getFocusTransfer(), this.defFocusOwner)).showModal();
		}

		//----------------------------------------------------------------------
		public static void show(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, ocean.common.ArgProc findProc, genrap.ui.lang.Dictionary dictionary)
		{
			// A new SearchDialog is built on every call, so no input persists from one dialog to
			// the next.
			SearchDialog searchDialog = new SearchDialog(cFactory, dictionary);
			searchDialog.show(pc, findProc);
		}

		// end of public methods.
		//----------------------------------------------------------------------        
		//----------------------------------------------------------------------
		// inner class SearchDialog.SimpleSearchDialog*
		//----------------------------------------------------------------------
		private class SimpleSearchDialog : object
		{
			/// <summary>
			/// Construction order matters. The engine must exist before getSearchButton, which
			/// reads its validity model. defaultButton must exist before getMainPanel, whose button
			/// panel adds it. mainPanel must exist before setCompWithDefaultButton is called.
			/// </summary>
			public SimpleSearchDialog(SearchDialog searchDialog, genrap.ui.framework.ParentComp parentComp, Model titleM, genrap.ui.appLogic.dialog.DialogContent content, ocean.common.ArgProc searchProc, ocean.common.Proc focusTransfer, genrap.ui.framework.CompHandle defFocusOwner) :
				base()
			{
				this.searchDialog = searchDialog;
				// konstruktor
				this.parentComp = parentComp;
				// The dialog window is created from the factory with the title model. Content and
				// buttons are attached at the end of the constructor.
				this.dialog = searchDialog.cFactory.createDialog(titleM);
				this.engine = new genrap.ui.appLogic.dialog.DialogEngine(searchDialog.cFactory, content);
				this.defaultButton = this.getSearchButton(searchProc, focusTransfer);
				this.mainPanel = this.getMainPanel();
				// The close handler asks shouldClose whether a window close request may proceed.
				this.dialog.setCloseHandler(new SearchDialog.SimpleSearchDialog.MyCloseHandler(this, this));
				this.dialog.setCompWithDefaultButton(this.mainPanel.getComp(), this.defaultButton.getComp(), defFocusOwner.getComp());
			}

			private genrap.ui.framework.CompHandle getMainPanel()
			{
				// The same border of 12 is used for all four insets of the button panel.
				int border = 12;
				// The panel stacks the engine's header panel, then its content panel, then the
				// buttons.
				Panel mainPanel = FrameworkCreator.createPanel(new UniLayout(1, 0));
				//
				genrap.ui.appLogic.helpers.CompsHelper.addToPanel(mainPanel, this.engine.getHeaderPanel());
				genrap.ui.appLogic.helpers.CompsHelper.addToPanel(mainPanel, this.engine.getContentPanel());
				//
				genrap.ui.appLogic.helpers.CompsHelper.addToPanel(mainPanel, this.getButtonsPanel(genrap.ui.framework.types.Insets.create(border, border, border, border)));
				return mainPanel.getHandle();
			}

			/** @see SearchDialog#show */
			public void showModal()
			{
				// Once showModal returns, the panel and the engine are disposed. Because of this,
				// an instance is not meant to be shown a second time, and show always builds a new
				// one.
				this.dialog.showModal(this.parentComp, true);
				this.mainPanel.dispose();
				this.engine.dispose();
			}

			// koniec metod publicznych
			//----------------------------------------------------------------------        
			/** @see #MyCloseHandler */
			private bool shouldClose()
			{
				// Always true, so any close request through the close handler is allowed.
				return true;
			}

			/** @see #getMainPanel */
			private genrap.ui.framework.CompHandle getButtonsPanel(genrap.ui.framework.types.Insets insets)
			{
				// Search is added first and Cancel second. Cancel is bound to the constant enabled
				// model and runs CloseDialogProc.
				Panel buttonsPanel = FrameworkCreator.createPanelWithInsets(insets, new genrap.ui.appLogic.layouts.ButtonsLayout(false));
				genrap.ui.appLogic.helpers.CompsHelper.addToPanel(buttonsPanel, this.defaultButton);
				ocean.common.Proc closeDialog = new SearchDialog.SimpleSearchDialog.CloseDialogProc(this);
				genrap.ui.compLib.@base.Action closeAction = new genrap.ui.compLib.@base.Action(closeDialog, genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), this.searchDialog.dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getCancel()), this.searchDialog.enabled, (Model) null);
				genrap.ui.framework.CompHandle closeButton = genrap.ui.appLogic.helpers.CompsHelper.createButton(this.searchDialog.cFactory, closeAction);
				genrap.ui.appLogic.helpers.CompsHelper.addToPanel(buttonsPanel, closeButton);
				return buttonsPanel.getHandle();
			}

			/// <summary>
			/// Converts the current direction to a boolean for SearchParams. Forward gives true and
			/// backward gives false. Any other value throws the result of Err.errM.
			/// </summary>
			private bool isForward()
			{
				SearchDirection searchDir = (SearchDirection) this.searchDialog.directionGetter.get();
				bool isForward;
				if (searchDir.isForwards())
				{
					isForward = true;
				}
				else
				{
					if (!(searchDir.isBackwards()))
					{
						throw ocean.common.Err.errM(searchDir);
					}
					isForward = false;
				}
				return isForward;
			}

			private genrap.ui.framework.CompHandle getSearchButton(ocean.common.ArgProc argProc, ocean.common.Proc focusTransfer)
			{
				ocean.common.Proc searchProc = new SearchDialog.SimpleSearchDialog.SearchProc(this, argProc);
				// The Search action's enabled state comes from the dialog engine's validity model
				// rather than from the constant enabled model.
				genrap.ui.compLib.@base.Action searchAction = new genrap.ui.compLib.@base.Action(searchProc, genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), this.searchDialog.dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getSearch()), this.engine.getValidGetter(), (Model) null);
				// focusTransfer comes from the text field and is handed to the button as it is
				// created.
				return this.searchDialog.cFactory.createButton(searchAction, focusTransfer);
			}

			// koniec metod prywatnych
			//----------------------------------------------------------------------    
			// UKRYTE ATRYBUTY

			private readonly genrap.ui.framework.CompHandle mainPanel;

			/// <summary>
			/// The window handle. showModal opens it, and CloseDialogProc closes it.
			/// </summary>
			private readonly genrap.ui.compLib.@base.DialogHandle dialog;

			private readonly genrap.ui.framework.ParentComp parentComp;

			private readonly genrap.ui.appLogic.dialog.DialogEngine engine;

			private readonly genrap.ui.framework.CompHandle defaultButton;

			private SearchDialog searchDialog;
			//----------------------------------------------------------------------    
			// inner class MyCloseHandler
			//----------------------------------------------------------------------
			private class MyCloseHandler : object, genrap.ui.compLib.@base.CloseHandler
			{
				public MyCloseHandler(SearchDialog.SimpleSearchDialog simpleDialog, SearchDialog.SimpleSearchDialog parent) :
					base()
				{
					this.simpleDialog = simpleDialog;
					// konstruktor
					this.parent = parent;
				}

				// koniec konstruktora
				//----------------------------------------------------------------------                        
				public bool close()
				{
					// Delegates to the owning dialog's shouldClose.
					return this.parent.shouldClose();
				}

				// end of public
				// ----------------------------------------------------------------------                        
				private readonly SearchDialog.SimpleSearchDialog parent;

				private SearchDialog.SimpleSearchDialog simpleDialog;
				//----------------------------------------------------------------------                        
				// end of MyCloseHandler
				//----------------------------------------------------------------------
			}                                         
			// end of MyCloseHandler
			//----------------------------------------------------------------------                
			/**
			 * @attribute synthetic
			 */
			public class CloseDialogProc : object, ocean.common.Proc
			{
				/**
				 * @serial
				 * @attribute synthetic
				 */
				private SearchDialog.SimpleSearchDialog simpleDialog;

				/** @attribute synthetic */
				public virtual void run()
				{
					// Closes the window without running a search.
					this.simpleDialog.dialog.close();
				}

				/** @attribute synthetic */
				public CloseDialogProc(SearchDialog.SimpleSearchDialog a)
				{
					this.simpleDialog = a;
					if ((object) a == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
				}
			}

			/**
			 * @attribute synthetic
			 */
			public class SearchProc : object, ocean.common.Proc
			{
				/**
				 * @serial
				 * @attribute synthetic
				 */
				private SearchDialog.SimpleSearchDialog simpleDialog;

				/**
				 * @serial
				 * @attribute final
				 */
				public readonly ocean.common.ArgProc findProc;

				/** @attribute synthetic */
				public virtual void run()
				{
					// The text is trimmed before it is checked. For example, an input of three
					// spaces becomes an empty string of length 0, so the method returns without
					// calling findProc.
					string searchStr = com.ms.vjsharp.lang.StringImpl.trim(genrap.ui.appLogic.dialog.InputHelper.getString((genrap.ui.appLogic.dialog.types.StringInput) this.simpleDialog.searchDialog.textGetter.get()));
					if (com.ms.vjsharp.lang.StringImpl.length(searchStr) == 0)
					{
						return;
					}
					// The flags come boxed from their getter models and are unboxed here.
					// Direction is resolved by isForward, which can throw on an unexpected value.
					bool caseSensitive = ((java.lang.Boolean) this.simpleDialog.searchDialog.caseGetter.get()).booleanValue();
					bool searchInData = ((java.lang.Boolean) this.simpleDialog.searchDialog.searchInDataGetter.get()).booleanValue();
					genrap.logic.intf.types.SearchParams searchParams = SearchParams.create(searchStr, this.simpleDialog.isForward(), caseSensitive, searchInData);
					// The dialog is not closed after a search, so the user can search repeatedly
					// with the same or edited inputs.
					this.findProc.run(searchParams);
				}

				/** @attribute synthetic */
				public SearchProc(SearchDialog.SimpleSearchDialog a, ocean.common.ArgProc b)
				{
					this.simpleDialog = a;
					if ((object) a == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
					this.findProc = b;
				}
			}
		}                                                                                       

		//----------------------------------------------------------------------                   
		/**
		 * @attribute final synthetic
		 */
		public class SearchInputsComparator : object, ocean.common.EqualsComparator
		{
			/**
			 * @serial
			 * @attribute synthetic
			 */
			private SearchDialog searchDialog;

			/** @attribute synthetic */
			public virtual bool compare(object o1, object o2)
			{
				// Both arguments are cast to SearchInputs, so this comparator only serves models
				// that hold SearchInputs values.
				return ((SearchInputs) o1).eq((genrap.ui.appLogic.mgrs.types.SearchInputs) o2);
			}

			/** @attribute synthetic */
			public SearchInputsComparator(SearchDialog a)
			{
				this.searchDialog = a;
				if ((object) a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
		}

		//----------------------------------------------------------------------                
		/**
		 * @attribute final synthetic
		 */
		public class TextFilter : object, ocean.models.Filter
		{
			/**
			 * @serial
			 * @attribute synthetic
			 */
			private SearchDialog searchDialog;

			/**
			 * @attribute synthetic
			 */
			public virtual object filter(object o)
			{
				// Returns the StringInput, which may be invalid. Validation happens in the input
				// field, not here.
				return ((SearchInputs) o).getText();
			}

			/** @attribute synthetic */
			public TextFilter(SearchDialog a)
			{
				this.searchDialog = a;
				if ((object) a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
		}

		//----------------------------------------------------------------------                
		/**
		 * @attribute final synthetic
		 */
		public class DirectionFilter : object, ocean.models.Filter
		{
			/**
			 * @serial
			 * @attribute synthetic
			 */
			private SearchDialog searchDialog;

			/**
			 * @attribute synthetic
			 */
			public virtual object filter(object o)
			{
				// Returns the direction object itself, which the radio group and isForward compare
				// against the forward and backward values.
				return ((SearchInputs) o).getDirection();
			}

			/** @attribute synthetic */
			public DirectionFilter(SearchDialog a)
			{
				this.searchDialog = a;
				if ((object) a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
		}

		//----------------------------------------------------------------------                
		/**
		 * @attribute final synthetic
		 */
		public class CaseFilter : object, ocean.models.Filter
		{
			/**
			 * @serial
			 * @attribute synthetic
			 */
			private SearchDialog searchDialog;

			/**
			 * @attribute synthetic
			 */
			public virtual object filter(object o)
			{
				// Boxes the flag as java.lang.Boolean because the model and checkbox code work
				// with objects. Readers of this model cast it back.
				return new java.lang.Boolean(((SearchInputs) o).getCaseSensitive());
			}

			/** @attribute synthetic */
			public CaseFilter(SearchDialog a)
			{
				this.searchDialog = a;
				if ((object) a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
		}

		//----------------------------------------------------------------------                
		/**
		 * @attribute final synthetic
		 */
		public class SearchInDataFilter : object, ocean.models.Filter
		{
			/**
			 * @serial
			 * @attribute synthetic
			 */
			private SearchDialog searchDialog;

			/**
			 * @attribute synthetic
			 */
			public virtual object filter(object o)
			{
				// The same boxing as in CaseFilter, applied to the search-in-data flag.
				return new java.lang.Boolean(((SearchInputs) o).getSearchInData());
			}

			/** @attribute synthetic */
			public SearchInDataFilter(SearchDialog a)
			{
				this.searchDialog = a;
				if ((object) a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
		}                                                                              

		//----------------------------------------------------------------------                
		/**
		 * @attribute final synthetic
		 */
		public class DirectionSetter : object, ocean.common.ArgProc
		{
			/**
			 * @serial
			 * @attribute synthetic
			 */
			private SearchDialog searchDialog;

			/**
			 * @attribute synthetic
			 */
			public virtual void run(object o)
			{
				// Read-modify-write. The current value is read, a new value with only the
				// direction changed is derived from it, and that value is stored back so searchM
				// and every getter see it.
				SearchInputs inputs = (SearchInputs) this.searchDialog.searchSM.get();
				inputs = inputs.setDirection((SearchDirection) o);
				this.searchDialog.searchSM.set(inputs);
			}

			/** @attribute synthetic */
			public DirectionSetter(SearchDialog a)
			{
				this.searchDialog = a;
				if ((object) a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
		}

		//----------------------------------------------------------------------                
		/**
		 * @attribute final synthetic
		 */
		public class CaseSetter : object, ocean.common.ArgProc
		{
			/**
			 * @serial
			 * @attribute synthetic
			 */
			private SearchDialog searchDialog;

			/**
			 * @attribute synthetic
			 */
			public virtual void run(object o)
			{
				SearchInputs inputs = (SearchInputs) this.searchDialog.searchSM.get();
				// The checkbox reports a boxed Boolean, which is unboxed before the new value is
				// derived.
				inputs = inputs.setCaseSensitive(((java.lang.Boolean) o).booleanValue());
				this.searchDialog.searchSM.set(inputs);
			}

			/** @attribute synthetic */
			public CaseSetter(SearchDialog a)
			{
				this.searchDialog = a;
				if ((object) a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
		}

		//----------------------------------------------------------------------                
		/**
		 * @attribute final synthetic
		 */
		public class SearchInDataSetter : object, ocean.common.ArgProc
		{
			/**
			 * @serial
			 * @attribute synthetic
			 */
			private SearchDialog searchDialog;

			/**
			 * @attribute synthetic
			 */
			public virtual void run(object o)
			{
				SearchInputs inputs = (SearchInputs) this.searchDialog.searchSM.get();
				// The same unboxing as in CaseSetter, applied to the search-in-data flag.
				inputs = inputs.setSearchInData(((java.lang.Boolean) o).booleanValue());
				this.searchDialog.searchSM.set(inputs);
			}

			/** @attribute synthetic */
			public SearchInDataSetter(SearchDialog a)
			{
				this.searchDialog = a;
				if ((object) a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
		}                                                                             

		//----------------------------------------------------------------------                    
		/**
		 * @attribute final synthetic
		 */
		public class TextSetter : object, ocean.common.ArgProc
		{
			/**
			 * @serial
			 * @attribute synthetic
			 */
			private SearchDialog searchDialog;

			/**
			 * @attribute synthetic
			 */
			public virtual void run(object o)
			{
				SearchInputs inputs = (SearchInputs) this.searchDialog.searchSM.get();
				// The input field reports a StringInput, valid or not, and it is stored as
				// reported. SearchProc later trims the string it holds.
				inputs = inputs.setText((genrap.ui.appLogic.dialog.types.StringInput) o);
				this.searchDialog.searchSM.set(inputs);
			}

			/** @attribute synthetic */
			public TextSetter(SearchDialog a)
			{
				this.searchDialog = a;
				if ((object) a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
		}

		/**
		 * @attribute synthetic
		 */
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/**
		 * @attribute synthetic
		 */
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
