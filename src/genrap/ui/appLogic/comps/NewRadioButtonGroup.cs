/*
 * Builds a labelled group of radio buttons, one per RadioButton entry, bound to one shared value.
 * Each button's selected state is the getter model filtered by comparing the entry's item with the
 * current value, and choosing a button passes that item to the setter. An entry may carry a
 * SubComponent placed beside or below its button, whose enabled state follows that button's
 * selected state through a listener. The constructor builds the whole panel up front, so
 * radioButtons is filled before any focus transfer runs. Listeners collect in the disposer, and
 * both dispose paths release them.
 */
namespace genrap.ui.appLogic.comps
{
	using System;
	
	using com.ms.vjsharp;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using lang;
	using ocean.common;
	using ocean.models;
	using genrap.ui.framework.types;
	using T = genrap.ui.appLogic.comps.types;
	using genrap.ui.framework;
	using genrap.ui.appLogic.comps.types;
	using genrap.ui.appLogic.layouts;
	using genrap.ui.compLib.@base;
	using genrap.ui.appLogic.helpers;
	using Action = genrap.ui.compLib.@base.Action;
	
	[JavaInterfaces("1;ocean/common/Disposable;")]
	public class NewRadioButtonGroup : Disposable
	{
		private readonly ArgProc setter;
		private readonly Model getter;
		private readonly RadioButton[] entries;
		/// <summary>
		/// Parallel to entries: radioButtons[i] is the button built for entries[i], filled by
		/// createPanel.
		/// </summary>
		private readonly CompHandle[] radioButtons;
		private readonly CompsFactory cf;
		private readonly Panel mainPanel;
		private readonly MultiDisposer disposer;
		private readonly Monitor @lock;
		private Proc focusTransfer;
		
		public static CompHandle create(CompsFactory cFactory, Model label, Model getter, ArgProc setter, RadioButton[] entries, bool drawBorder)
		{
			// A divider of -1 keeps all entries in a single panel.
			NewRadioButtonGroup grp = new NewRadioButtonGroup(label, getter, setter, cFactory, entries, - 1, drawBorder);
			return grp.getHandle();
		}
		
		public static CompHandle create(CompsFactory cFactory, Model label, Model getter, ArgProc setter, RadioButton[] entries)
		{
			NewRadioButtonGroup grp = new NewRadioButtonGroup(label, getter, setter, cFactory, entries, - 1, false);
			return grp.getHandle();
		}
		
		private NewRadioButtonGroup(Model label, Model getter, ArgProc setter, CompsFactory cf, RadioButton[] entries, int divider, bool drawBorder) : 
				base()
		{
			NewRadioButtonGroup _self = this;
			@lock = new Monitor();
			focusTransfer = CompsHelper.EMPTY_PROC;
			this.setter = setter;
			this.getter = getter;
			this.cf = cf;
			this.entries = entries;
			int n = entries.Length;
			radioButtons = new CompHandle[n];
			disposer = new MultiDisposer();
			// Runs last because createMainPanel reads entries and cf, fills radioButtons and adds
			// listeners to disposer.
			mainPanel = _self.createMainPanel(label, divider, drawBorder);
		}
		
		
		private CompHandle getHandle()
		{
			return new GroupHandle(this);
		}

		private sealed class GroupHandle : CompHandle
		{
			public void  dispose()
			{
				// Releases the selection listeners before disposing the panel itself, whereas the
				// outer dispose releases only the listeners.
				owner.disposer.dispose();
				owner.mainPanel.getHandle().dispose();
			}
			
			public Comp getComp()
			{
				return owner.mainPanel.getHandle().getComp();
			}
			
			public Proc getFocusTransfer()
			{
				return new FocusTransferProc(this);
			}
			public GroupHandle(NewRadioButtonGroup enclosing_0)
			{
				this.owner = enclosing_0;
			}
			private sealed class FocusTransferProc : Proc
			{
				/// <summary>
				/// Hands focus to the button whose item equals the current value, stopping at the
				/// first match; if no item matches, nothing gets focus.
				/// </summary>
				public void  run()
				{
					System.Object o = handle.owner.getter.get();
					for (int i = 0; i < handle.owner.entries.Length; i++)
					{
						RadioButton entry = handle.owner.entries[i];
						Err.errN(entry);
						if (entry.item.Equals(o))
						{
							CompHandle h = handle.owner.radioButtons[i];
							Err.errN(h);
							h.getFocusTransfer().run();
							break;
						}
					}
				}
				public FocusTransferProc(GroupHandle enclosing_0)
				{
					this.handle = enclosing_0;
				}
				private GroupHandle handle;
			}
			private NewRadioButtonGroup owner;
		}
		
