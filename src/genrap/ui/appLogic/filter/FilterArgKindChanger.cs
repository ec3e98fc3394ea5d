/*
 * Builds a toolbar combo that shows and changes the kind a filter argument uses: value, value
 * list, parameter or expression. The combo's button is a model derived from the selected-kind
 * model, so its label and icon follow the selected kind, and pressing it steps to the next kind in
 * the values model's array. Its menu holds one item per kind, each enabled only while the values
 * array contains a kind of the same category. Every change goes through the caller's setter with
 * the instance taken from the values array; the class itself writes to no model.
 */
namespace genrap.ui.appLogic.filter
{
	using genrap.lang.helpers;
	using genrap.odl.intf.types.datatypes;
	using genrap.ui.appLogic.filter.types;
	using genrap.ui.appLogic.helpers;
	using genrap.ui.compLib.types;
	using genrap.ui.framework;
	using genrap.ui.framework.types;
	using ocean.common;
	using ocean.models;

	public class FilterArgKindChanger
	{
		public class EmptyProc : Proc
		{
			public virtual void run()
			{
			}

			public EmptyProc()
			{
			}
		}

		public class NextKindProc : Proc
		{
			private FilterArgKindChanger owner;

			/// <summary>
			/// Reads both models at click time, so the step follows the current array and selection
			/// rather than those at construction.
			/// </summary>
			public virtual void run()
			{
				ArgumentKindArray kinds = (ArgumentKindArray)(object)this.owner.values.get();
				ArgumentKind kind = (ArgumentKind)(object)this.owner.selected.get();
				this.owner.setter.run((object)this.owner.getNextKind(kinds, kind));
			}

			public NextKindProc(FilterArgKindChanger owner)
			{
				this.owner = owner;
			}
		}

		public class SelectedActionFilter : Filter
		{
			private FilterArgKindChanger owner;

			public virtual object filter(object o)
			{
				ArgumentKind kind = (ArgumentKind)o;
				// The button's action always triggers the shared next-kind step; only its label
				// and icon vary with the selected kind.
				return new global::genrap.ui.compLib.@base.Action(this.owner.nextKindProc, this.owner.getLabelForKind(kind), this.owner.getImage(kind));
			}

			public SelectedActionFilter(FilterArgKindChanger owner)
			{
				this.owner = owner;
			}
		}

		public class SelectedActionSetter : ArgProc
		{
			private FilterArgKindChanger owner;

			public virtual void run(object param)
			{
			}

			public SelectedActionSetter(FilterArgKindChanger owner)
			{
				this.owner = owner;
			}
		}

		public class ChangeKindProc : Proc
		{
			private FilterArgKindChanger owner;

			public readonly ArgumentKind kindToSet;

			public virtual void run()
			{
				ArgumentKindArray kindSet = (ArgumentKindArray)(object)this.owner.values.get();
				// Looks up the array's own instance, so the setter receives that instance with its
				// content rather than the bare probe kind, e.g. the menu's value-list probe
				// carries an empty data array.
				ArgumentKind kindToSetFromSet = this.owner.tryGetKind(kindSet, this.kindToSet);
				ArgumentKind selectedKind = (ArgumentKind)(object)this.owner.selected.get();
				// Does nothing when the array offers no kind of this category or that kind is
				// already selected, so the setter is called only for a real change.
				if (kindToSetFromSet != null && !selectedKind.eq(kindToSetFromSet))
				{
					this.owner.setter.run((object)kindToSetFromSet);
				}
			}

			public ChangeKindProc(FilterArgKindChanger owner, ArgumentKind kindToSet)
			{
				this.owner = owner;
				this.kindToSet = kindToSet;
			}
		}

		public class KindAvailableFilter : Filter
		{
			private FilterArgKindChanger owner;

			public readonly ArgumentKind kind;

			public virtual object filter(object o)
			{
				// Evaluated against the values model, so the menu item's enabled state tracks
				// changes to the available kinds.
				return new java.lang.Boolean(this.owner.isAvailble(this.kind, (ArgumentKindArray)(object)this.owner.values.get()));
			}

			public KindAvailableFilter(FilterArgKindChanger owner, ArgumentKind kind)
			{
				this.owner = owner;
				this.kind = kind;
			}
		}

		private static readonly Proc EMPTY_PROC;

		private readonly Model values;

		private readonly Model selected;

		private readonly ArgProc setter;

		private readonly CompHandle handle;

		private readonly global::genrap.ui.lang.Dictionary dictionary;

