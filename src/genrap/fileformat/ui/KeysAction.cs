/*
 * Represents a closed set of 43 named key actions as shared instances, each fixed to a variant
 * number from 0 to 42, and maps those numbers to and from fixed lower-camel-case names. Code gets
 * values from the create* factories, tests them with the is* predicates, and compares them with eq
 * or Equals. To write a value out, traverser() wraps it in a VariantTraverserImpl that reports its
 * name. To read one back, a Constr builder from constructor() takes a name through
 * VariantConstrImpl.untypedVariantConstr, turns the matching number into the shared instance in
 * done(), and hands it out in dispose(). The name tables in ToString, getVariantName and the
 * parser, and the switch in done(), share one numbering, so a change to one must be made in all of
 * them.
 */
using System;
namespace genrap
{
namespace fileformat
{
namespace ui
{

				
/// <summary>
/// Immutable tagged value with 43 variants and no payload on any of them. The variant number is the
/// whole state, so comparing, hashing and naming all work from it alone.
/// </summary>
public class KeysAction: schema.runtime.datatypes.ImmObject
				{
								/// <summary>
								/// Declared first among the static fields, so C# static
								/// initialization sets it before any of the CONST_ instances below
								/// are constructed. It is given only the type object.
								/// </summary>
								public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(KeysAction));
								
				/// <summary>
				/// Holds the same text as the class name. Being const, its value is copied into any
				/// code that reads it when that code is compiled.
				/// </summary>
				public const string TYPE_NAME = "KeysAction";
								
				/// <summary>
				/// Mixed into every hash code with XOR in GetHashCode. Changing it changes every
				/// value's hash code but never the result of Equals, which ignores it.
				/// </summary>
				private const int TYPE_HASH = 1643326826;
				
				/// <summary>
				/// Each CONST_ field is the one instance for its number. The factories and done()
				/// hand out only these fields, so two values with the same number are the same
				/// reference, and == agrees with eq.
				/// </summary>
				private static readonly genrap.fileformat.ui.KeysAction CONST_KEYUPWITHSHIFT = new KeysAction(0);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_KEYUPWITHCTRLSHIFT = new KeysAction(1);
				
				/// <summary>
				/// The numbers do not follow the key names: keyUp is 2, while keyUpWithShift is 0
				/// and keyUpWithCtrl is 3. Look a number up in the matching is* method, not by its
				/// place among similar names.
				/// </summary>
				private static readonly genrap.fileformat.ui.KeysAction CONST_KEYUP = new KeysAction(2);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_KEYUPWITHCTRL = new KeysAction(3);
				
				/// <summary>
				/// Tab has only this plain form. The set has no tab variant with Shift or Ctrl.
				/// </summary>
				private static readonly genrap.fileformat.ui.KeysAction CONST_TAB = new KeysAction(4);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_SPACEBARWITHSHIFT = new KeysAction(5);
				
				/// <summary>
				/// The unmodified spacebar variant is named spacebarWithoutShift, not spacebar.
				/// Only that full name is accepted by the parser and produced by ToString.
				/// </summary>
				private static readonly genrap.fileformat.ui.KeysAction CONST_SPACEBARWITHOUTSHIFT = new KeysAction(6);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_SPACEBARWITHCTRLSHIFT = new KeysAction(7);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_RIGHTWITHSHIFT = new KeysAction(8);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_RIGHT = new KeysAction(9);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_RIGHTWITHCTRLSHIFT = new KeysAction(10);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_RIGHTWITHCTRL = new KeysAction(11);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_PAGEUP = new KeysAction(12);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_PAGEUPWITHSHIFT = new KeysAction(13);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_PAGEUPWITHCTRLSHIFT = new KeysAction(14);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_PAGEDOWN = new KeysAction(15);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_PAGEDOWNWITHSHIFT = new KeysAction(16);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_PAGEDOWNWITHCTRLSHIFT = new KeysAction(17);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_LEFTWITHSHIFT = new KeysAction(18);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_LEFT = new KeysAction(19);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_LEFTWITHCTRL = new KeysAction(20);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_LEFTWITHCTRLSHIFT = new KeysAction(21);
				
				/// <summary>
				/// Insert appears only with Ctrl or Shift, at 22 and 23. The set has no plain
				/// insert variant, so no name "insert" is parsed.
				/// </summary>
				private static readonly genrap.fileformat.ui.KeysAction CONST_INSERTWITHCTRL = new KeysAction(22);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_INSERTWITHSHIFT = new KeysAction(23);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_HOMEWITHSHIFT = new KeysAction(24);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_HOMEWITHCTRL = new KeysAction(25);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_HOMEWITHCTRLSHIFT = new KeysAction(26);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_HOME = new KeysAction(27);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_ENTER = new KeysAction(28);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_ENTERWITHSHIFT = new KeysAction(29);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_ENTERWITHCTRL = new KeysAction(30);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_END = new KeysAction(31);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_ENDWITHCTRL = new KeysAction(32);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_ENDWITHCTRLSHIFT = new KeysAction(33);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_ENDWITHSHIFT = new KeysAction(34);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_DOWN = new KeysAction(35);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_DOWNWITHCTRL = new KeysAction(36);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_DOWNWITHSHIFT = new KeysAction(37);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_DOWNWITHCTRLSHIFT = new KeysAction(38);
				
				/// <summary>
				/// Delete has a plain form (39) and a Shift form (40) but no Ctrl form.
				/// </summary>
				private static readonly genrap.fileformat.ui.KeysAction CONST_DELETE = new KeysAction(39);
				
				private static readonly genrap.fileformat.ui.KeysAction CONST_DELETEWITHSHIFT = new KeysAction(40);
				
				/// <summary>
				/// Backspace has only this plain form, number 41.
				/// </summary>
				private static readonly genrap.fileformat.ui.KeysAction CONST_BACKSPACE = new KeysAction(41);
				
				/// <summary>
				/// The highest number. It is declared, named, matched and parsed like every other
				/// variant, so it writes out and reads back through the name "unknownVariant". A
				/// new variant numbered 43 would also need the 0 to 42 range in match, ToString,
				/// getVariantName and done() widened.
				/// </summary>
				private static readonly genrap.fileformat.ui.KeysAction CONST_UNKNOWNVARIANT = new KeysAction(42);
								
