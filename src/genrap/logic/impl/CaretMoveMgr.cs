/*
 * Turns a caret move or selection-extend request into an ExecuteCmd holding local logic commands
 * and, when the caret actually moved, a remote report command that sets the user's caret. move()
 * picks the branch, convert() maps the request to a geometry MoveCmd, and the geom object computes
 * the new caret using the state's page breaks and geometry cache. Vertical moves need an x
 * coordinate: getWalkX reuses the one kept in the walk state, or lays out the page and measures
 * the caret when the walk is initial. getWalkState then decides which x is stored for the next
 * move, so repeated Up or Down moves keep the same x.
 */
using GeomFactory = genrap.geom.GeomFactory;
using Geom = genrap.geom.intf.Geom;
using GeomBoxCache = genrap.geom.intf.cache.types.GeomBoxCache;
using GeomDocCache = genrap.geom.intf.cache.types.GeomDocCache;
using CaretCmpResult = genrap.geom.intf.types.CaretCmpResult;
using CaretPos = genrap.geom.intf.types.CaretPos;
using MoveCmd = genrap.geom.intf.types.MoveCmd;
using PageMoveArgs = genrap.geom.intf.types.PageMoveArgs;
using ReportWithData = genrap.geom.intf.types.ReportWithData;
using ELStateHelper = genrap.logic.common.ELStateHelper;
using LogicErr = genrap.logic.common.LogicErr;
using ELState = genrap.logic.intf.types.ELState;
using CaretMove = genrap.logic.intf.types.CaretMove;
using SimpleCaretMove = genrap.logic.intf.types.SimpleCaretMove;
using RemoteCmd = genrap.logic.intf.types.RemoteCmd;
using ReportCmd = genrap.logic.intf.types.ReportCmd;
using WalkState = genrap.logic.intf.types.WalkState;
using SelectCaretMove = genrap.logic.intf.types.SelectCaretMove;
using ExecuteCmd = genrap.logic.types.ExecuteCmd;
using LogicCmd = genrap.logic.types.LogicCmd;
using LogicCmds = genrap.logic.types.LogicCmds;
using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
using Err = ocean.common.Err;

namespace genrap.logic.impl
{
	public class CaretMoveMgr
	{
		/// <summary>
		/// Shared by every call; all layout, caret measurement and caret moves go through it.
		/// </summary>
		private readonly Geom geom;

		public CaretMoveMgr(Geom geom)
		{
			this.geom = geom;
		}

		/// <summary>
		/// Up and Down carry their x directly, and page moves carry it inside PageMoveArgs, so the
		/// x used for this move is stored as the preserved walk x. Any other move yields the
		/// initial walk, which makes the next vertical move measure x afresh in getWalkX.
		/// </summary>
		private WalkState getWalkState(MoveCmd move)
		{
			WalkState ws;
			if (move.isUp())
			{
				ws = WalkState.createPreserveX(move.asUp());
			}
			else
			{
				if (move.isDown())
				{
					ws = WalkState.createPreserveX(move.asDown());
				}
				else
				{
					if (move.isPageUp())
					{
						ws = WalkState.createPreserveX(move.asPageUp().getX());
					}
					else
					{
						if (move.isPageDown())
						{
							ws = WalkState.createPreserveX(move.asPageDown().getX());
						}
						else
						{
							ws = WalkState.createInitial();
						}
					}
				}
			}
			return ws;
		}

		/// <summary>
		/// A preserved x wins when present, so a run of vertical moves keeps using the x found at
		/// its start. Only an initial walk costs a page layout with the caret, using the state's
		/// page breaks and geometry cache; geom then measures the caret's x in the laid-out
		/// document.
		/// </summary>
		private long getWalkX(ELState els, RSCaret caret)
		{
			CaretMoveMgr self = this;
			long x;
			if (els.getWalk().isInitial())
			{
				ReportWithData rd = ELStateHelper.getReportWithData(els);
				GeomDocCache geomDocCache = this.geom.layoutPageWithCaret(rd, els.getState().getPBreaks(), caret, self.getCache(els));
				els = els.setState(els.getState().setPBreaks(geomDocCache.getDoc().getPbreaks()));
				x = this.geom.getCaretX(rd, geomDocCache.getDoc().getGeomDoc(), caret, false);
			}
			else
			{
				x = els.getWalk().asPreserveX();
			}
			return x;
		}

