/*
 * Builds the menu actions that show or hide toolbars, one per toolbar type, all bound to one
 * shared model of toolbar flags. getToolbarAction looks up a label in the dictionary and builds an
 * Action with two parts. Its command asks configMM to change that type's visibility, and its state
 * is a FilterModel that passes the shared model's value through VisibilityFilter. The filter picks
 * the flag that matches the type and wraps it in a BoolOption. Both nested classes keep a
 * reference to the manager so they can reach configMM and its private helpers.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using genrap.config;
using genrap.config.ui.types;
using static genrap.logic.intf.appliers.ConfigCmd;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using Action = genrap.ui.compLib.@base.Action;
namespace genrap.ui.appLogic.mgrs
{
	public class ToolbarMgr
	{
		/// <summary>
		/// Every action's FilterModel reads this model, and VisibilityFilter casts its value to
		/// ToolbarFlags, so it must hold a ToolbarFlags value.
		/// </summary>
		private readonly Model toolbarVisM;
		private readonly Dictionary dictionary;
		private readonly genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;
		
		public ToolbarMgr(Model model, bool repositoryMode, Dictionary dictionary, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM)
		{
			this.configMM = configMM;
			this.toolbarVisM = model;
			this.dictionary = dictionary;
		}


		private Action createAction(ToolbarType type, Model name, bool isAvailable)
		{
			
			Action action = this.getAction(type, name, isAvailable);
			
			return action;
		}
		
		/// <summary>
		/// Each call builds a new command, filter and FilterModel, so actions for different types
		/// share toolbarVisM but each reads its own flag; they have no image and no shortcut.
		/// </summary>
		private Action getAction(ToolbarType type, Model label, bool isAvailable)
		{
			Proc cmd = new VisibilityToggleProc(this, type);
			Filter filter = new VisibilityFilter(this, type);
			FilterModel model = new FilterModel(this.toolbarVisM, filter);
			return new Action(cmd, ImageOption.createNone(), Shortcut.createNone(), label, new ConstModel(java.lang.Boolean.TRUE), model, isAvailable);
		}

		/// <summary>
		/// Tests the type predicates in a fixed order, and the first one that holds chooses the
		/// flag. For example, a charts type returns flags.getCharts(). Some pairs differ by name:
		/// advanced listing maps to getDataAdvance, listing to getDataToolbar and navigation to
		/// getPage.
		/// </summary>
		private bool getVisible(ToolbarFlags flags, ToolbarType type)
		{
			bool visible;
			if(type.isAdvFormatting())
			{
				visible = flags.getAdvancedFormat();
			}
			else
			{
				if(type.isAdvListingOper())
				{
					visible = flags.getDataAdvance();
				}
				else
				{
					if(type.isCharts())
					{
						visible = flags.getCharts();
					}
					else
					{
						if(type.isCondSel())
						{
							visible = flags.getCondSel();
						}
						else
						{
							if(type.isExpression())
							{
								visible = flags.getExpr();
							}
							else
							{
								if(type.isFormatting())
								{
									visible = flags.getFormat();
								}
								else
								{
									if(type.isLinks())
									{
										visible = flags.getLinks();
									}
									else
									{
										if(type.isListing())
										{
											visible = flags.getDataToolbar();
										}
										else
										{
											if(type.isNavigation())
											{
												visible = flags.getPage();
											}
											else
											{
												if(type.isOddl())
												{
													visible = flags.getOddl();
												}
												else
												{
													if(type.isRepository())
													{
														visible = flags.getRepository();
													}
													else
													{
														if(type.isRepositoryToolbox())
														{
															visible = flags.getRepositoryToolbox();
														}
														else
														{
															if(type.isStandard())
															{
																visible = flags.getStandard();
															}
															else
															{
																if(type.isTableAndBorder())
																{
																	visible = flags.getTableAndBorder();
																}
																else
																{
																	if(type.isUfsMain())
																	{
																		visible = flags.getUfsMain();
																	}
																	else
																	{
																		if(type.isUfsFilter())
																		{
																			visible = flags.getUfsFilter();
																		}
																		else
																		{
																			if(type.isView())
																			{
																				visible = flags.getView();
																			}
																			else
																			{
																				// A type that matches none of the predicates is
																				// treated as an error, not as hidden.
																				throw Err.errM(type);
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return visible;
		}

		/// <summary>
		/// Converts the flag into the BoolOption value that the FilterModel exposes.
		/// </summary>
		private BoolOption getBoolOption(bool visible)
		{
			BoolOption bo;
			if(visible)
			{
				bo = BoolOption.createTrue();
			}
			else
			{
				bo = BoolOption.createFalse();
			}
			return bo;
		}
		
		public virtual Action getToolbarAction(ToolbarProperties properties,bool isAppmenu, bool isAvailable)
		{
			
			// isAppmenu chooses the label key: the app-menu name for the application menu,
			// otherwise the toolbar's plain name.
			return this.createAction(properties.getToolbarType(), !isAppmenu?dictionary.get(properties.getName()):dictionary.get(properties.getAppMenuName()), isAvailable);
		}
		
		/// <summary>
		/// Command run by the action; it only forwards its type to configMM and leaves toolbarVisM
		/// unchanged, so any new state shows up only when that model's value changes.
		/// </summary>
		public class VisibilityToggleProc : Proc
		{
			private ToolbarMgr owner;
			public readonly ToolbarType type;

			public virtual void run()
			{
				owner.configMM.changeToolbarVisibility(type);
			}

			public VisibilityToggleProc(ToolbarMgr owner, ToolbarType type)
			{
				this.owner = owner;
				this.type = type;
			}
		}

		/// <summary>
		/// Applied by the FilterModel to each value of toolbarVisM; a value that is not
		/// ToolbarFlags makes the cast throw.
		/// </summary>
		public class VisibilityFilter : Filter
		{
			private ToolbarMgr owner;
			public readonly ToolbarType type;

			public virtual System.Object filter(Object o)
			{
				bool visible = owner.getVisible(((ToolbarFlags)o), this.type);
				return owner.getBoolOption(visible);
			}

			public VisibilityFilter(ToolbarMgr owner, ToolbarType type)
			{
				this.owner = owner;
				this.type = type;
			}
		}
	}
}