				/// <summary>
				/// Selects which key action this value is. The numbers 0 to 42 are fixed by the is*
				/// methods, the name parser in VariantConstrImpl and the switch in done(). All
				/// three must agree, or a value read back by name becomes a different action.
				/// </summary>
				private readonly int variant;
								
				/// <summary>
				/// Private, so the only instances come from the create* methods, which hand out the
				/// shared static values rather than new objects.
				/// </summary>
				private KeysAction(int variant): base()
				{
					// The only write to variant. Being readonly, it cannot change after
					// construction, which keeps the hash code of a value stable while it sits in a
					// hashed collection.
					this.variant = variant;
				}
				
				/// <summary>
				/// Returns the shared instance for 0 instead of allocating. Every call gives the
				/// same reference, so the result can be kept and compared by reference.
				/// </summary>
				public static genrap.fileformat.ui.KeysAction createKeyUpWithShift()
				{
					return KeysAction.CONST_KEYUPWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createKeyUpWithCtrlShift()
				{
					return KeysAction.CONST_KEYUPWITHCTRLSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createKeyUp()
				{
					// Gives CONST_KEYUP, whose variant is 2, so isKeyUp() is true for it and
					// ToString returns "keyUp".
					return KeysAction.CONST_KEYUP;
				}
				
				public static genrap.fileformat.ui.KeysAction createKeyUpWithCtrl()
				{
					return KeysAction.CONST_KEYUPWITHCTRL;
				}
				
				public static genrap.fileformat.ui.KeysAction createTab()
				{
					// Gives the instance numbered 4. done() reaches this call when the parsed name
					// is "tab".
					return KeysAction.CONST_TAB;
				}
				
				public static genrap.fileformat.ui.KeysAction createSpacebarWithShift()
				{
					return KeysAction.CONST_SPACEBARWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createSpacebarWithoutShift()
				{
					// Returns number 6. Its name, both written and parsed, is
					// "spacebarWithoutShift".
					return KeysAction.CONST_SPACEBARWITHOUTSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createSpacebarWithCtrlShift()
				{
					return KeysAction.CONST_SPACEBARWITHCTRLSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createRightWithShift()
				{
					return KeysAction.CONST_RIGHTWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createRight()
				{
					// Number 9. ToString gives "right", and the parser maps "right" back to 9, so
					// the value round-trips.
					return KeysAction.CONST_RIGHT;
				}
				
				public static genrap.fileformat.ui.KeysAction createRightWithCtrlShift()
				{
					return KeysAction.CONST_RIGHTWITHCTRLSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createRightWithCtrl()
				{
					return KeysAction.CONST_RIGHTWITHCTRL;
				}
				
				public static genrap.fileformat.ui.KeysAction createPageUp()
				{
					return KeysAction.CONST_PAGEUP;
				}
				
				public static genrap.fileformat.ui.KeysAction createPageUpWithShift()
				{
					return KeysAction.CONST_PAGEUPWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createPageUpWithCtrlShift()
				{
					return KeysAction.CONST_PAGEUPWITHCTRLSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createPageDown()
				{
					// Number 15. Its is* check is isPageDown and its case in done() is 15. All
					// three must keep the same number.
					return KeysAction.CONST_PAGEDOWN;
				}
				
				public static genrap.fileformat.ui.KeysAction createPageDownWithShift()
				{
					return KeysAction.CONST_PAGEDOWNWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createPageDownWithCtrlShift()
				{
					return KeysAction.CONST_PAGEDOWNWITHCTRLSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createLeftWithShift()
				{
					return KeysAction.CONST_LEFTWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createLeft()
				{
					// Number 19. The parser matches "left" only as a whole string, so it never
					// returns this value for "leftWithCtrl".
					return KeysAction.CONST_LEFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createLeftWithCtrl()
				{
					return KeysAction.CONST_LEFTWITHCTRL;
				}
				
				public static genrap.fileformat.ui.KeysAction createLeftWithCtrlShift()
				{
					return KeysAction.CONST_LEFTWITHCTRLSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createInsertWithCtrl()
				{
					return KeysAction.CONST_INSERTWITHCTRL;
				}
				
				public static genrap.fileformat.ui.KeysAction createInsertWithShift()
				{
					return KeysAction.CONST_INSERTWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createHomeWithShift()
				{
					return KeysAction.CONST_HOMEWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createHomeWithCtrl()
				{
					return KeysAction.CONST_HOMEWITHCTRL;
				}
				
				public static genrap.fileformat.ui.KeysAction createHomeWithCtrlShift()
				{
					return KeysAction.CONST_HOMEWITHCTRLSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createHome()
				{
					// Number 27. It is declared after the three Home variants with modifiers (24
					// to 26), not before them.
					return KeysAction.CONST_HOME;
				}
				
				public static genrap.fileformat.ui.KeysAction createEnter()
				{
					// Number 28. The parser maps "enter" to 28, and done() case 28 calls this
					// method.
					return KeysAction.CONST_ENTER;
				}
				
				public static genrap.fileformat.ui.KeysAction createEnterWithShift()
				{
					return KeysAction.CONST_ENTERWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createEnterWithCtrl()
				{
					return KeysAction.CONST_ENTERWITHCTRL;
				}
				
				public static genrap.fileformat.ui.KeysAction createEnd()
				{
					// Number 31. It comes before its modifier forms: endWithCtrl 32,
					// endWithCtrlShift 33, endWithShift 34.
					return KeysAction.CONST_END;
				}
				
				public static genrap.fileformat.ui.KeysAction createEndWithCtrl()
				{
					return KeysAction.CONST_ENDWITHCTRL;
				}
				
				public static genrap.fileformat.ui.KeysAction createEndWithCtrlShift()
				{
					return KeysAction.CONST_ENDWITHCTRLSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createEndWithShift()
				{
					return KeysAction.CONST_ENDWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createDown()
				{
					// Number 35. For example, the name "down" is parsed to 35, then done() calls
					// this method and stores CONST_DOWN.
					return KeysAction.CONST_DOWN;
				}
				
				public static genrap.fileformat.ui.KeysAction createDownWithCtrl()
				{
					return KeysAction.CONST_DOWNWITHCTRL;
				}
				
				public static genrap.fileformat.ui.KeysAction createDownWithShift()
				{
					return KeysAction.CONST_DOWNWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createDownWithCtrlShift()
				{
					return KeysAction.CONST_DOWNWITHCTRLSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createDelete()
				{
					return KeysAction.CONST_DELETE;
				}
				
				public static genrap.fileformat.ui.KeysAction createDeleteWithShift()
				{
					return KeysAction.CONST_DELETEWITHSHIFT;
				}
				
				public static genrap.fileformat.ui.KeysAction createBackspace()
				{
					// Number 41. ToString and getVariantName both give "backspace" for it.
					return KeysAction.CONST_BACKSPACE;
				}
				
				public static genrap.fileformat.ui.KeysAction createUnknownVariant()
				{
					// Number 42, the last one. The is* chains in match, ToString and
					// getVariantName reach this test only after 42 earlier checks have failed.
					return KeysAction.CONST_UNKNOWNVARIANT;
				}
				
				/// <summary>
				/// Visits the variants in number order with empty branches. It completes normally
				/// for any variant from 0 to 42 and throws through Err.errM for any other number.
				/// The order of tests does not matter, because each variant number satisfies
				/// exactly one is* check.
				/// </summary>
				public virtual void match()
				{
					// Each test reads variant again through a virtual is* call. Variant 0 leaves
					// after one check, and variant 42 passes 42 failing checks before its branch.
					if (this.isKeyUpWithShift())
					{
					}
					else
					{
						if (this.isKeyUpWithCtrlShift())
						{
						}
						else
						{
							if (this.isKeyUp())
							{
							}
							else
							{
								if (this.isKeyUpWithCtrl())
								{
								}
								else
								{
									if (this.isTab())
									{
									}
									else
									{
										if (this.isSpacebarWithShift())
										{
										}
										else
										{
											if (this.isSpacebarWithoutShift())
											{
											}
											else
											{
												if (this.isSpacebarWithCtrlShift())
												{
												}
												else
												{
													if (this.isRightWithShift())
													{
													}
													else
													{
														if (this.isRight())
														{
														}
														else
														{
															if (this.isRightWithCtrlShift())
															{
															}
															else
															{
																if (this.isRightWithCtrl())
																{
																}
																else
																{
																	if (this.isPageUp())
																	{
																	}
																	else
																	{
																		if (this.isPageUpWithShift())
																		{
																		}
																		else
																		{
																			if (this.isPageUpWithCtrlShift())
																			{
																			}
																			else
																			{
																				if (this.isPageDown())
																				{
																				}
																				else
																				{
																					if (this.isPageDownWithShift())
																					{
																					}
																					else
																					{
																						if (this.isPageDownWithCtrlShift())
																						{
																						}
																						else
																						{
																							if (this.isLeftWithShift())
																							{
																							}
																							else
																							{
																								if (this.isLeft())
																								{
																								}
																								else
																								{
																									if (this.isLeftWithCtrl())
																									{
																									}
																									else
																									{
																										if (this.isLeftWithCtrlShift())
																										{
																										}
																										else
																										{
																											if (this.isInsertWithCtrl())
																											{
																											}
																											else
																											{
																												if (this.isInsertWithShift())
																												{
																												}
																												else
																												{
																													if (this.isHomeWithShift())
																													{
																													}
																													else
																													{
																														if (this.isHomeWithCtrl())
																														{
																														}
																														else
																														{
																															if (this.isHomeWithCtrlShift())
																															{
																															}
																															else
																															{
																																if (this.isHome())
																																{
																																}
																																else
																																{
																																	if (this.isEnter())
																																	{
																																	}
																																	else
																																	{
																																		if (this.isEnterWithShift())
																																		{
																																		}
																																		else
																																		{
																																			if (this.isEnterWithCtrl())
																																			{
																																			}
																																			else
																																			{
																																				if (this.isEnd())
																																				{
																																				}
																																				else
																																				{
																																					if (this.isEndWithCtrl())
																																					{
																																					}
																																					else
																																					{
																																						if (this.isEndWithCtrlShift())
																																						{
																																						}
																																						else
																																						{
																																							if (this.isEndWithShift())
																																							{
																																							}
																																							else
																																							{
																																								if (this.isDown())
																																								{
																																								}
																																								else
																																								{
																																									if (this.isDownWithCtrl())
																																									{
																																									}
																																									else
																																									{
																																										if (this.isDownWithShift())
																																										{
																																										}
																																										else
																																										{
																																											if (this.isDownWithCtrlShift())
																																											{
																																											}
																																											else
																																											{
																																												if (this.isDelete())
																																												{
																																												}
																																												else
																																												{
																																													if (this.isDeleteWithShift())
																																													{
																																													}
																																													else
																																													{
																																														if (this.isBackspace())
																																														{
																																														}
																																														else
																																														{
																																															// When this succeeds the method returns with nothing
																																															// done, as for every other valid number. Only a
																																															// number outside 0 to 42 reaches the else branch.
																																															if (this.isUnknownVariant())
																																															{
																																															}
																																															else
																																															{
																																																// Reached only when variant lies outside 0 to 42.
																																																throw ocean.common.Err.errM(this);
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
				
				public virtual bool isKeyUpWithShift()
				{
					// Each is* method tests one variant number. Exactly one of them is true for
					// any variant from 0 to 42.
					return (!(this.variant == 0))?false:true;
				}
				
				/// <summary>
				/// The form (!(variant == 1)) ? false : true gives the same result as variant == 1.
				/// Every is* method and eq use this form.
				/// </summary>
				public virtual bool isKeyUpWithCtrlShift()
				{
					return (!(this.variant == 1))?false:true;
				}
				
				public virtual bool isKeyUp()
				{
					// True only for CONST_KEYUP, the one instance built with 2.
					return (!(this.variant == 2))?false:true;
				}
				
				public virtual bool isKeyUpWithCtrl()
				{
					return (!(this.variant == 3))?false:true;
				}
				
				public virtual bool isTab()
				{
					// True only for the tab instance. ToString, getVariantName and match call it
					// fifth, after numbers 0 to 3 have failed.
					return (!(this.variant == 4))?false:true;
				}
				
				public virtual bool isSpacebarWithShift()
				{
					return (!(this.variant == 5))?false:true;
				}
				
				public virtual bool isSpacebarWithoutShift()
				{
					return (!(this.variant == 6))?false:true;
				}
				
				public virtual bool isSpacebarWithCtrlShift()
				{
					return (!(this.variant == 7))?false:true;
				}
				
				public virtual bool isRightWithShift()
				{
					return (!(this.variant == 8))?false:true;
				}
				
				public virtual bool isRight()
				{
					// True only for number 9. The right-arrow variants are 8 to 11, but not in the
					// order plain, Shift, Ctrl.
					return (!(this.variant == 9))?false:true;
				}
				
				public virtual bool isRightWithCtrlShift()
				{
					return (!(this.variant == 10))?false:true;
				}
				
				public virtual bool isRightWithCtrl()
				{
					return (!(this.variant == 11))?false:true;
				}
				
				public virtual bool isPageUp()
				{
					return (!(this.variant == 12))?false:true;
				}
				
				public virtual bool isPageUpWithShift()
				{
					return (!(this.variant == 13))?false:true;
				}
				
				public virtual bool isPageUpWithCtrlShift()
				{
					return (!(this.variant == 14))?false:true;
				}
				
				public virtual bool isPageDown()
				{
					return (!(this.variant == 15))?false:true;
				}
				
				public virtual bool isPageDownWithShift()
				{
					return (!(this.variant == 16))?false:true;
				}
				
				public virtual bool isPageDownWithCtrlShift()
				{
					return (!(this.variant == 17))?false:true;
				}
				
				public virtual bool isLeftWithShift()
				{
					return (!(this.variant == 18))?false:true;
				}
				
				public virtual bool isLeft()
				{
					// True only for number 19. The left-arrow variants are 18 to 21 and put Ctrl
					// (20) before Ctrl+Shift (21), unlike the right-arrow group.
					return (!(this.variant == 19))?false:true;
				}
				
				public virtual bool isLeftWithCtrl()
				{
					return (!(this.variant == 20))?false:true;
				}
				
				public virtual bool isLeftWithCtrlShift()
				{
					return (!(this.variant == 21))?false:true;
				}
				
				public virtual bool isInsertWithCtrl()
				{
					return (!(this.variant == 22))?false:true;
				}
				
				public virtual bool isInsertWithShift()
				{
					return (!(this.variant == 23))?false:true;
				}
				
				public virtual bool isHomeWithShift()
				{
					return (!(this.variant == 24))?false:true;
				}
				
				public virtual bool isHomeWithCtrl()
				{
					return (!(this.variant == 25))?false:true;
				}
				
				public virtual bool isHomeWithCtrlShift()
				{
					return (!(this.variant == 26))?false:true;
				}
				
				public virtual bool isHome()
				{
					// True only for 27, the plain Home variant, which sits after Home's three
					// modifier forms.
					return (!(this.variant == 27))?false:true;
				}
				
				public virtual bool isEnter()
				{
					return (!(this.variant == 28))?false:true;
				}
				
				public virtual bool isEnterWithShift()
				{
					return (!(this.variant == 29))?false:true;
				}
				
				public virtual bool isEnterWithCtrl()
				{
					return (!(this.variant == 30))?false:true;
				}
				
				public virtual bool isEnd()
				{
					return (!(this.variant == 31))?false:true;
				}
				
				public virtual bool isEndWithCtrl()
				{
					return (!(this.variant == 32))?false:true;
				}
				
				public virtual bool isEndWithCtrlShift()
				{
					return (!(this.variant == 33))?false:true;
				}
				
				public virtual bool isEndWithShift()
				{
					return (!(this.variant == 34))?false:true;
				}
				
				public virtual bool isDown()
				{
					// True only for 35. The down-arrow variants are 35 to 38, with 35 and 36
					// sharing no hash code with the others but 37 and 38 sharing theirs with 42
					// and 41.
					return (!(this.variant == 35))?false:true;
				}
				
				public virtual bool isDownWithCtrl()
				{
					return (!(this.variant == 36))?false:true;
				}
				
				public virtual bool isDownWithShift()
				{
					return (!(this.variant == 37))?false:true;
				}
				
				public virtual bool isDownWithCtrlShift()
				{
					return (!(this.variant == 38))?false:true;
				}
				
				public virtual bool isDelete()
				{
					return (!(this.variant == 39))?false:true;
				}
				
				public virtual bool isDeleteWithShift()
				{
					return (!(this.variant == 40))?false:true;
				}
				
				public virtual bool isBackspace()
				{
					// True only for 41. Its hash code equals that of 38, since 41 + 38 = 79, but
					// eq still tells them apart because it compares numbers.
					return (!(this.variant == 41))?false:true;
				}
				
				public virtual bool isUnknownVariant()
				{
					// True only for 42, the highest number handed out by any factory.
					return (!(this.variant == 42))?false:true;
				}
				
				/// <summary>
				/// The names returned here are the same strings that untypedVariantConstr accepts
				/// and getVariantName returns. Changing one of them breaks reading values back by
				/// name.
				/// </summary>
				public override string ToString()
				{
					// Tests run in number order, so variant 0 returns after one is* call and
					// variant 42 after 43. Every instance comes from a static field built with 0
					// to 42, so one of these branches always returns for them.
					if (this.isKeyUpWithShift())
					{
						// Each returned string must match, character for character, the string the
						// parser compares for the same number. Otherwise writing then reading a
						// value gives a different value or fails.
						return "keyUpWithShift";
					}

					if (this.isKeyUpWithCtrlShift())
					{
						return "keyUpWithCtrlShift";
					}

					if (this.isKeyUp())
					{
						return "keyUp";
					}

					if (this.isKeyUpWithCtrl())
					{
						return "keyUpWithCtrl";
					}

					if (this.isTab())
					{
						// The name for number 4. It is also the shortest accepted name, along with
						// "left", "home" and "down" at four characters.
						return "tab";
					}

					if (this.isSpacebarWithShift())
					{
						return "spacebarWithShift";
					}

					if (this.isSpacebarWithoutShift())
					{
						return "spacebarWithoutShift";
					}

					if (this.isSpacebarWithCtrlShift())
					{
						return "spacebarWithCtrlShift";
					}

					if (this.isRightWithShift())
					{
						return "rightWithShift";
					}

					if (this.isRight())
					{
						// Returned for 9. Changing this string alone would make "right" unreadable
						// by the parser, which still expects the old spelling.
						return "right";
					}

					if (this.isRightWithCtrlShift())
					{
						return "rightWithCtrlShift";
					}

					if (this.isRightWithCtrl())
					{
						return "rightWithCtrl";
					}

					if (this.isPageUp())
					{
						return "pageUp";
					}

					if (this.isPageUpWithShift())
					{
						return "pageUpWithShift";
					}

					if (this.isPageUpWithCtrlShift())
					{
						return "pageUpWithCtrlShift";
					}

					if (this.isPageDown())
					{
						return "pageDown";
					}

					if (this.isPageDownWithShift())
					{
						return "pageDownWithShift";
					}

					if (this.isPageDownWithCtrlShift())
					{
						return "pageDownWithCtrlShift";
					}

					if (this.isLeftWithShift())
					{
						return "leftWithShift";
					}

					if (this.isLeft())
					{
						return "left";
					}

					if (this.isLeftWithCtrl())
					{
						return "leftWithCtrl";
					}

					if (this.isLeftWithCtrlShift())
					{
						return "leftWithCtrlShift";
					}

					if (this.isInsertWithCtrl())
					{
						return "insertWithCtrl";
					}

					if (this.isInsertWithShift())
					{
						return "insertWithShift";
					}

					if (this.isHomeWithShift())
					{
						return "homeWithShift";
					}

					if (this.isHomeWithCtrl())
					{
						return "homeWithCtrl";
					}

					if (this.isHomeWithCtrlShift())
					{
						return "homeWithCtrlShift";
					}

					if (this.isHome())
					{
						// Returned for 27. The parser also accepts "home" and maps it to 27.
						return "home";
					}

					if (this.isEnter())
					{
						return "enter";
					}

					if (this.isEnterWithShift())
					{
						return "enterWithShift";
					}

					if (this.isEnterWithCtrl())
					{
						return "enterWithCtrl";
					}

					if (this.isEnd())
					{
						return "end";
					}

					if (this.isEndWithCtrl())
					{
						return "endWithCtrl";
					}

					if (this.isEndWithCtrlShift())
					{
						return "endWithCtrlShift";
					}

					if (this.isEndWithShift())
					{
						return "endWithShift";
					}

					if (this.isDown())
					{
						return "down";
					}

					if (this.isDownWithCtrl())
					{
						return "downWithCtrl";
					}

					if (this.isDownWithShift())
					{
						return "downWithShift";
					}

					if (this.isDownWithCtrlShift())
					{
						return "downWithCtrlShift";
					}

					if (this.isDelete())
					{
						return "delete";
					}

					if (this.isDeleteWithShift())
					{
						return "deleteWithShift";
					}

					if (this.isBackspace())
					{
						return "backspace";
					}

					if (this.isUnknownVariant())
					{
						// Returned for 42. It is an ordinary name here, not a fallback: values
						// outside 0 to 42 do not get this name, they throw below.
						return "unknownVariant";
					}

					// Reached only when variant lies outside 0 to 42.
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Equality depends only on the variant number, not on reference identity. Two
				/// KeysAction objects with the same variant are therefore equal even if they are
				/// separate instances. A null argument gives false instead of throwing.
				/// </summary>
				public virtual bool eq(genrap.fileformat.ui.KeysAction obj)
				{
					// A null check comes first, so eq(null) returns false rather than failing when
					// it reads obj.variant.
					if (obj == null)
					{
						return false;
					}

					// Compares the stored numbers only. Since each number has one shared instance,
					// this agrees with comparing references for every value the factories give.
					return (!(this.variant == obj.variant))?false:true;
				}
				
				/// <summary>
				/// Returns false for null and for any object that is not a KeysAction. Otherwise it
				/// defers to eq, which keeps Equals consistent with GetHashCode, since both read
				/// only variant.
				/// </summary>
				public override bool Equals(object obj)
				{
					// Because || short-circuits, the cast runs only after the is test has
					// succeeded, so it cannot throw InvalidCastException. A null argument fails
					// the is test and returns false.
					return (!(obj is genrap.fileformat.ui.KeysAction) || !this.eq(((genrap.fileformat.ui.KeysAction) obj)))?false:true;
				}
				
				/// <summary>
				/// The expression groups as (variant * (variant - 79) + 1601) ^ TYPE_HASH, because
				/// * binds before +, and + binds before ^. For variant 0 that is 1601 ^ TYPE_HASH.
				/// For variant 1 it is 1523 ^ TYPE_HASH. For variant 42 it is (-1554 + 1601) = 47,
				/// then ^ TYPE_HASH. The product is symmetric around 39.5, so the pairs 37/42,
				/// 38/41 and 39/40 share a hash. That is allowed, since Equals still tells them
				/// apart by variant.
				/// </summary>
				public override int GetHashCode()
				{
					// Another worked case: for variant 9 the left operand is 9 * (9 - 79) + 1601 =
					// -630 + 1601 = 971. Across 0 to 42 that operand stays between 41 (variants 39
					// and 40, both -1560 + 1601) and 1601 (variant 0), so the arithmetic never
					// overflows an int.
					return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
				}
				
				public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
				{
					// Builds a new wrapper on each call. The wrapper keeps a reference to this
					// value and reads its number only when getVariantName is called.
					return new schema.runtime.accessors.traversers.SchemaTraverser(new KeysAction.VariantTraverserImpl(this));
				}
				
				public static genrap.fileformat.ui.KeysAction.Constr constructor()
				{
					// Each call gives a fresh builder with no number chosen and no result. Reading
					// several values needs one builder each, because both steps of a builder may
					// run only once.
					return new KeysAction.Constr();
				}
				
				/// <summary>
				/// Builds a KeysAction from a variant name in three steps. First,
				/// untypedVariantConstr picks the variant. Then done() makes the value. Finally,
				/// dispose() returns it. Each builder yields one value and cannot be reused.
				/// </summary>
				public class Constr
				{
					/// <summary>
					/// Holds -1 or a number from 0 to 42. Only untypedVariantConstr writes it, and
					/// done() reads it to choose the factory.
					/// </summary>
					private int chosen;
										
					/// <summary>
					/// Only done() sets it, to one of the shared instances. dispose() reads it and
					/// never clears it.
					/// </summary>
					private genrap.fileformat.ui.KeysAction resultOrNull;

					public Constr(): base()
					{
						// -1 means no variant has been chosen yet. done() falls into its default
						// case and throws if it is called while chosen is still -1.
						this.chosen = - 1;
						// Remains null until done() succeeds. dispose() relies on this to detect a
						// build that was never finished.
						this.resultOrNull = null;
					}
					
					public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
					{
						// Every call wraps this same builder. Two UntypedConstr objects from one
						// builder therefore share chosen and resultOrNull, so a name set through
						// one blocks setting a name through the other.
						return new schema.runtime.accessors.constructors.UntypedConstr(new KeysAction.Constr.VariantConstrImpl(this));
					}
					
					/// <summary>
					/// Throws unless done() has already stored a result.
					/// </summary>
					public virtual genrap.fileformat.ui.KeysAction dispose()
					{
						// The argument is true exactly when a result exists. For example, calling
						// dispose straight after constructor() fails, because resultOrNull is
						// still null.
						schema.runtime.err.SchemaException.ensure(!(this.resultOrNull == null)?true:false);
						// Gives back the shared instance that done() stored. Since nothing clears
						// the field, a second dispose call returns the same value again.
						return this.resultOrNull;
					}
					
					public class VariantConstrImpl: schema.runtime.accessors.constructors.VariantConstr
					{
						/// <summary>
						/// Holds all of the build state. This object only writes owner.chosen and
						/// owner.resultOrNull and keeps nothing of its own.
						/// </summary>
						private genrap.fileformat.ui.KeysAction.Constr owner;
						
						/// <summary>
						/// No variant carries a value, so a typed variant constructor has nothing
						/// to build. This method always throws.
						/// </summary>
						public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
						{
							// Ignores variantName and throws even for a valid name such as "tab".
							// It writes nothing, so chosen keeps its value and the builder can
							// still be used through untypedVariantConstr.
							throw schema.runtime.err.SchemaException.err();
						}
						
						/// <summary>
						/// Throws if a variant was already chosen on this builder, so a name can be
						/// set only once. Names match case-sensitively and must be spelled exactly
						/// as ToString writes them. Any other name throws. A null name throws
						/// NullReferenceException from the Equals call.
						/// </summary>
						public virtual void untypedVariantConstr(string variantName)
						{
							// The check passes only while chosen is still -1. For example, setting
							// "tab" and then "enter" on one builder fails on the second call and
							// leaves chosen at 4.
							schema.runtime.err.SchemaException.ensure((this.owner.chosen == - 1)?true:false);
							// A name is compared against up to 43 strings in this order, and
							// "unknownVariant" needs all 43. A name that matches none throws
							// before any write, so chosen stays -1 and a later call with a valid
							// name still passes the check above.
							if (variantName.Equals("keyUpWithShift"))
							{
								this.owner.chosen = 0;
							}
							else
							{
								if (variantName.Equals("keyUpWithCtrlShift"))
								{
									this.owner.chosen = 1;
								}
								else
								{
									// String.Equals compares whole strings, so "keyUp" matches
									// only itself and never "keyUpWithShift" or "keyUpWithCtrl".
									// The order of these tests therefore does not change which
									// number a name gets.
									if (variantName.Equals("keyUp"))
									{
										this.owner.chosen = 2;
									}
									else
									{
										if (variantName.Equals("keyUpWithCtrl"))
										{
											this.owner.chosen = 3;
										}
										else
										{
											// "tab" gives 4, the same number that isTab tests and
											// that done() case 4 turns into CONST_TAB.
											if (variantName.Equals("tab"))
											{
												this.owner.chosen = 4;
											}
											else
											{
												if (variantName.Equals("spacebarWithShift"))
												{
													this.owner.chosen = 5;
												}
												else
												{
													// Only the full spelling "spacebarWithoutShift"
													// reaches 6. A bare "spacebar" matches nothing and
													// throws at the end of the chain.
													if (variantName.Equals("spacebarWithoutShift"))
													{
														this.owner.chosen = 6;
													}
													else
													{
														if (variantName.Equals("spacebarWithCtrlShift"))
														{
															this.owner.chosen = 7;
														}
														else
														{
															if (variantName.Equals("rightWithShift"))
															{
																this.owner.chosen = 8;
															}
															else
															{
																// "right" is tested after "rightWithShift" but
																// before "rightWithCtrlShift". Whole-string matching
																// keeps each of the three from catching another.
																if (variantName.Equals("right"))
																{
																	this.owner.chosen = 9;
																}
																else
																{
																	if (variantName.Equals("rightWithCtrlShift"))
																	{
																		this.owner.chosen = 10;
																	}
																	else
																	{
																		if (variantName.Equals("rightWithCtrl"))
																		{
																			this.owner.chosen = 11;
																		}
																		else
																		{
																			if (variantName.Equals("pageUp"))
																			{
																				this.owner.chosen = 12;
																			}
																			else
																			{
																				if (variantName.Equals("pageUpWithShift"))
																				{
																					this.owner.chosen = 13;
																				}
																				else
																				{
																					if (variantName.Equals("pageUpWithCtrlShift"))
																					{
																						this.owner.chosen = 14;
																					}
																					else
																					{
																						if (variantName.Equals("pageDown"))
																						{
																							this.owner.chosen = 15;
																						}
																						else
																						{
																							if (variantName.Equals("pageDownWithShift"))
																							{
																								this.owner.chosen = 16;
																							}
																							else
																							{
																								if (variantName.Equals("pageDownWithCtrlShift"))
																								{
																									this.owner.chosen = 17;
																								}
																								else
																								{
																									if (variantName.Equals("leftWithShift"))
																									{
																										this.owner.chosen = 18;
																									}
																									else
																									{
																										// "left" gives 19. Unlike the right-arrow group, the
																										// plain form here comes second, after
																										// "leftWithShift".
																										if (variantName.Equals("left"))
																										{
																											this.owner.chosen = 19;
																										}
																										else
																										{
																											if (variantName.Equals("leftWithCtrl"))
																											{
																												this.owner.chosen = 20;
																											}
																											else
																											{
																												if (variantName.Equals("leftWithCtrlShift"))
																												{
																													this.owner.chosen = 21;
																												}
																												else
																												{
																													// No plain "insert" is tested, so that name falls
																													// through every comparison and throws.
																													if (variantName.Equals("insertWithCtrl"))
																													{
																														this.owner.chosen = 22;
																													}
																													else
																													{
																														if (variantName.Equals("insertWithShift"))
																														{
																															this.owner.chosen = 23;
																														}
																														else
																														{
																															if (variantName.Equals("homeWithShift"))
																															{
																																this.owner.chosen = 24;
																															}
																															else
																															{
																																if (variantName.Equals("homeWithCtrl"))
																																{
																																	this.owner.chosen = 25;
																																}
																																else
																																{
																																	if (variantName.Equals("homeWithCtrlShift"))
																																	{
																																		this.owner.chosen = 26;
																																	}
																																	else
																																	{
																																		// "home" is checked only after its three modifier
																																		// forms. Exact matching means that order is not
																																		// needed for the result.
																																		if (variantName.Equals("home"))
																																		{
																																			this.owner.chosen = 27;
																																		}
																																		else
																																		{
																																			if (variantName.Equals("enter"))
																																			{
																																				this.owner.chosen = 28;
																																			}
																																			else
																																			{
																																				if (variantName.Equals("enterWithShift"))
																																				{
																																					this.owner.chosen = 29;
																																				}
																																				else
																																				{
																																					if (variantName.Equals("enterWithCtrl"))
																																					{
																																						this.owner.chosen = 30;
																																					}
																																					else
																																					{
																																						// "end" maps to 31. Matching is on whole strings, so
																																						// it is not confused with "endWithCtrl" (32),
																																						// "endWithCtrlShift" (33) or "endWithShift" (34).
																																						if (variantName.Equals("end"))
																																						{
																																							this.owner.chosen = 31;
																																						}
																																						else
																																						{
																																							if (variantName.Equals("endWithCtrl"))
																																							{
																																								this.owner.chosen = 32;
																																							}
																																							else
																																							{
																																								if (variantName.Equals("endWithCtrlShift"))
																																								{
																																									this.owner.chosen = 33;
																																								}
																																								else
																																								{
																																									if (variantName.Equals("endWithShift"))
																																									{
																																										this.owner.chosen = 34;
																																									}
																																									else
																																									{
																																										// Worked trace: "down" sets chosen to 35, done()
																																										// case 35 stores CONST_DOWN, dispose returns it, and
																																										// its ToString gives "down" again.
																																										if (variantName.Equals("down"))
																																										{
																																											this.owner.chosen = 35;
																																										}
																																										else
																																										{
																																											if (variantName.Equals("downWithCtrl"))
																																											{
																																												this.owner.chosen = 36;
																																											}
																																											else
																																											{
																																												if (variantName.Equals("downWithShift"))
																																												{
																																													this.owner.chosen = 37;
																																												}
																																												else
																																												{
																																													if (variantName.Equals("downWithCtrlShift"))
																																													{
																																														this.owner.chosen = 38;
																																													}
																																													else
																																													{
																																														if (variantName.Equals("delete"))
																																														{
																																															this.owner.chosen = 39;
																																														}
																																														else
																																														{
																																															if (variantName.Equals("deleteWithShift"))
																																															{
																																																this.owner.chosen = 40;
																																															}
																																															else
																																															{
																																																if (variantName.Equals("backspace"))
																																																{
																																																	this.owner.chosen = 41;
																																																}
																																																else
																																																{
																																																	// The last name tested. It maps to 42 like any other
																																																	// name. It is not a catch-all for unmatched input,
																																																	// which throws instead.
																																																	if (variantName.Equals("unknownVariant"))
																																																	{
																																																		this.owner.chosen = 42;
																																																	}
																																																	else
																																																	{
																																																		// No known variant name matched.
																																																		throw schema.runtime.err.SchemaException.err();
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
						
						/// <summary>
						/// Throws if a result already exists, so done() can be called only once per
						/// builder. The variant number chosen here is mapped to the factory with
						/// the same number in the is* methods.
						/// </summary>
						public virtual void done()
						{
							// The check passes only while no result is stored, so a second done()
							// on the same builder fails and the first result stays in place. It
							// does not test chosen; that is left to the switch's default case.
							schema.runtime.err.SchemaException.ensure((!(this.owner.resultOrNull == null))?false:true);
							// Each case must call the factory whose instance carries the same
							// number. Case 2, for example, calls createKeyUp, whose instance makes
							// isKeyUp true and prints as "keyUp".
							switch (this.owner.chosen)
							{
								case 0:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createKeyUpWithShift();
									break;
								case 1:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createKeyUpWithCtrlShift();
									break;
								// Worked trace: the name "keyUp" sets chosen to 2, this case
								// stores CONST_KEYUP, and dispose hands that instance out.
								case 2:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createKeyUp();
									break;
								case 3:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createKeyUpWithCtrl();
									break;
								// Case 4 gives the tab instance. A mismatch here, such as calling
								// another factory, would make "tab" read back as a different
								// value.
								case 4:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createTab();
									break;
								case 5:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createSpacebarWithShift();
									break;
								case 6:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createSpacebarWithoutShift();
									break;
								case 7:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createSpacebarWithCtrlShift();
									break;
								case 8:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createRightWithShift();
									break;
								case 9:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createRight();
									break;
								case 10:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createRightWithCtrlShift();
									break;
								case 11:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createRightWithCtrl();
									break;
								case 12:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createPageUp();
									break;
								case 13:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createPageUpWithShift();
									break;
								case 14:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createPageUpWithCtrlShift();
									break;
								case 15:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createPageDown();
									break;
								case 16:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createPageDownWithShift();
									break;
								case 17:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createPageDownWithCtrlShift();
									break;
								case 18:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createLeftWithShift();
									break;
								// Case 19 pairs with the name "left" and with isLeft.
								case 19:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createLeft();
									break;
								case 20:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createLeftWithCtrl();
									break;
								case 21:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createLeftWithCtrlShift();
									break;
								case 22:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createInsertWithCtrl();
									break;
								case 23:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createInsertWithShift();
									break;
								case 24:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createHomeWithShift();
									break;
								case 25:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createHomeWithCtrl();
									break;
								case 26:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createHomeWithCtrlShift();
									break;
								case 27:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createHome();
									break;
								case 28:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createEnter();
									break;
								case 29:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createEnterWithShift();
									break;
								case 30:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createEnterWithCtrl();
									break;
								case 31:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createEnd();
									break;
								case 32:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createEndWithCtrl();
									break;
								case 33:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createEndWithCtrlShift();
									break;
								case 34:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createEndWithShift();
									break;
								// Case 35 pairs with the name "down". The down-arrow cases run
								// from 35 to 38 in the order plain, Ctrl, Shift, Ctrl+Shift.
								case 35:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createDown();
									break;
								case 36:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createDownWithCtrl();
									break;
								case 37:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createDownWithShift();
									break;
								case 38:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createDownWithCtrlShift();
									break;
								case 39:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createDelete();
									break;
								case 40:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createDeleteWithShift();
									break;
								case 41:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createBackspace();
									break;
								// The last valid case. Any chosen value above 42 goes to default.
								case 42:
									this.owner.resultOrNull = genrap.fileformat.ui.KeysAction.createUnknownVariant();
									break;
								// Reached when no variant was chosen (chosen is -1) or the number
								// is out of range.
								default:
									// On this path resultOrNull stays null. If no name was chosen
									// (chosen is -1), untypedVariantConstr is still allowed, so
									// choosing a name and calling done() again succeeds.
									throw schema.runtime.err.SchemaException.err();
							}
						}
						
						public VariantConstrImpl(genrap.fileformat.ui.KeysAction.Constr owner): base()
						{
							// Every method here reads owner first, so a null owner surfaces as a
							// NullReferenceException on the first call to untypedVariantConstr or
							// done().
							this.owner = owner;
						}
					
					}
				
				}
				
				/// <summary>
				/// Exposes a KeysAction to a schema traverser by its variant name alone.
				/// </summary>
				public class VariantTraverserImpl: schema.runtime.accessors.traversers.VariantTraverser
				{
					/// <summary>
					/// Set once, by the constructor. getVariantName reads its number through the
					/// is* methods on each call.
					/// </summary>
					private genrap.fileformat.ui.KeysAction action;
					
					/// <summary>
					/// Variants carry no payload, so there is never a nested value to traverse.
					/// This method always returns null.
					/// </summary>
					public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
					{
						// Because no variant carries a payload, a caller walking the value gets
						// only the name and no nested traverser.
						return null;
					}
					
					/// <summary>
					/// Returns the same strings as ToString, in the same order. Reading a value
					/// back through untypedVariantConstr with this name yields an equal KeysAction.
					/// </summary>
					public virtual string getVariantName()
					{
						// The first is* call reads action, so a null action throws
						// NullReferenceException here. Number 0 returns after one check, and 42
						// after 43.
						if (this.action.isKeyUpWithShift())
						{
							// Must equal the string ToString returns and the parser accepts for 0.
							// This is the name a traverser writes out.
							return "keyUpWithShift";
						}

						if (this.action.isKeyUpWithCtrlShift())
						{
							return "keyUpWithCtrlShift";
						}

						if (this.action.isKeyUp())
						{
							return "keyUp";
						}

						if (this.action.isKeyUpWithCtrl())
						{
							return "keyUpWithCtrl";
						}

						if (this.action.isTab())
						{
							// The name for 4. Reading it back through untypedVariantConstr sets
							// chosen to 4.
							return "tab";
						}

						if (this.action.isSpacebarWithShift())
						{
							return "spacebarWithShift";
						}

						if (this.action.isSpacebarWithoutShift())
						{
							return "spacebarWithoutShift";
						}

						if (this.action.isSpacebarWithCtrlShift())
						{
							return "spacebarWithCtrlShift";
						}

						if (this.action.isRightWithShift())
						{
							return "rightWithShift";
						}

						if (this.action.isRight())
						{
							return "right";
						}

						if (this.action.isRightWithCtrlShift())
						{
							return "rightWithCtrlShift";
						}

						if (this.action.isRightWithCtrl())
						{
							return "rightWithCtrl";
						}

						if (this.action.isPageUp())
						{
							return "pageUp";
						}

						if (this.action.isPageUpWithShift())
						{
							return "pageUpWithShift";
						}

						if (this.action.isPageUpWithCtrlShift())
						{
							return "pageUpWithCtrlShift";
						}

						if (this.action.isPageDown())
						{
							return "pageDown";
						}

						if (this.action.isPageDownWithShift())
						{
							return "pageDownWithShift";
						}

						if (this.action.isPageDownWithCtrlShift())
						{
							return "pageDownWithCtrlShift";
						}

						if (this.action.isLeftWithShift())
						{
							return "leftWithShift";
						}

						if (this.action.isLeft())
						{
							return "left";
						}

						if (this.action.isLeftWithCtrl())
						{
							return "leftWithCtrl";
						}

						if (this.action.isLeftWithCtrlShift())
						{
							return "leftWithCtrlShift";
						}

						if (this.action.isInsertWithCtrl())
						{
							return "insertWithCtrl";
						}

						if (this.action.isInsertWithShift())
						{
							return "insertWithShift";
						}

						if (this.action.isHomeWithShift())
						{
							return "homeWithShift";
						}

						if (this.action.isHomeWithCtrl())
						{
							return "homeWithCtrl";
						}

						if (this.action.isHomeWithCtrlShift())
						{
							return "homeWithCtrlShift";
						}

						if (this.action.isHome())
						{
							// The name for 27, checked after the three Home modifier forms, in the
							// same order as in ToString.
							return "home";
						}

						if (this.action.isEnter())
						{
							return "enter";
						}

						if (this.action.isEnterWithShift())
						{
							return "enterWithShift";
						}

						if (this.action.isEnterWithCtrl())
						{
							return "enterWithCtrl";
						}

						if (this.action.isEnd())
						{
							return "end";
						}

						if (this.action.isEndWithCtrl())
						{
							return "endWithCtrl";
						}

						if (this.action.isEndWithCtrlShift())
						{
							return "endWithCtrlShift";
						}

						if (this.action.isEndWithShift())
						{
							return "endWithShift";
						}

						if (this.action.isDown())
						{
							// The name for 35. Reading it back takes 36 parser comparisons before
							// "down" matches.
							return "down";
						}

						if (this.action.isDownWithCtrl())
						{
							return "downWithCtrl";
						}

						if (this.action.isDownWithShift())
						{
							return "downWithShift";
						}

						if (this.action.isDownWithCtrlShift())
						{
							return "downWithCtrlShift";
						}

						if (this.action.isDelete())
						{
							return "delete";
						}

						if (this.action.isDeleteWithShift())
						{
							return "deleteWithShift";
						}

						if (this.action.isBackspace())
						{
							return "backspace";
						}

						if (this.action.isUnknownVariant())
						{
							// The name for 42. It reads back through the parser's last comparison.
							return "unknownVariant";
						}

						// Reached only when the action's variant lies outside 0 to 42.
						throw schema.runtime.err.SchemaException.err();
					}
					
					public VariantTraverserImpl(genrap.fileformat.ui.KeysAction action): base()
					{
						// Keeps a reference to the value, not a copy of its number. Since variant
						// is readonly, the name reported later is the name it had at construction.
						this.action = action;
					}
				
				}
			
			
};
}
}
}