		/// <summary>
		/// SetGoToCaret(true) is added before branching, so it is in the result even when nothing
		/// moves. When geom returns null, the result has no remote command and no SetWalk, which
		/// leaves the walk state as it was.
		/// </summary>
		public virtual ExecuteCmd move(ELState els, CaretMove move)
		{
			CaretMoveMgr self = this;
			CaretPos cp = ELStateHelper.getCaretPos(els);
			GeomBoxCache gbc = self.getCache(els);
			LogicCmds cmds = LogicCmds.EMPTY;
			cmds = cmds.add(LogicCmd.createSetGoToCaret(true));
			ExecuteCmd rv;
			// A plain move starts from one edge of the selection, chosen by direction, and
			// replaces the whole selection with the single new caret.
			if (move.isMove())
			{
				MoveCmd gmove = self.convert(els, move.asMove());
				WalkState ws = self.getWalkState(gmove);
				RSCaret gOldCaret = self.getOldCaret(cp, move.asMove());
				RSCaret nc = this.geom.moveCaret(ELStateHelper.getReportWithData(els), els.getState().getPBreaks(), gOldCaret, gmove, gbc);
				if (nc == null)
				{
					rv = ExecuteCmd.create(cmds, null);
				}
				else
				{
					cmds = cmds.add(LogicCmd.createSetWalk(ws));
					rv = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaret(els.getUserId(), nc)));
				}
			}
			else
			{
				// Extending a selection passes the whole CaretPos to geom and replaces only its
				// end, so beg stays as the anchor.
				if (move.isSelect())
				{
					MoveCmd gmove = self.convert(els, move.asSelect());
					WalkState ws = self.getWalkState(gmove);
					RSCaret nc = this.geom.moveCaretForSelection(ELStateHelper.getReportWithData(els), els.getState().getPBreaks(), cp, gmove, gbc);
					if (nc == null)
					{
						rv = ExecuteCmd.create(cmds, null);
					}
					else
					{
						CaretPos ncp = cp.setEnd(nc);
						cmds = cmds.add(LogicCmd.createSetWalk(ws));
						rv = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), ncp)));
					}
				}
				else
				{
					throw LogicErr.err();
				}
			}
			return rv;
		}

		/// <summary>
		/// The geometry cache travels with the ELState, so every geom call made for one move reuses
		/// that state's cached boxes.
		/// </summary>
		private GeomBoxCache getCache(ELState els)
		{
			return els.getCache().getGeom();
		}

		/// <summary>
		/// Orders the two carets first, so a selection made backwards (beg after end) is swapped; a
		/// comparison that is none of less, equal or greater throws. Backward-going moves then
		/// start from the earlier caret and forward-going ones from the later. For example,
		/// pressing Left on a selection whose end precedes its beg starts from that end, which by
		/// then sits in posBeg.
		/// </summary>
		private RSCaret getOldCaret(CaretPos caretPos, SimpleCaretMove move)
		{
			RSCaret posBeg = caretPos.getBeg();
			RSCaret posEnd = caretPos.getEnd();
			CaretCmpResult cmp = GeomFactory.createCaretUtils().cmpCaret(posBeg, posEnd);
			if (!(cmp.isLess() || cmp.isEqual()))
			{
				if (cmp.isGreater())
				{
					RSCaret tmp = posEnd;
					posEnd = posBeg;
					posBeg = tmp;
				}
				else
				{
					throw Err.errM(cmp);
				}
			}
			RSCaret oldCaret;
			if (move.isLeft() || move.isPrevWord() || move.isUp() || move.isPageUp() || move.isHome() || move.isDocBegin())
			{
				oldCaret = posBeg;
			}
			else
			{
				if (move.isRight() || move.isNextWord() || move.isDown() || move.isPageDown() || move.isEnd() || move.isDocEnd())
				{
					oldCaret = posEnd;
				}
				else
				{
					throw Err.errM(move);
				}
			}
			return oldCaret;
		}

		/// <summary>
		/// Horizontal, word, line and document moves map one to one, with no x. Vertical moves
		/// fetch x from the same selection edge that getOldCaret picks, so measuring and moving
		/// start from one caret. Page moves always pass 0 as the second PageMoveArgs value.
		/// </summary>
		private MoveCmd convert(ELState els, SimpleCaretMove move)
		{
			CaretMoveMgr self = this;
			MoveCmd ret;
			if (move.isLeft())
			{
				ret = MoveCmd.createLeft();
			}
			else
			{
				if (move.isPrevWord())
				{
					ret = MoveCmd.createLeftWord();
				}
				else
				{
					if (move.isRight())
					{
						ret = MoveCmd.createRight();
					}
					else
					{
						if (move.isNextWord())
						{
							ret = MoveCmd.createRightWord();
						}
						else
						{
							if (move.isHome())
							{
								ret = MoveCmd.createLineHome();
							}
							else
							{
								if (move.isDocBegin())
								{
									ret = MoveCmd.createDocHome();
								}
								else
								{
									if (move.isEnd())
									{
										ret = MoveCmd.createLineEnd();
									}
									else
									{
										if (move.isDocEnd())
										{
											ret = MoveCmd.createDocEnd();
										}
										else
										{
											if (move.isUp())
											{
												CaretPos cp = ELStateHelper.getCaretPos(els);
												ret = MoveCmd.createUp(self.getWalkX(els, self.getOldCaret(cp, move)));
											}
											else
											{
												if (move.isDown())
												{
													CaretPos cp = ELStateHelper.getCaretPos(els);
													ret = MoveCmd.createDown(self.getWalkX(els, self.getOldCaret(cp, move)));
												}
												else
												{
													if (move.isPageUp())
													{
														CaretPos cp = ELStateHelper.getCaretPos(els);
														ret = MoveCmd.createPageUp(PageMoveArgs.create(self.getWalkX(els, self.getOldCaret(cp, move)), 0));
													}
													else
													{
														if (move.isPageDown())
														{
															CaretPos cp = ELStateHelper.getCaretPos(els);
															ret = MoveCmd.createPageDown(PageMoveArgs.create(self.getWalkX(els, self.getOldCaret(cp, move)), 0));
														}
														else
														{
															// Only the twelve move kinds handled above are
															// accepted; anything else throws.
															throw LogicErr.err();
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
			return ret;
		}

		/// <summary>
		/// Same mapping as for plain moves. For vertical moves, though, the x is read from end, the
		/// moving edge, for Up, PageUp, Down and PageDown, and beg and end are taken as stored,
		/// without ordering them first.
		/// </summary>
		private MoveCmd convert(ELState els, SelectCaretMove move)
		{
			CaretMoveMgr self = this;
			MoveCmd ret;
			if (move.isLeft())
			{
				ret = MoveCmd.createLeft();
			}
			else
			{
				if (move.isPrevWord())
				{
					ret = MoveCmd.createLeftWord();
				}
				else
				{
					if (move.isRight())
					{
						ret = MoveCmd.createRight();
					}
					else
					{
						if (move.isNextWord())
						{
							ret = MoveCmd.createRightWord();
						}
						else
						{
							if (move.isHome())
							{
								ret = MoveCmd.createLineHome();
							}
							else
							{
								if (move.isDocBegin())
								{
									ret = MoveCmd.createDocHome();
								}
								else
								{
									if (move.isEnd())
									{
										ret = MoveCmd.createLineEnd();
									}
									else
									{
										if (move.isDocEnd())
										{
											ret = MoveCmd.createDocEnd();
										}
										else
										{
											if (move.isUp())
											{
												RSCaret caret = ELStateHelper.getCaretPos(els).getEnd();
												ret = MoveCmd.createUp(self.getWalkX(els, caret));
											}
											else
											{
												if (move.isDown())
												{
													RSCaret caret = ELStateHelper.getCaretPos(els).getEnd();
													ret = MoveCmd.createDown(self.getWalkX(els, caret));
												}
												else
												{
													if (move.isPageUp())
													{
														RSCaret caret = ELStateHelper.getCaretPos(els).getEnd();
														ret = MoveCmd.createPageUp(PageMoveArgs.create(self.getWalkX(els, caret), 0));
													}
													else
													{
														if (move.isPageDown())
														{
															RSCaret caret = ELStateHelper.getCaretPos(els).getEnd();
															ret = MoveCmd.createPageDown(PageMoveArgs.create(self.getWalkX(els, caret), 0));
														}
														else
														{
															// As in the plain-move convert, kinds outside the
															// twelve handled above throw.
															throw LogicErr.err();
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
			return ret;
		}
	}
}