		private static readonly Image VALUE_LIST_IMAGE = genrap.ui.appLogic.resources.IconsFunc.LIST;

		private static readonly Image VALUE_IMAGE = genrap.ui.appLogic.resources.IconsFunc.VALUE;

		private static readonly Image PARAM_IMAGE = genrap.ui.appLogic.resources.IconsFunc.PARAM_FROM_LIST;

		private static readonly Image EXPR_IMAGE = genrap.ui.appLogic.resources.IconsFunc.EXPRESSION;

		private readonly Proc nextKindProc;

		/// <summary>
		/// Private; callers go through createArgKindComp, which returns only the combo handle.
		/// </summary>
		private FilterArgKindChanger(Model values, Model selectedKind, ArgProc setter, global::genrap.ui.compLib.@base.CompsFactory factory, global::genrap.ui.lang.Dictionary dictionary, Proc focusTransfer)
		{
			this.values = values;
			this.selected = selectedKind;
			this.setter = setter;
			this.dictionary = dictionary;
			// Assigned before the selected-action model is built, because that model's filter
			// hands this proc to every Action it creates.
			this.nextKindProc = this.createNextKindProc();
			Model selectedAction = this.createSelectedAction();
			ArgProc selectedActionSetter = this.createSelectedActionSetter();
			global::genrap.ui.compLib.@base.Menu valuesMenu = this.createValuesMenu();
			this.handle = factory.createToolbarCombo(selectedAction, selectedActionSetter, valuesMenu, focusTransfer, false);
		}

		private Proc createNextKindProc()
		{
			return new FilterArgKindChanger.NextKindProc(this);
		}

		/// <summary>
		/// Returns the element after the first one of the same category as kind, wrapping to the
		/// start. With [value, param, expr] and expr selected, the match is at index 2, i becomes 3
		/// and 3 % 3 gives value. If no element matches, the loop ends with i equal to size, so the
		/// first element is returned.
		/// </summary>
		private ArgumentKind getNextKind(ArgumentKindArray kinds, ArgumentKind kind)
		{
			// An empty array would make the modulo below divide by zero.
			Err.ensure(kinds.size() > 0);
			int i = 0;
			while (i < kinds.size())
			{
				if (equalKinds(kinds.get(i), kind))
				{
					i++;
					break;
				}
				i++;
			}
			return kinds.get(i % kinds.size());
		}

		/// <summary>
		/// Compares only the category, not the content: two value lists with different data count
		/// as equal. Throws if the first kind is of none of the four categories; an unknown second
		/// kind just yields false.
		/// </summary>
		private static bool equalKinds(ArgumentKind kind, ArgumentKind kind2)
		{
			bool compRet = false;
			if (kind.isValueList())
			{
				compRet = kind2.isValueList();
				return compRet;
			}
			if (kind.isValue())
			{
				compRet = kind2.isValue();
				return compRet;
			}
			if (kind.isParam())
			{
				compRet = kind2.isParam();
				return compRet;
			}
			if (kind.isExpresion())
			{
				compRet = kind2.isExpresion();
				return compRet;
			}
			throw Err.errM((object)kind);
		}

		/// <summary>
		/// Labels come from the dictionary under the filter arg-kind keys; menu items swap these
		/// for context-menu keys through rename.
		/// </summary>
		private Model getLabelForKind(ArgumentKind kind)
		{
			Model compRet;
			if (kind.isExpresion())
			{
				compRet = this.dictionary.get(OtherlabelDictLabelKeys.getFilterExprArgKind());
				return compRet;
			}
			if (kind.isValue())
			{
				compRet = this.dictionary.get(OtherlabelDictLabelKeys.getFilterValueArgKind());
				return compRet;
			}
			if (kind.isParam())
			{
				compRet = this.dictionary.get(OtherlabelDictLabelKeys.getFilterParamArgKind());
				return compRet;
			}
			if (kind.isValueList())
			{
				compRet = this.dictionary.get(OtherlabelDictLabelKeys.getFilterValueListArgKind());
				return compRet;
			}
			throw Err.errM((object)kind);
		}

		private Model createSelectedAction()
		{
			Filter actionFilter = new FilterArgKindChanger.SelectedActionFilter(this);
			return new FilterModel(this.selected, actionFilter);
		}

