/*
 * Sorts a LogicCmd by asking its kind predicates in a fixed order. For the first kind that
 * matches, it either calls that kind's as-accessor or just returns. A command that matches no
 * listed kind reaches the final else, which throws the error that Err.errM builds from the command
 * itself. The method keeps no state and returns nothing, so its only visible effects are those of
 * the one accessor it calls, or the exception. The nested else blocks alternate between else-if
 * chains of kinds that have an accessor and runs of bare if-return tests for kinds that have none.
 */
namespace genrap.logic.intf.appliers
{
	public partial class LogicCmd:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Every matched branch ends the method, either by an explicit return or by falling off the
		/// end of its chain. So at most one as-accessor runs per call, and only the first predicate
		/// that returns true decides which one. The method is virtual, so a subclass can replace
		/// the whole dispatch.
		/// </summary>
		public virtual void  matchUnpack()
		{
			// A reset-state command is accepted through an empty branch. No accessor is called and
			// nothing is thrown, and since every other test sits in the else block, no later
			// predicate is asked.
			if (isResetState())
			{
			}
			else
			{
				// Kinds tested by a bare if followed by return, like this one and the stop test
				// below, are accepted without any accessor call. Returning here skips every later
				// predicate.
				if (isStartAutoScroll())
				{
					return;
				}
				if (isStopAutoScroll())
				{
					return;
				}
				// From here on, a matching kind leads to its as-accessor, and any value it returns
				// is not kept. After the call, control falls out of every enclosing else to the
				// end of the method. For example, a command for which isStartAutoScroll and
				// isStopAutoScroll are false but isProcessMouse is true runs only asProcessMouse.
				if (isSetAutoScrollLocation())
				{
					asSetAutoScrollLocation();
				}
				else if (isProcessMouse())
				{
					asProcessMouse();
				}
				else if (isContextMenuClosed())
				{
					asContextMenuClosed();
				}
				else if (isProcessKey())
				{
					asProcessKey();
				}
				else
				{
					// Reached only when none of the four tests above matched. A select-all command
					// ends the method here with no accessor call, before the font, border and
					// background tests.
					if (isSelectAll())
					{
						return;
					}
					if (isModifyFont())
					{
						asModifyFont();
					}
					else if (isModifyBorder())
					{
						asModifyBorder();
					}
					else if (isModifyBackgroundStyle())
					{
						asModifyBackgroundStyle();
					}
					else if (isExternalDrag())
					{
						asExternalDrag();
					}
					else if (isExternalDragStop())
					{
						asExternalDragStop();
					}
					else
					{
						// The two cancel kinds are accepted without an accessor. A dropped-outside
						// command, by contrast, goes on to call its own accessor.
						if (isExternalDragCancel())
						{
							return;
						}
						if (isMouseDraggedCancel())
						{
							return;
						}
						if (isMouseDroppedOutside())
						{
							asMouseDroppedOutside();
						}
						else
						{
							// Three toggle kinds in a row return early, so none of them reaches
							// the alignment and layout chain below.
							if (isToggleShowSpecialSigns())
							{
								return;
							}
							if (isToggleShowTableLines())
							{
								return;
							}
							if (isToggleShowAllVariables())
							{
								return;
							}
							// The alignment, margin, tab, border and header or footer settings
							// chain. Order only matters if a command could satisfy more than one
							// predicate, and then the earliest test wins.
							if (isChangeTextAlign())
							{
								asChangeTextAlign();
							}
							else if (isChangeHAlign())
							{
								asChangeHAlign();
							}
							else if (isChangeVAlign())
							{
								asChangeVAlign();
							}
							else if (isChangeParDirection())
							{
								asChangeParDirection();
							}
							else if (isChangeMargins())
							{
								asChangeMargins();
							}
							else if (isChangeHTabSettings())
							{
								asChangeHTabSettings();
							}
							else if (isChangeParSettings())
							{
								asChangeParSettings();
							}
							else if (isInsertHTabPos())
							{
								asInsertHTabPos();
							}
							else if (isRemoveHTabPos())
							{
								asRemoveHTabPos();
							}
							else if (isChangeBorderLine())
							{
								asChangeBorderLine();
							}
							else if (isToggleBorder())
							{
								asToggleBorder();
							}
							else if (isSetDocMargin())
							{
								asSetDocMargin();
							}
							else if (isChangeHeaderFooterStyle())
							{
								asChangeHeaderFooterStyle();
							}
							else if (isChangeSpecialHeaders())
							{
								asChangeSpecialHeaders();
							}
							else
							{
								// Undo and redo are accepted without an accessor, ahead of the
								// table, chart, anchor and barcode chain.
								if (isUndo())
								{
									return;
								}
								if (isRedo())
								{
									return;
								}
								if (isCreateTable())
								{
									asCreateTable();
								}
								else if (isCreateChart())
								{
									asCreateChart();
								}
								else if (isEditChart())
								{
									asEditChart();
								}
								else if (isChangeChartElemStyle())
								{
									asChangeChartElemStyle();
								}
								else if (isDeleteChartElem())
								{
									asDeleteChartElem();
								}
								else if (isInsertAnchor())
								{
									asInsertAnchor();
								}
								else if (isEditAnchor())
								{
									asEditAnchor();
								}
								else if (isInsertBarcode())
								{
									asInsertBarcode();
								}
								else if (isEditBarcode())
								{
									asEditBarcode();
								}
								else if (isChangeBarcodeIntoExpr())
								{
									asChangeBarcodeIntoExpr();
								}
								else if (isInsertRow())
								{
									asInsertRow();
								}
								else if (isInsertCol())
								{
									asInsertCol();
								}
								else if (isSplitCell())
								{
									asSplitCell();
								}
								else
								{
									// Four kinds in a row return early here, before the lone
									// set-data test.
									if (isMergeCells())
									{
										return;
									}
									if (isInsertDetailsRow())
									{
										return;
									}
									if (isShowHeader())
									{
										return;
									}
									if (isShowFooter())
									{
										return;
									}
									// This is the only accessor branch at this level. Anything
									// other than set-data falls into the next, larger block.
									if (isSetData())
									{
										asSetData();
									}
									else
									{
										if (isToggleShowFormulas())
										{
											return;
										}
										// A chain covering expressions, report links, conditional
										// selections, parameter lists, ordering, filtering and
										// image insertion. Each test is asked only after every
										// earlier one in the chain has returned false.
										if (isChangeExpression())
										{
											asChangeExpression();
										}
										else if (isChangeExpressionFormat())
										{
											asChangeExpressionFormat();
										}
										else if (isCreateRptLink())
										{
											asCreateRptLink();
										}
										else if (isModifyRptLing())
										{
											asModifyRptLing();
										}
										else if (isSelectRptLink())
										{
											asSelectRptLink();
										}
										else if (isRemoveRptLink())
										{
											asRemoveRptLink();
										}
										else if (isCreateCondSel())
										{
											asCreateCondSel();
										}
										else if (isSelectCondSel())
										{
											asSelectCondSel();
										}
										else if (isRemoveCondSel())
										{
											asRemoveCondSel();
										}
										else if (isMoveUpCondSel())
										{
											asMoveUpCondSel();
										}
										else if (isMoveDownCondSel())
										{
											asMoveDownCondSel();
										}
										else if (isChangeCondSel())
										{
											asChangeCondSel();
										}
										else if (isGotoCondSel())
										{
											asGotoCondSel();
										}
										else if (isSetODDLParams())
										{
											asSetODDLParams();
										}
										else if (isRemoveOddlParams())
										{
											asRemoveOddlParams();
										}
										else if (isAddArgsToUpdate())
										{
											asAddArgsToUpdate();
										}
										else if (isRemoveArgsToUpdate())
										{
											asRemoveArgsToUpdate();
										}
										else if (isUpdateArgsAndPromptingSettings())
										{
											asUpdateArgsAndPromptingSettings();
										}
										else if (isChangeBaseRefOrderExpr())
										{
											asChangeBaseRefOrderExpr();
										}
										else if (isDefaultSort())
										{
											asDefaultSort();
										}
										else if (isChangeBaseRefFilterExpr())
										{
											asChangeBaseRefFilterExpr();
										}
										else if (isInsertImage())
										{
											asInsertImage();
										}
										else
										{
											// Nine consecutive kinds return without an accessor. A
											// command of any of them never reaches the grid header
											// and footer test.
											if (isToogleBreakGridRows())
											{
												return;
											}
											if (isShowHideLastPageFooter())
											{
												return;
											}
											if (isShowHideFirstPageHeader())
											{
												return;
											}
											if (isRemovePageFooter())
											{
												return;
											}
											if (isRemovePageHeader())
											{
												return;
											}
											if (isRemoveFooter())
											{
												return;
											}
											if (isRemoveHeader())
											{
												return;
											}
											if (isShowPageFooter())
											{
												return;
											}
											if (isShowPageHeader())
											{
												return;
											}
											// The only accessor branch between the nine early
											// returns above and the edit-header, cut and paste
											// tests below.
											if (isSetGridHeadersFooters())
											{
												asSetGridHeadersFooters();
											}
											else
											{
												if (isToggleEditHeaderFooter())
												{
													return;
												}
												// Cut returns early, while paste, tested next, calls
												// its accessor.
												if (isCut())
												{
													return;
												}
												if (isPaste())
												{
													asPaste();
												}
												else
												{
													// Delete and backspace are accepted without an
													// accessor. Caret movement and the rest of the
													// following chain call theirs.
													if (isProcessDelete())
													{
														return;
													}
													if (isProcessBackspace())
													{
														return;
													}
													// The longest else-if chain, covering caret and
													// paragraph elements, names and expressions,
													// folders, user-defined relations, entities and
													// keys, privileges, the viewport window and the two
													// init kinds. Each accessor runs only after every
													// earlier predicate in the whole method has been
													// false.
													if (isProcessCaretMove())
													{
														asProcessCaretMove();
													}
													else if (isProcessParElem())
													{
														asProcessParElem();
													}
													else if (isAddExpr())
													{
														asAddExpr();
													}
													else if (isReplaceGridWithExpr())
													{
														asReplaceGridWithExpr();
													}
													else if (isSetUFName())
													{
														asSetUFName();
													}
													else if (isAutoSetUFNames())
													{
														asAutoSetUFNames();
													}
													else if (isSetServerOption())
													{
														asSetServerOption();
													}
													else if (isSetUFNames())
													{
														asSetUFNames();
													}
													else if (isRemoveUFName())
													{
														asRemoveUFName();
													}
													else if (isSetUFExpr())
													{
														asSetUFExpr();
													}
													else if (isRemoveUFExprs())
													{
														asRemoveUFExprs();
													}
													else if (isAddUFExprs())
													{
														asAddUFExprs();
													}
													else if (isAddUserDefRel())
													{
														asAddUserDefRel();
													}
													else if (isNewFolder())
													{
														asNewFolder();
													}
													else if (isSetFolderName())
													{
														asSetFolderName();
													}
													else if (isRemoveFolders())
													{
														asRemoveFolders();
													}
													else if (isMoveToFolder())
													{
														asMoveToFolder();
													}
													else if (isUpdateFolderForUFExpr())
													{
														asUpdateFolderForUFExpr();
													}
													else if (isRemoveUserDefRels())
													{
														asRemoveUserDefRels();
													}
													else if (isSetUserDefRel())
													{
														asSetUserDefRel();
													}
													else if (isPutUserDefEnt())
													{
														asPutUserDefEnt();
													}
													else if (isPutUserDefEntExt())
													{
														asPutUserDefEntExt();
													}
													else if (isEditEntFilter())
													{
														asEditEntFilter();
													}
													else if (isRemoveUserDefEnts())
													{
														asRemoveUserDefEnts();
													}
													else if (isPutUserDefKeys())
													{
														asPutUserDefKeys();
													}
													else if (isSetPrivileges())
													{
														asSetPrivileges();
													}
													else if (isSetViewportWindow())
													{
														asSetViewportWindow();
													}
													else if (isInitState())
													{
														asInitState();
													}
													else if (isInitUfs())
													{
														asInitUfs();
													}
													else
													{
														// Nine kinds in a row, including close, expand and
														// the single-item grouping commands, are accepted
														// here with no accessor call.
														if (isClose())
														{
															return;
														}
														if (isExpandOuter())
														{
															return;
														}
														if (isExpandInner())
														{
															return;
														}
														if (isGroupByExprs())
														{
															return;
														}
														if (isGroupByEntity())
														{
															return;
														}
														if (isUngroup())
														{
															return;
														}
														if (isAddGroupItemByExpr())
														{
															return;
														}
														if (isAddGroupItemByEntity())
														{
															return;
														}
														if (isRemoveGroupItem())
														{
															return;
														}
														// Grouping by multiple items, unlike the single
														// grouping kinds just above, calls an accessor. It
														// heads the chain for group expressions, paging,
														// find, viewport, zoom, table grid sizing, page
														// setup and the grid-to-chart change.
														if (isGroupByMultipleItems())
														{
															asGroupByMultipleItems();
														}
														else if (isChangeBaseRefGroupByExpr())
														{
															asChangeBaseRefGroupByExpr();
														}
														else if (isChangePageSize())
														{
															asChangePageSize();
														}
														else if (isFind())
														{
															asFind();
														}
														else if (isViewportCmd())
														{
															asViewportCmd();
														}
														else if (isScrollLogY())
														{
															asScrollLogY();
														}
														else if (isSetViewSize())
														{
															asSetViewSize();
														}
														else if (isIncPageNo())
														{
															asIncPageNo();
														}
														else if (isSetPageNo())
														{
															asSetPageNo();
														}
														else if (isSetZoom())
														{
															asSetZoom();
														}
														else if (isApplyTableGridCellMarginModify())
														{
															asApplyTableGridCellMarginModify();
														}
														else if (isChangeTableGridColsWidth())
														{
															asChangeTableGridColsWidth();
														}
														else if (isChangePageSetup())
														{
															asChangePageSetup();
														}
														else if (isChangeSimpleDataDict())
														{
															asChangeSimpleDataDict();
														}
														else if (isChangeGridIntoChart())
														{
															asChangeGridIntoChart();
														}
														else
														{
															// Changing a chart into a grid returns early, while
															// the reverse change, tested in the chain above,
															// calls an accessor.
															if (isChangeChartIntoGrid())
															{
																return;
															}
															if (isSetImageScale())
															{
																asSetImageScale();
															}
															else if (isAddExpression())
															{
																asAddExpression();
															}
															else if (isSelectExpression())
															{
																asSelectExpression();
															}
															else if (isDoInsertPageNumberProc())
															{
																asDoInsertPageNumberProc();
															}
															else if (isSetVisualFlags())
															{
																asSetVisualFlags();
															}
															else if (isInsertConstDate())
															{
																asInsertConstDate();
															}
															else
															{
																// Resetting rendering returns without an accessor.
																// Applying a rendering step, tested next, calls one.
																if (isResetRendering())
																{
																	return;
																}
																if (isApplyRenderingStep())
																{
																	asApplyRenderingStep();
																}
																else if (isChangeUfnProperties())
																{
																	asChangeUfnProperties();
																}
																else if (isChangeRowHeight())
																{
																	asChangeRowHeight();
																}
																else
																{
																	// An expand-aggregation command returns here. The
																	// remaining kinds are the analysis and report kinds
																	// in the final chain.
																	if (isExpandAggregation())
																	{
																		return;
																	}
																	if (isDetectGap())
																	{
																		asDetectGap();
																	}
																	else if (isStratification())
																	{
																		asStratification();
																	}
																	else if (isStratificationDate())
																	{
																		asStratificationDate();
																	}
																	else if (isDetectDuplicate())
																	{
																		asDetectDuplicate();
																	}
																	else if (isBenfordAnalysis())
																	{
																		asBenfordAnalysis();
																	}
																	else if (isInsertInitReport())
																	{
																		asInsertInitReport();
																	}
																	else if (isEditUnionEnt())
																	{
																		// This is the last test. If it is false as well, the
																		// else below throws the error from Err.errM(this),
																		// so a kind that has no test anywhere in this method
																		// always ends in that exception.
																		asEditUnionEnt();
																	}
																	else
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