		/// <summary>
		/// Builds a grid for entries beg..end-1 and stores each button in radioButtons at its
		/// absolute index. Each entry owns the band 2*i..2*(i+1) in the last two constraint
		/// arguments, so entry 1 spans 2..4 whether or not it has a child. Without a child, the
		/// button takes the full 0..2 span for that band.
		/// </summary>
		private CompHandle createPanel(int beg, int end, Monitor @lock)
		{
			NewRadioButtonGroup _self = this;
			Panel result = FrameworkCreator.createPanel(new NewGridLayout());
			for (int i = beg; i < end; 
				i++)
			{
				RadioButton entry = entries[i];
				Err.errN(entry);
				Action a = _self.getAction(entry);
				CompHandle h = CompsHelper.createRadioButton(cf, a);
				radioButtons[i] = h;
				SubComponent childOrNull = entry.tryGetChild();
				if (childOrNull != null)
				{
					_self.addComponents(result, h, childOrNull, 2 * i, i == end - 1);
					Model enabled = a.selectedOrNull;
					Err.errN(enabled);
					// The updater is registered on the button's selected model and also run once
					// now, so the child's enabled state matches the current value before any
					// change fires.
					Proc action = new EnabledUpdater(this, @lock, enabled, childOrNull);
					disposer.add(enabled.addListener(action));
					action.run();
				}
				else
				{
					result.add(h, NewGridLayout.createConstrain(0, 2, 2 * i, 2 * (i + 1)));
				}
			}
			
			// Focus for the panel goes through the focusTransfer field, which the constructor sets
			// to the empty proc.
			return CompHandleHelper.createHandleWithFocusTransfer(result.getHandle(), focusTransfer);
		}

		private sealed class EnabledUpdater : Proc
		{
			/// <summary>
			/// Maps the selected option to the child's enabled flag: true enables it, false and
			/// none disable it, and any other option state throws. Every updater from one
			/// createMainPanel call locks the same monitor, so their updates run one at a time.
			/// </summary>
			public void  run()
			{
				lock (monitor)
				{
					BoolOption option = (BoolOption) enabled.get();
					if (option.isNone())
					{
						child.runSetter(java.lang.Boolean.FALSE);
					}
					else if (option.isTrue())
					{
						child.runSetter(java.lang.Boolean.TRUE);
					}
					else if (option.isFalse())
					{
						child.runSetter(java.lang.Boolean.FALSE);
					}
					else
					{
						throw Err.errM(option);
					}
				}
			}
			public EnabledUpdater(NewRadioButtonGroup enclosing_0, Monitor enclosing_1_lock, Model enclosing_2_enabled, SubComponent enclosing_3_childOrNull)
			{
                this.owner = enclosing_0;
                this.monitor = enclosing_1_lock;
                this.enabled = enclosing_2_enabled;
                this.child = enclosing_3_childOrNull;
			}
			
            private NewRadioButtonGroup owner;

            public readonly Monitor monitor;
			public readonly Model enabled;
			public readonly SubComponent child;
		}
		
