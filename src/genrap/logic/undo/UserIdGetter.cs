/*
 * Maps a report command to the user id string it carries. getUserId first checks for a combined
 * command and, if it finds one, recurses into the first part. Otherwise it runs through 101 kind
 * tests in a fixed order, and the first test that passes takes that kind's view and reads its
 * getUserId. A command that passes no test ends in a throw of the value that ocean.common.Err.errM
 * builds from the command. The class keeps no state and needs no call order, and its
 * MemberwiseClone and ToString members only hand off to the J# runtime helpers.
 */
namespace genrap.logic.undo
{
	/// <summary>
	/// Resolves which user issued a report command, so undo can keep each user's edits apart. Every
	/// command kind carries its own user id, so the lookup must go through the kind-specific view.
	/// </summary>
	public class UserIdGetter
	{
		/// <summary>
		/// Tests each command kind in turn and returns the user id of the first kind that matches.
		/// The order has no effect on the result, because a command answers true to exactly one of
		/// these tests. A command kind that is not listed here reaches the final throw. Any new
		/// command kind therefore needs its own branch added, or this method will fail for it.
		/// </summary>
		public static string getUserId(genrap.logic.intf.types.ReportCmd cmd)
		{
			// Because result has no starting value, the language's definite-assignment rule checks
			// the whole chain. Any branch added later that neither sets result nor throws would
			// fail the build, so a missed id cannot come back as a silent null.
			string result;
			// A combined command has no user id of its own. It is credited to the user of its
			// first part, and the lookup recurses down nested combines until it reaches a plain
			// command.
			if (cmd.isCombine())
			{
				// Only the first part is consulted. If a combine mixes users, the later parts are
				// attributed to the first part's user.
				result = getUserId(cmd.asCombine().getFirst());
			}
			else
			{
				// From here on, each branch reads the user id stored on one specific command type.
				// The value is returned unchanged, and null is not checked, so a missing id
				// reaches the caller as it is.
				if (cmd.isSetCaretPos())
				{
					// SetCaretPos is the first kind tried, so a plain caret-position command is
					// resolved after two is-calls: isCombine and isSetCaretPos. The counts given
					// further down assume a command that is not a combine. A combine adds one
					// isCombine call per nesting level before the walk restarts on its first part.
					result = cmd.asSetCaretPos().getUserId();
				}
				else
				{
					// Every failed test leads one nesting level deeper. A command that gets here
					// has already failed two tests, and each kind tested later pays for all the
					// earlier ones, so the cost of a lookup grows with how far down its kind sits.
					if (cmd.isSetCaret())
					{
						// This as-call runs only inside the branch of its own is-test, and every
						// branch keeps that pairing. Renaming the test without the matching view
						// would read the id through a view the command was never checked against.
						// If a command passed both isSetCaretPos and isSetCaret, the id would come
						// from the SetCaretPos view, because that one is tested first.
						result = cmd.asSetCaret().getUserId();
					}
					else
					{
						if (cmd.isInsertChar())
						{
							// Worked example: take a combine whose first part is another combine
							// whose first part is an InsertChar. The top call sees isCombine true
							// and recurses, and the second level does the same. The third level
							// fails isCombine, isSetCaretPos and isSetCaret before isInsertChar
							// passes. That is six is-calls over three stack frames, and the
							// InsertChar id is passed back up through both combine levels
							// unchanged.
							result = cmd.asInsertChar().getUserId();
						}
						else
						{
							if (cmd.isInsertBr())
							{
								// InsertBr is the fourth kind tried and needs five is-calls. Each
								// view's getUserId result is assigned straight to the string
								// result, so every view type here has to keep returning a
								// string-compatible value; changing one view's id type would stop
								// its line from building.
								result = cmd.asInsertBr().getUserId();
							}
							else
							{
								if (cmd.isInsertNbsp())
								{
									result = cmd.asInsertNbsp().getUserId();
								}
								else
								{
									if (cmd.isInsertPageBr())
									{
										// InsertPageBr, the sixth kind, resolves on the seventh
										// is-call. Nothing in this method catches exceptions, so
										// anything thrown by an is-test, an as-call or a view's
										// getUserId reaches the caller as it is.
										result = cmd.asInsertPageBr().getUserId();
									}
									else
									{
										if (cmd.isInsertNewLine())
										{
											result = cmd.asInsertNewLine().getUserId();
										}
										else
										{
											if (cmd.isInsertHTab())
											{
												result = cmd.asInsertHTab().getUserId();
											}
											else
											{
												if (cmd.isChangeDefHTabSize())
												{
													// ChangeDefHTabSize is the ninth kind and takes ten
													// is-calls. Moving a branch higher or lower changes
													// only how many tests come before it, as long as no
													// command passes two of the tests. Where two could
													// pass, the higher branch decides which view
													// supplies the id.
													result = cmd.asChangeDefHTabSize().getUserId();
												}
												else
												{
													if (cmd.isInsertImage())
													{
														result = cmd.asInsertImage().getUserId();
													}
													else
													{
														if (cmd.isSetImageScale())
														{
															result = cmd.asSetImageScale().getUserId();
														}
														else
														{
															if (cmd.isInsertBarcode())
															{
																// InsertBarcode is the twelfth kind, found on the
																// thirteenth is-call. EditBarcode and
																// ChangeBarcodeIntoExpr follow directly, so a
																// command that passed more than one of these three
																// barcode tests would be read through the earliest
																// of them.
																result = cmd.asInsertBarcode().getUserId();
															}
															else
															{
																if (cmd.isEditBarcode())
																{
																	// EditBarcode, the thirteenth kind, is reached only
																	// once isInsertBarcode has failed, and it resolves
																	// on the fourteenth is-call.
																	result = cmd.asEditBarcode().getUserId();
																}
																else
																{
																	if (cmd.isChangeBarcodeIntoExpr())
																	{
																		// ChangeBarcodeIntoExpr is the fourteenth kind and
																		// needs fifteen is-calls. It keeps its own branch,
																		// apart from the expression kinds tested later, so
																		// when its test passes the id is read from this view
																		// and no expression view is consulted.
																		result = cmd.asChangeBarcodeIntoExpr().getUserId();
																	}
																	else
																	{
																		if (cmd.isDeleteChartElem())
																		{
																			// DeleteChartElem is tested as the fifteenth kind,
																			// well before Delete at nineteenth and EditChart at
																			// thirty-seventh. If a command answered true to both
																			// isDeleteChartElem and isDelete, this earlier
																			// branch would supply the id.
																			result = cmd.asDeleteChartElem().getUserId();
																		}
																		else
																		{
																			if (cmd.isInsertAnchor())
																			{
																				result = cmd.asInsertAnchor().getUserId();
																			}
																			else
																			{
																				if (cmd.isEditAnchor())
																				{
																					result = cmd.asEditAnchor().getUserId();
																				}
																				else
																				{
																					if (cmd.isBackspace())
																					{
																						// Backspace is the eighteenth kind and resolves on
																						// the nineteenth is-call, with Delete directly after
																						// it as the nineteenth. From here on each kind sits
																						// eighteen or more levels deep. Adding a branch in
																						// this region therefore means adding an else block
																						// here and its matching closing brace in the run at
																						// the end of the method.
																						result = cmd.asBackspace().getUserId();
																					}
																					else
																					{
																						if (cmd.isDelete())
																						{
																							result = cmd.asDelete().getUserId();
																						}
																						else
																						{
																							if (cmd.isCut())
																							{
																								// Cut, the twentieth kind, is found on the
																								// twenty-first is-call and is tested three places
																								// before CutAndPaste. A command that passed both
																								// isCut and isCutAndPaste would be credited through
																								// the Cut view, since the CutAndPaste branch is
																								// reached only after isCut has failed.
																								result = cmd.asCut().getUserId();
																							}
																							else
																							{
																								if (cmd.isPaste())
																								{
																									// Paste is the twenty-first kind, with PasteAtPlace
																									// and CutAndPaste right after it. The same
																									// first-match rule holds here. PasteAtPlace is
																									// reached only once isPaste has returned false, and
																									// CutAndPaste only once isCut, isPaste and
																									// isPasteAtPlace have all returned false.
																									result = cmd.asPaste().getUserId();
																								}
																								else
																								{
																									if (cmd.isPasteAtPlace())
																									{
																										result = cmd.asPasteAtPlace().getUserId();
																									}
																									else
																									{
																										if (cmd.isCutAndPaste())
																										{
																											// CutAndPaste, the twenty-third kind, takes
																											// twenty-four is-calls. Its id is read from its own
																											// view in a single step with no recursion, unlike a
																											// combine, which is credited only through its first
																											// part.
																											result = cmd.asCutAndPaste().getUserId();
																										}
																										else
																										{
																											if (cmd.isApplyStyle())
																											{
																												// ApplyStyle opens a run of three style kinds at
																												// positions twenty-four to twenty-six.
																												// ApplyBorderStyle and ApplyBackgroundStyle are
																												// tested only after isApplyStyle has failed, so the
																												// order of these three decides the view whenever
																												// more than one of their tests passes.
																												result = cmd.asApplyStyle().getUserId();
																											}
																											else
																											{
																												if (cmd.isApplyBorderStyle())
																												{
																													result = cmd.asApplyBorderStyle().getUserId();
																												}
																												else
																												{
																													if (cmd.isApplyBackgroundStyle())
																													{
																														// ApplyBackgroundStyle is the twenty-sixth kind and
																														// needs twenty-seven is-calls. SetColumnWidth,
																														// SetRowHeight and MoveGridCol follow as the
																														// twenty-seventh to twenty-ninth.
																														result = cmd.asApplyBackgroundStyle().getUserId();
																													}
																													else
																													{
																														if (cmd.isSetColumnWidth())
																														{
																															// SetColumnWidth is the twenty-seventh kind and
																															// resolves on the twenty-eighth is-call. It is
																															// reached only when every style test above has
																															// returned false.
																															result = cmd.asSetColumnWidth().getUserId();
																														}
																														else
																														{
																															if (cmd.isSetRowHeight())
																															{
																																result = cmd.asSetRowHeight().getUserId();
																															}
																															else
																															{
																																if (cmd.isMoveGridCol())
																																{
																																	// MoveGridCol resolves on the thirtieth is-call.
																																	// Column width appears as two separate kinds with
																																	// two separate views: SetColumnWidth at twenty-seven
																																	// and ChangeTableGridColsWidth at eighty. The
																																	// earlier one wins if both tests pass.
																																	result = cmd.asMoveGridCol().getUserId();
																																}
																																else
																																{
																																	if (cmd.isChangeDocMargin())
																																	{
																																		result = cmd.asChangeDocMargin().getUserId();
																																	}
																																	else
																																	{
																																		if (cmd.isChangeHeaderFooterStyle())
																																		{
																																			// ChangeHeaderFooterStyle is the thirty-first kind.
																																			// Header and footer kinds appear in two runs,
																																			// thirty-one to thirty-four here and fifty-six to
																																			// sixty-six further down, so a search for where a
																																			// header command is handled has to cover both.
																																			result = cmd.asChangeHeaderFooterStyle().getUserId();
																																		}
																																		else
																																		{
																																			if (cmd.isSetSpecialHeaders())
																																			{
																																				result = cmd.asSetSpecialHeaders().getUserId();
																																			}
																																			else
																																			{
																																				if (cmd.isStartEditHeadersMode())
																																				{
																																					// StartEditHeadersMode resolves on the thirty-fourth
																																					// is-call and StopEditHeadersMode on the
																																					// thirty-fifth. The two are told apart only by their
																																					// tests, and each reads its id from its own view.
																																					result = cmd.asStartEditHeadersMode().getUserId();
																																				}
																																				else
																																				{
																																					if (cmd.isStopEditHeadersMode())
																																					{
																																						// StopEditHeadersMode is the thirty-fourth kind, the
																																						// last before the table, chart and expression block.
																																						// By this point, any command whose kind is tested
																																						// further down has already cost thirty-five failed
																																						// is-calls, counting the combine check.
																																						result = cmd.asStopEditHeadersMode().getUserId();
																																					}
																																					else
																																					{
																																						// The table, chart and expression commands below are
																																						// handled the same way as the text edits above, with
																																						// one branch per kind.
																																						if (cmd.isCreateTable())
																																						{
																																							// CreateTable and CreateChart, at thirty-five and
																																							// thirty-six, are tested before every other table
																																							// and chart kind. So the two creation commands are
																																							// resolved earliest within this block, CreateTable
																																							// on the thirty-sixth is-call.
																																							result = cmd.asCreateTable().getUserId();
																																						}
																																						else
																																						{
																																							if (cmd.isCreateChart())
																																							{
																																								result = cmd.asCreateChart().getUserId();
																																							}
																																							else
																																							{
																																								if (cmd.isEditChart())
																																								{
																																									// EditChart, the thirty-seventh kind, takes
																																									// thirty-eight is-calls, and ChangeChartElemStyle
																																									// follows as the thirty-eighth. Chart kinds also
																																									// appear at fifteen, eighty-five, eighty-six,
																																									// eighty-eight and eighty-nine, so chart commands
																																									// are not grouped in one place.
																																									result = cmd.asEditChart().getUserId();
																																								}
																																								else
																																								{
																																									if (cmd.isChangeChartElemStyle())
																																									{
																																										result = cmd.asChangeChartElemStyle().getUserId();
																																									}
																																									else
																																									{
																																										if (cmd.isChangeExpr())
																																										{
																																											// ChangeExpr is the thirty-ninth kind, tested before
																																											// InsertExpr at forty and ChangeExprFormat at
																																											// forty-one. A command passing both isChangeExpr and
																																											// isChangeExprFormat would be credited through the
																																											// ChangeExpr view, because the format test is
																																											// reached only after isChangeExpr fails.
																																											result = cmd.asChangeExpr().getUserId();
																																										}
																																										else
																																										{
																																											if (cmd.isInsertExpr())
																																											{
																																												result = cmd.asInsertExpr().getUserId();
																																											}
																																											else
																																											{
																																												if (cmd.isChangeExprFormat())
																																												{
																																													// ChangeExprFormat resolves on the forty-second
																																													// is-call. AddExpr at sixty-eight and SelectExpr at
																																													// one hundred and one are further expression kinds
																																													// with branches of their own, so no single block
																																													// handles every expression command.
																																													result = cmd.asChangeExprFormat().getUserId();
																																												}
																																												else
																																												{
																																													if (cmd.isInsertRow())
																																													{
																																														result = cmd.asInsertRow().getUserId();
																																													}
																																													else
																																													{
																																														if (cmd.isInsertCol())
																																														{
																																															// InsertCol, the forty-third kind, needs forty-four
																																															// is-calls, with InsertRow just before it and
																																															// InsertDetailsRow just after. A command is tested
																																															// against isInsertRow first, so the row view wins
																																															// over the details-row view if both tests pass.
																																															result = cmd.asInsertCol().getUserId();
																																														}
																																														else
																																														{
																																															if (cmd.isInsertDetailsRow())
																																															{
																																																result = cmd.asInsertDetailsRow().getUserId();
																																															}
																																															else
																																															{
																																																if (cmd.isChangeBaseRefFilterExpr())
																																																{
																																																	// ChangeBaseRefFilterExpr opens three BaseRef kinds
																																																	// at forty-five to forty-seven, found on the
																																																	// forty-sixth to forty-eighth is-calls. Each of them
																																																	// reads the id from its own view.
																																																	result = cmd.asChangeBaseRefFilterExpr().getUserId();
																																																}
																																																else
																																																{
																																																	if (cmd.isChangeBaseRefSortOrder())
																																																	{
																																																		result = cmd.asChangeBaseRefSortOrder().getUserId();
																																																	}
																																																	else
																																																	{
																																																		if (cmd.isChangeBaseRefGroupByExpr())
																																																		{
																																																			// ChangeBaseRefGroupByExpr is the forty-seventh
																																																			// kind, well before GroupBy at sixty-nine and
																																																			// GroupByExpr at seventy. If a command passed this
																																																			// test and one of those later ones, the BaseRef view
																																																			// would supply the id.
																																																			result = cmd.asChangeBaseRefGroupByExpr().getUserId();
																																																		}
																																																		else
																																																		{
																																																			if (cmd.isCreateCondSel())
																																																			{
																																																				// CreateCondSel begins five CondSel kinds, from
																																																				// forty-eight to fifty-two, which resolve on the
																																																				// forty-ninth to fifty-third is-calls. Removing any
																																																				// kind means taking out its if/else level together
																																																				// with its matching closing brace at the end, and a
																																																				// stray brace would break the nesting of every
																																																				// branch below.
																																																				result = cmd.asCreateCondSel().getUserId();
																																																			}
																																																			else
																																																			{
																																																				if (cmd.isChangeCondSel())
																																																				{
																																																					result = cmd.asChangeCondSel().getUserId();
																																																				}
																																																				else
																																																				{
																																																					if (cmd.isRemoveCondSel())
																																																					{
																																																						result = cmd.asRemoveCondSel().getUserId();
																																																					}
																																																					else
																																																					{
																																																						if (cmd.isMoveCondSel())
																																																						{
																																																							// MoveCondSel, the fifty-first kind, is read from
																																																							// its own view. A command passing both isMoveCondSel
																																																							// and isGotoCondSel would be credited here, since
																																																							// this test comes first.
																																																							result = cmd.asMoveCondSel().getUserId();
																																																						}
																																																						else
																																																						{
																																																							if (cmd.isGotoCondSel())
																																																							{
																																																								// GotoCondSel is the fifty-second kind, reached
																																																								// after fifty-two failed is-calls counting the
																																																								// combine check. Its id comes from the GotoCondSel
																																																								// view alone.
																																																								result = cmd.asGotoCondSel().getUserId();
																																																							}
																																																							else
																																																							{
																																																								if (cmd.isCreateRptLink())
																																																								{
																																																									result = cmd.asCreateRptLink().getUserId();
																																																								}
																																																								else
																																																								{
																																																									if (cmd.isModifyRptLink())
																																																									{
																																																										// ModifyRptLink, the fifty-fourth kind, is found on
																																																										// the fifty-fifth is-call. It sits between
																																																										// CreateRptLink at fifty-three and RemoveRptLink at
																																																										// fifty-five.
																																																										result = cmd.asModifyRptLink().getUserId();
																																																									}
																																																									else
																																																									{
																																																										if (cmd.isRemoveRptLink())
																																																										{
																																																											result = cmd.asRemoveRptLink().getUserId();
																																																										}
																																																										else
																																																										{
																																																											if (cmd.isShowHeader())
																																																											{
																																																												// ShowHeader, the fifty-sixth kind, is tested nine
																																																												// places before ShowPageHeader at sixty-five. If a
																																																												// command passed both isShowHeader and
																																																												// isShowPageHeader, the ShowHeader view would supply
																																																												// the id, because no later test runs once an earlier
																																																												// one passes.
																																																												result = cmd.asShowHeader().getUserId();
																																																											}
																																																											else
																																																											{
																																																												if (cmd.isShowFooter())
																																																												{
																																																													result = cmd.asShowFooter().getUserId();
																																																												}
																																																												else
																																																												{
																																																													if (cmd.isShowHideLastPageFooter())
																																																													{
																																																														// ShowHideLastPageFooter is the fifty-eighth kind
																																																														// and ShowHideFirstPageHeader the fifty-ninth, found
																																																														// on the fifty-ninth and sixtieth is-calls. The
																																																														// footer test runs first of the two.
																																																														result = cmd.asShowHideLastPageFooter().getUserId();
																																																													}
																																																													else
																																																													{
																																																														if (cmd.isShowHideFirstPageHeader())
																																																														{
																																																															result = cmd.asShowHideFirstPageHeader().getUserId();
																																																														}
																																																														else
																																																														{
																																																															if (cmd.isRemovePageFooter())
																																																															{
																																																																result = cmd.asRemovePageFooter().getUserId();
																																																															}
																																																															else
																																																															{
																																																																if (cmd.isRemovePageHeader())
																																																																{
																																																																	// RemovePageHeader is the sixty-first kind and takes
																																																																	// sixty-two is-calls. The page-level remove kinds at
																																																																	// sixty and sixty-one come before RemoveFooter and
																																																																	// RemoveHeader at sixty-two and sixty-three. So a
																																																																	// command passing both isRemovePageHeader and
																																																																	// isRemoveHeader would be read through the page
																																																																	// view.
																																																																	result = cmd.asRemovePageHeader().getUserId();
																																																																}
																																																																else
																																																																{
																																																																	if (cmd.isRemoveFooter())
																																																																	{
																																																																		result = cmd.asRemoveFooter().getUserId();
																																																																	}
																																																																	else
																																																																	{
																																																																		if (cmd.isRemoveHeader())
																																																																		{
																																																																			result = cmd.asRemoveHeader().getUserId();
																																																																		}
																																																																		else
																																																																		{
																																																																			if (cmd.isShowPageFooter())
																																																																			{
																																																																				// ShowPageFooter, the sixty-fourth kind, needs
																																																																				// sixty-five is-calls. ShowFooter at fifty-seven is
																																																																				// tested earlier, so it takes precedence whenever
																																																																				// both footer tests pass.
																																																																				result = cmd.asShowPageFooter().getUserId();
																																																																			}
																																																																			else
																																																																			{
																																																																				if (cmd.isShowPageHeader())
																																																																				{
																																																																					// ShowPageHeader is the sixty-fifth kind and
																																																																					// SetGridHeadersFooters the sixty-sixth, which ends
																																																																					// the second header and footer run.
																																																																					result = cmd.asShowPageHeader().getUserId();
																																																																				}
																																																																				else
																																																																				{
																																																																					if (cmd.isSetGridHeadersFooters())
																																																																					{
																																																																						result = cmd.asSetGridHeadersFooters().getUserId();
																																																																					}
																																																																					else
																																																																					{
																																																																						if (cmd.isToogleBreakGridRows())
																																																																						{
																																																																							// ToogleBreakGridRows is used as its name stands. It
																																																																							// is the sixty-seventh kind and resolves on the
																																																																							// sixty-eighth is-call.
																																																																							result = cmd.asToogleBreakGridRows().getUserId();
																																																																						}
																																																																						else
																																																																						{
																																																																							if (cmd.isAddExpr())
																																																																							{
																																																																								// AddExpr is the sixty-eighth kind, tested
																																																																								// twenty-eight places after InsertExpr. If both
																																																																								// tests ever passed for one command, the InsertExpr
																																																																								// view would supply the id.
																																																																								result = cmd.asAddExpr().getUserId();
																																																																							}
																																																																							else
																																																																							{
																																																																								if (cmd.isGroupBy())
																																																																								{
																																																																									// GroupBy, the sixty-ninth kind, is tested just
																																																																									// before GroupByExpr, so a command that passed both
																																																																									// would be read through the GroupBy view. Ungroup,
																																																																									// AddGroupItem and RemoveGroupItem follow as the
																																																																									// seventy-first to seventy-third kinds.
																																																																									result = cmd.asGroupBy().getUserId();
																																																																								}
																																																																								else
																																																																								{
																																																																									if (cmd.isGroupByExpr())
																																																																									{
																																																																										// GroupByExpr is reached only after every earlier
																																																																										// test has failed, isChangeBaseRefGroupByExpr and
																																																																										// isGroupBy among them, and it resolves on the
																																																																										// seventy-first is-call.
																																																																										result = cmd.asGroupByExpr().getUserId();
																																																																									}
																																																																									else
																																																																									{
																																																																										if (cmd.isUngroup())
																																																																										{
																																																																											result = cmd.asUngroup().getUserId();
																																																																										}
																																																																										else
																																																																										{
																																																																											if (cmd.isAddGroupItem())
																																																																											{
																																																																												result = cmd.asAddGroupItem().getUserId();
																																																																											}
																																																																											else
																																																																											{
																																																																												if (cmd.isRemoveGroupItem())
																																																																												{
																																																																													// RemoveGroupItem is the seventy-third kind and
																																																																													// needs seventy-four is-calls. SetQueryParams and
																																																																													// RemoveOddlParams follow as the seventy-fourth and
																																																																													// seventy-fifth.
																																																																													result = cmd.asRemoveGroupItem().getUserId();
																																																																												}
																																																																												else
																																																																												{
																																																																													if (cmd.isSetQueryParams())
																																																																													{
																																																																														result = cmd.asSetQueryParams().getUserId();
																																																																													}
																																																																													else
																																																																													{
																																																																														if (cmd.isRemoveOddlParams())
																																																																														{
																																																																															// RemoveOddlParams is used as named. It is the
																																																																															// seventy-fifth kind and is found on the
																																																																															// seventy-sixth is-call.
																																																																															result = cmd.asRemoveOddlParams().getUserId();
																																																																														}
																																																																														else
																																																																														{
																																																																															if (cmd.isExpandInner())
																																																																															{
																																																																																result = cmd.asExpandInner().getUserId();
																																																																															}
																																																																															else
																																																																															{
																																																																																if (cmd.isExpandOuter())
																																																																																{
																																																																																	// ExpandOuter is the seventy-seventh kind, with
																																																																																	// ExpandInner just before it. ExpandAggregation is
																																																																																	// tested much later, at ninety-two, so a command
																																																																																	// that passed isExpandInner or isExpandOuter as well
																																																																																	// as isExpandAggregation would be read through the
																																																																																	// earlier view.
																																																																																	result = cmd.asExpandOuter().getUserId();
																																																																																}
																																																																																else
																																																																																{
																																																																																	if (cmd.isChangePageSize())
																																																																																	{
																																																																																		result = cmd.asChangePageSize().getUserId();
																																																																																	}
																																																																																	else
																																																																																	{
																																																																																		if (cmd.isApplyTableGridCellMarginModify())
																																																																																		{
																																																																																			// ApplyTableGridCellMarginModify opens five table
																																																																																			// grid kinds, seventy-nine to eighty-three, found on
																																																																																			// the eightieth to eighty-fourth is-calls.
																																																																																			// ChangePageSize at seventy-eight and
																																																																																			// ChangePageSetup at eighty-four sit on either side
																																																																																			// of them as separate kinds.
																																																																																			result = cmd.asApplyTableGridCellMarginModify().getUserId();
																																																																																		}
																																																																																		else
																																																																																		{
																																																																																			if (cmd.isChangeTableGridColsWidth())
																																																																																			{
																																																																																				result = cmd.asChangeTableGridColsWidth().getUserId();
																																																																																			}
																																																																																			else
																																																																																			{
																																																																																				if (cmd.isMergeCells())
																																																																																				{
																																																																																					result = cmd.asMergeCells().getUserId();
																																																																																				}
																																																																																				else
																																																																																				{
																																																																																					if (cmd.isSplitCell())
																																																																																					{
																																																																																						// SplitCell, the eighty-second kind, is tested right
																																																																																						// after MergeCells and resolves on the eighty-third
																																																																																						// is-call. Row height also has two kinds,
																																																																																						// SetRowHeight at twenty-eight and
																																																																																						// ChangeTableRowsHeight at eighty-three, and the
																																																																																						// earlier one takes precedence if both tests pass.
																																																																																						result = cmd.asSplitCell().getUserId();
																																																																																					}
																																																																																					else
																																																																																					{
																																																																																						if (cmd.isChangeTableRowsHeight())
																																																																																						{
																																																																																							result = cmd.asChangeTableRowsHeight().getUserId();
																																																																																						}
																																																																																						else
																																																																																						{
																																																																																							if (cmd.isChangePageSetup())
																																																																																							{
																																																																																								result = cmd.asChangePageSetup().getUserId();
																																																																																							}
																																																																																							else
																																																																																							{
																																																																																								if (cmd.isChangeGridIntoChart())
																																																																																								{
																																																																																									result = cmd.asChangeGridIntoChart().getUserId();
																																																																																								}
																																																																																								else
																																																																																								{
																																																																																									if (cmd.isChangeChartIntoGrid())
																																																																																									{
																																																																																										// ChangeChartIntoGrid is the eighty-sixth kind and
																																																																																										// ChangeGridIntoChart the eighty-fifth. The
																																																																																										// grid-into-chart test runs first, so it decides the
																																																																																										// view if a command ever passed both.
																																																																																										result = cmd.asChangeChartIntoGrid().getUserId();
																																																																																									}
																																																																																									else
																																																																																									{
																																																																																										if (cmd.isInsertPageNumber())
																																																																																										{
																																																																																											result = cmd.asInsertPageNumber().getUserId();
																																																																																										}
																																																																																										else
																																																																																										{
																																																																																											if (cmd.isResizeChart())
																																																																																											{
																																																																																												result = cmd.asResizeChart().getUserId();
																																																																																											}
																																																																																											else
																																																																																											{
																																																																																												if (cmd.isSetChartIndent())
																																																																																												{
																																																																																													// SetChartIndent resolves on the ninetieth is-call
																																																																																													// as the eighty-ninth kind, and ResizeChart comes
																																																																																													// just before it.
																																																																																													result = cmd.asSetChartIndent().getUserId();
																																																																																												}
																																																																																												else
																																																																																												{
																																																																																													if (cmd.isInsertConstDate())
																																																																																													{
																																																																																														result = cmd.asInsertConstDate().getUserId();
																																																																																													}
																																																																																													else
																																																																																													{
																																																																																														if (cmd.isReplaceGridWithExpr())
																																																																																														{
																																																																																															// ReplaceGridWithExpr is the ninety-first kind and
																																																																																															// the last before the final block, found on the
																																																																																															// ninety-second is-call.
																																																																																															result = cmd.asReplaceGridWithExpr().getUserId();
																																																																																														}
																																																																																														else
																																																																																														{
																																																																																															// The expand-aggregation command is the one produced
																																																																																															// when a summary figure is turned into a detail
																																																																																															// table. It is attributed to its issuer just like
																																																																																															// any other edit.
																																																																																															if (cmd.isExpandAggregation())
																																																																																															{
																																																																																																// ExpandAggregation is the ninety-second kind and
																																																																																																// needs ninety-three is-calls. When this branch
																																																																																																// runs, ninety-one earlier kind tests and the
																																																																																																// combine check have all returned false for the
																																																																																																// command.
																																																																																																result = cmd.asExpandAggregation().getUserId();
																																																																																															}
																																																																																															else
																																																																																															{
																																																																																																if (cmd.isStratification())
																																																																																																{
																																																																																																	// Stratification, the ninety-third kind, resolves on
																																																																																																	// the ninety-fourth is-call.
																																																																																																	result = cmd.asStratification().getUserId();
																																																																																																}
																																																																																																else
																																																																																																{
																																																																																																	if (cmd.isStratificationDate())
																																																																																																	{
																																																																																																		// StratificationDate is tested directly after
																																																																																																		// Stratification, so it is reached only when
																																																																																																		// isStratification has returned false. It is the
																																																																																																		// ninety-fourth kind.
																																																																																																		result = cmd.asStratificationDate().getUserId();
																																																																																																	}
																																																																																																	else
																																																																																																	{
																																																																																																		if (cmd.isDetectGapSelect())
																																																																																																		{
																																																																																																			result = cmd.asDetectGapSelect().getUserId();
																																																																																																		}
																																																																																																		else
																																																																																																		{
																																																																																																			if (cmd.isDetectGapFilter())
																																																																																																			{
																																																																																																				// DetectGapFilter is reached only after
																																																																																																				// isDetectGapSelect has failed, and it is the
																																																																																																				// ninety-sixth kind.
																																																																																																				result = cmd.asDetectGapFilter().getUserId();
																																																																																																			}
																																																																																																			else
																																																																																																			{
																																																																																																				if (cmd.isDetectDuplicate())
																																																																																																				{
																																																																																																					// DetectDuplicate, the ninety-seventh kind, follows
																																																																																																					// DetectGapSelect and DetectGapFilter and is found
																																																																																																					// on the ninety-eighth is-call. BenfordAnalysis
																																																																																																					// comes next as the ninety-eighth kind.
																																																																																																					result = cmd.asDetectDuplicate().getUserId();
																																																																																																				}
																																																																																																				else
																																																																																																				{
																																																																																																					if (cmd.isBenfordAnalysis())
																																																																																																					{
																																																																																																						result = cmd.asBenfordAnalysis().getUserId();
																																																																																																					}
																																																																																																					else
																																																																																																					{
																																																																																																						if (cmd.isUpdatePromptingSettings())
																																																																																																						{
																																																																																																							// UpdatePromptingSettings is the ninety-ninth kind
																																																																																																							// and InsertInitReport the hundredth, found on the
																																																																																																							// hundredth and hundred-and-first is-calls.
																																																																																																							result = cmd.asUpdatePromptingSettings().getUserId();
																																																																																																						}
																																																																																																						else
																																																																																																						{
																																																																																																							if (cmd.isInsertInitReport())
																																																																																																							{
																																																																																																								result = cmd.asInsertInitReport().getUserId();
																																																																																																							}
																																																																																																							else
																																																																																																							{
																																																																																																								if (cmd.isSelectExpr())
																																																																																																								{
																																																																																																									// SelectExpr is the last kind tried, so a matching
																																																																																																									// command costs a hundred and two is-calls. A
																																																																																																									// command that matches nothing makes the same
																																																																																																									// hundred and two calls, all false, before the throw
																																																																																																									// below. A new kind is best placed in the else right
																																																																																																									// after this branch and before the throw, so that
																																																																																																									// every existing kind keeps its position and its
																																																																																																									// precedence over the new one.
																																																																																																									result = cmd.asSelectExpr().getUserId();
																																																																																																								}
																																																																																																								else
																																																																																																								{
																																																																																																									// Reached only when the command matches none of the
																																																																																																									// listed kinds. Throwing here stops undo from filing
																																																																																																									// the command under the wrong user or under no user.
																																																																																																									throw ocean.common.Err.errM(cmd);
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
			// After the chain, result is always assigned, because every path either assigns it or
			// throws.
			return result;
		}
/// <summary>
/// The J# runtime attributes and this override keep Java clone semantics. The runtime clone check
/// runs first and may throw CloneNotSupportedException, and only after it passes is the shallow
/// copy taken.
/// </summary>
[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[com.ms.vjsharp.cor.JavaFlags(4227077)]

		public virtual object MemberwiseClone()
		{
			// Must run before the copy, so that a class which does not support cloning fails
			// before any object is created.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// base here reaches System.Object's protected MemberwiseClone, because this public
			// virtual member hides it rather than overriding it. UserIdGetter declares no fields,
			// so the copy carries no data of its own.
			return base.MemberwiseClone();
		}

/// <summary>
/// The JavaFlags number is passed to the J# runtime as it stands. Unlike MemberwiseClone above,
/// ToString is a true override, so string formatting and concatenation of a UserIdGetter go through
/// jloToString.
/// </summary>
[com.ms.vjsharp.cor.JavaFlags(4227073)]

		public override string ToString()
		{
			// Produces the Java-style text form of the object through the J# runtime.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