		private ImageOption getImage(ArgumentKind kind)
		{
			ImageOption compRet;
			if (kind.isValueList())
			{
				compRet = ImageHelper.getImage(FilterArgKindChanger.VALUE_LIST_IMAGE);
				return compRet;
			}
			if (kind.isValue())
			{
				compRet = ImageHelper.getImage(FilterArgKindChanger.VALUE_IMAGE);
				return compRet;
			}
			if (kind.isParam())
			{
				compRet = ImageHelper.getImage(FilterArgKindChanger.PARAM_IMAGE);
				return compRet;
			}
			if (kind.isExpresion())
			{
				compRet = ImageHelper.getImage(FilterArgKindChanger.EXPR_IMAGE);
				return compRet;
			}
			throw Err.errM((object)kind);
		}

		private ArgProc createSelectedActionSetter()
		{
			return new FilterArgKindChanger.SelectedActionSetter(this);
		}

		public static CompHandle createArgKindComp(Model values, Model selectedKind, ArgProc setter, global::genrap.ui.compLib.@base.CompsFactory cFactory, global::genrap.ui.lang.Dictionary dictionary, Proc focusTransfer)
		{
			FilterArgKindChanger comp = new FilterArgKindChanger(values, selectedKind, setter, cFactory, dictionary, focusTransfer);
			return comp.getHandle();
		}

		private CompHandle getHandle()
		{
			return this.handle;
		}

		private Proc createChangeKindProc(ArgumentKind kind)
		{
			return new FilterArgKindChanger.ChangeKindProc(this, kind);
		}

		/// <summary>
		/// Returns the array's element rather than the given kind, or null when no element shares
		/// its category; isAvailble uses the null result as its test.
		/// </summary>
		private ArgumentKind tryGetKind(ArgumentKindArray kinds, ArgumentKind kind)
		{
			int i = 0;
			while (i < kinds.size())
			{
				ArgumentKind k = kinds.get(i);
				if (equalKinds(k, kind))
				{
					return k;
				}
				i++;
			}
			return null;
		}

		private global::genrap.ui.compLib.@base.Menu createValuesMenu()
		{
			// The menu always lists the four kinds in this order, whatever the values array holds;
			// kinds missing from the array are only disabled.
			global::genrap.ui.compLib.@base.Menu.ItemArray items = global::genrap.ui.compLib.@base.Menu.ItemArray.ZERO;
			items = items.add(new global::genrap.ui.compLib.@base.Menu.Item(this.rename(this.createActionForKind(ArgumentKind.createValue()), this.dictionary.get(ContextmenuDictLabelKeys.getFilterValueArgKind()))));
			items = items.add(new global::genrap.ui.compLib.@base.Menu.Item(this.rename(this.createActionForKind(ArgumentKind.createValueList(DataValueArray.EMPTY)), this.dictionary.get(ContextmenuDictLabelKeys.getFilterValueListArgKind()))));
			items = items.add(new global::genrap.ui.compLib.@base.Menu.Item(this.rename(this.createActionForKind(ArgumentKind.createParam()), this.dictionary.get(ContextmenuDictLabelKeys.getFilterParamArgKind()))));
			items = items.add(new global::genrap.ui.compLib.@base.Menu.Item(this.rename(this.createActionForKind(ArgumentKind.createExpresion()), this.dictionary.get(ContextmenuDictLabelKeys.getFilterExprArgKind()))));
			global::genrap.ui.compLib.@base.Menu compRet = new global::genrap.ui.compLib.@base.Menu(items);
			return compRet;
		}

		/// <summary>
		/// Copies every field of the action except the label, keeping its handler, icon and
		/// availability model.
		/// </summary>
		private global::genrap.ui.compLib.@base.Action rename(global::genrap.ui.compLib.@base.Action action, Model label)
		{
			global::genrap.ui.compLib.@base.Action compRet = new global::genrap.ui.compLib.@base.Action(action.handler, action.image, action.shortcut, label, action.enabled, action.selectedOrNull, action.getIsAvailable());
			return compRet;
		}

		private global::genrap.ui.compLib.@base.Action createActionForKind(ArgumentKind kind)
		{
			Filter isAvailableFilter = new FilterArgKindChanger.KindAvailableFilter(this, kind);
			// Availability is a derived view of the values model, recomputed through
			// KindAvailableFilter for this one kind.
			Model available = new FilterModel(this.values, isAvailableFilter);
			global::genrap.ui.compLib.@base.Action compRet = new global::genrap.ui.compLib.@base.Action(this.createChangeKindProc(kind), this.getImage(kind), Shortcut.createNone(), this.getLabelForKind(kind), available, (Model)null);
			return compRet;
		}

		private bool isAvailble(ArgumentKind kind, ArgumentKindArray kinds)
		{
			return this.tryGetKind(kinds, kind) != null;
		}
	}
}