		/// <summary>
		/// Left and together alignments are laid out identically: the button in span 0..1 and the
		/// child in 1..2, with weight 1 on the child. Bottom alignment gives each the full 0..2
		/// span, the button in the first half of the entry's band and the child in the second;
		/// entry 2, for example, puts them at 4..5 and 5..6. The last entry in a panel uses the
		/// VERT_ZERO insets instead of VERT_GROUP.
		/// </summary>
		private void  addComponents(Panel mainPanel, CompHandle radiobutton, SubComponent subComp, int beginVConstrain, bool last)
		{
			if (subComp.isAlignedLeft())
			{
				mainPanel.add(radiobutton, NewGridLayout.createConstrain(0, 1, beginVConstrain, beginVConstrain + 2, !last?LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS:LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
				mainPanel.add(subComp.getHandle(), NewGridLayout.createConstrain(1, 2, beginVConstrain, beginVConstrain + 2, !last?LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS:LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS, 1d, 0d));
			}
			else if (subComp.isTogether())
			{
				mainPanel.add(radiobutton, NewGridLayout.createConstrain(0, 1, beginVConstrain, beginVConstrain + 2, !last?LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS:LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
				mainPanel.add(subComp.getHandle(), NewGridLayout.createConstrain(1, 2, beginVConstrain, beginVConstrain + 2, !last?LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS:LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS, 1d, 0d));
			}
			else
			{
				mainPanel.add(radiobutton, NewGridLayout.createConstrain(0, 2, beginVConstrain, beginVConstrain + 1, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
				mainPanel.add(subComp.getHandle(), NewGridLayout.createConstrain(0, 2, beginVConstrain + 1, beginVConstrain + 2, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS));
			}
		}
		
		/// <summary>
		/// The label takes band 0..1, either as the titled border or as a text label, and the
		/// buttons take band 1..2. A divider other than -1 splits the entries into 0..divider-1 and
		/// divider..end, in two panels inside one UniLayout(2, 0) panel.
		/// </summary>
		private Panel createMainPanel(Model label, int divider, bool drawBorder)
		{
			NewRadioButtonGroup _self = this;
			Monitor @lock = new Monitor();
			Panel mainPanel;
			if (drawBorder)
			{
				mainPanel = FrameworkCreator.createPanelWithBorder(BorderHelper.createPanelWithTitledBorder(label), new NewGridLayout());
			}
			else
			{
				mainPanel = FrameworkCreator.createPanel(new NewGridLayout());
				mainPanel.add(cf.createTextLabel(label), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));
			}
			
			CompHandle panelH;
			if (divider != - 1)
			{
				Panel panel = FrameworkCreator.createPanel(new UniLayout(2, 0));
				CompsHelper.addToPanel(panel, _self.createPanel(0, divider, @lock));
				CompsHelper.addToPanel(panel, _self.createPanel(divider, entries.Length, @lock));
				panelH = panel.getHandle();
			}
			else
			{
				panelH = _self.createPanel(0, entries.Length, @lock);
			}
			
			mainPanel.add(panelH, NewGridLayout.createConstrain(0, 1, 1, 2));
			return mainPanel;
		}
		
		private static System.String getString(System.Object o)
		{
			System.String s = o.ToString();
			Err.errN(s);
			return s;
		}
		
		
		
		/// <summary>
		/// Running the Action passes entry.item to the setter. Its selected model reports, as a
		/// BoolOption, whether the getter's value equals entry.item. The button has no image and no
		/// shortcut.
		/// </summary>
		private Action getAction(RadioButton entry)
		{
			Proc action = new SelectProc(this, entry);
			Filter filter = new SelectedFilter(this, entry);
			Model selected = new FilterModel(getter, filter);
			return new Action(action, ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), entry.label, entry.enabled, selected);
		}

		private sealed class SelectProc : Proc
		{
			public void  run()
			{
				owner.setter.run(entry.item);
			}
			public SelectProc(NewRadioButtonGroup enclosing_0, RadioButton enclosing_1_entry)
			{
                this.owner = enclosing_0;
                this.entry = enclosing_1_entry;
			}
			private NewRadioButtonGroup owner;
            public readonly RadioButton entry;
		}
		
		
		private sealed class SelectedFilter : Filter
		{
			public System.Object filter(System.Object o)
			{
				return BoolOptionHelper.getOption(new java.lang.Boolean(entry.item.Equals(o)));
			}
			public SelectedFilter(NewRadioButtonGroup enclosing_0, RadioButton enclosing_1_entry)
			{
                this.owner = enclosing_0;
                this.entry = enclosing_1_entry;
			}
			private NewRadioButtonGroup owner;
            public readonly RadioButton entry;
		}
		
		/// <summary>
		/// Releases only the listeners in the disposer and leaves the panel undisposed, unlike
		/// GroupHandle.dispose.
		/// </summary>
		public virtual void  dispose()
		{
			disposer.dispose();
		}
		[JavaFlags(41)]
		public class RadioButton
		{
			private readonly SubComponent childOrNull;
			[JavaFlags(18)]
			public readonly schema.runtime.datatypes.ImmObject item;
			[JavaFlags(18)]
			public readonly Model label;
			[JavaFlags(18)]
			public readonly Model enabled;
			
			
			public RadioButton(schema.runtime.datatypes.ImmObject item, Model label, Model enabled, SubComponent childOrNull)
			{
				this.item = item;
				this.label = label;
				this.enabled = enabled;
				this.childOrNull = childOrNull;
			}
			
			
			[JavaFlags(2)]
			public virtual SubComponent tryGetChild()
			{
				return childOrNull;
			}

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
            public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>
		/// True when any entry in beg..end-1 has a child, stopping at the first one found.
		/// </summary>
		private bool hasSubComponents(int beg, int end)
		{
			for (int i = beg; i < end; 
				i++)
			{
				RadioButton entry = entries[i];
				Err.errN(entry);
				if (entry.tryGetChild() != null)
				{
					return true;
				}
			}
			
			return false;
		}

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
        public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
