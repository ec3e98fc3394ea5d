/*
 * Selects the paragraph around a caret by stepping character by character with CharWalk in each
 * direction until a paragraph boundary. Each walk builds a ParWalk that holds the page, the shift
 * flag and the direction, and tryNextPar routes it to the forward or the backward scan. Both scans
 * stop at a paragraph end, empty content or a before/after-element caret, and step over text,
 * whitespace and inline elements. If the content edge is reached, the last caret reached is
 * returned.
 */
namespace genrap.geom.caret.walk
{
	public class ParWalk
	{
		private readonly genrap.geom.ldom.intf.LDOM.LPageObj layt;
		private readonly bool shift;
		private readonly bool fwd;

		private ParWalk(genrap.geom.ldom.intf.LDOM.LPageObj layt, bool shift, bool fwd)
		{
			this.layt = layt;
			this.shift = shift;
			this.fwd = fwd;
		}

		public static genrap.geom.intf.types.CaretPos selectParagraph(genrap.geom.ldom.intf.LDOM.LPageObj obj, genrap.geom.common.TextMetrics tm, genrap.reportschema.selAndPtrs.RSCaret initCaret)
		{
			// Both ends are walked from initCaret with shift on: backward for the begin and
			// forward for the end.
			genrap.reportschema.selAndPtrs.RSCaret begin = getParBeg(obj, tm, initCaret);
			genrap.reportschema.selAndPtrs.RSCaret end = getParEnd(obj, tm, initCaret);
			return genrap.geom.intf.types.CaretPos.create(begin, end);
		}

		private static genrap.reportschema.selAndPtrs.RSCaret getParEnd(genrap.geom.ldom.intf.LDOM.LPageObj obj, genrap.geom.common.TextMetrics tm, genrap.reportschema.selAndPtrs.RSCaret initCaret)
		{
			return movePar(obj, initCaret, true, true);
		}

		private static genrap.reportschema.selAndPtrs.RSCaret getParBeg(genrap.geom.ldom.intf.LDOM.LPageObj obj, genrap.geom.common.TextMetrics tm, genrap.reportschema.selAndPtrs.RSCaret initCaret)
		{
			return movePar(obj, initCaret, true, false);
		}

		private static genrap.reportschema.selAndPtrs.RSCaret movePar(genrap.geom.ldom.intf.LDOM.LPageObj layt, genrap.reportschema.selAndPtrs.RSCaret caret, bool shift, bool fwd)
		{
			ParWalk parWalk = new genrap.geom.caret.walk.ParWalk(layt, shift, fwd);
			genrap.reportschema.selAndPtrs.RSCaret parCaret = parWalk.tryNextPar(caret);
			if ((object)parCaret != null)
			{
				return parCaret;
			}
			// If the walk gives null, the original caret is kept.
			return caret;
		}

		private genrap.reportschema.selAndPtrs.RSCaret tryFindParEnd(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			genrap.reportschema.selAndPtrs.RSCaret lastCaret = null;
			while (true)
			{
				// Step first; if no step is possible, the current caret is the boundary.
				lastCaret = genrap.geom.caret.walk.CharWalk.tryMoveChar(layt, caret, shift, fwd);
				if ((object)lastCaret == null)
				{
					return caret;
				}
				// The forward scan classifies the caret from before the step: on a boundary it
				// stops there, otherwise it accepts the step.
				genrap.geom.impltypes.CaretElemKind ei = genrap.geom.caret.walk.CharWalk.getCaretElemKind(layt, caret, shift, fwd);
				if (ei.isOther())
				{
					genrap.geom.impltypes.CaretOtherElemKind ok = ei.asOther();
					if (ok.isParEnd())
					{
						return caret;
					}
					else if (ok.isEmptyContent())
					{
						return caret;
					}
					else if (ok.isBeforeOrAfterElem())
					{
						return caret;
					}
					else if (ok.isElement())
					{
						caret = lastCaret;
						continue;
					}
					else
					{
						throw ocean.common.Err.errM(ei);
					}
				}
				else if (ei.isNonwhiteSpace() || ei.isWhiteSpace())
				{
					caret = lastCaret;
					continue;
				}
				else
				{
					throw ocean.common.Err.errM(ei);
				}
			}
		}

		private genrap.reportschema.selAndPtrs.RSCaret tryFindAheadParEnd(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			genrap.reportschema.selAndPtrs.RSCaret lastCaret = null;
			while (true)
			{
				lastCaret = genrap.geom.caret.walk.CharWalk.tryMoveChar(layt, caret, shift, fwd);
				if ((object)lastCaret == null)
				{
					return caret;
				}
				// The backward scan classifies the caret from after the step, so on a boundary it
				// returns the caret from before that step.
				genrap.geom.impltypes.CaretElemKind ei = genrap.geom.caret.walk.CharWalk.getCaretElemKind(layt, lastCaret, shift, fwd);
				if (ei.isOther())
				{
					genrap.geom.impltypes.CaretOtherElemKind ok = ei.asOther();
					if (ok.isParEnd())
					{
						return caret;
					}
					else if (ok.isEmptyContent())
					{
						return caret;
					}
					else if (ok.isBeforeOrAfterElem())
					{
						return caret;
					}
					else if (ok.isElement())
					{
						caret = lastCaret;
						continue;
					}
					else
					{
						throw ocean.common.Err.errM(ei);
					}
				}
				else if (ei.isNonwhiteSpace() || ei.isWhiteSpace())
				{
					caret = lastCaret;
					continue;
				}
				else
				{
					throw ocean.common.Err.errM(ei);
				}
			}
		}

		private genrap.reportschema.selAndPtrs.RSCaret tryNextParEnd(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			// The forward direction uses tryFindParEnd, and the backward direction uses
			// tryFindAheadParEnd.
			if (fwd)
			{
				return tryFindParEnd(caret);
			}
			else
			{
				return tryFindAheadParEnd(caret);
			}
		}

		private genrap.reportschema.selAndPtrs.RSCaret tryNextPar(genrap.reportschema.selAndPtrs.RSCaret caret)
		{
			return tryNextParEnd(caret);
		}
	}
}
