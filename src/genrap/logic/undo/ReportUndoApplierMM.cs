/*
 * Runs report commands while keeping per-user undo and redo history, with the current report and
 * the history held in mutable fields. A command enters through the inner invoke, a fresh applier
 * applies it to the current report, and it is then appended to the history. Undo does not reverse
 * a command; it removes one entry and replays the remaining list from the stored tail state. Redo
 * reapplies one entry on top of the current report. getValue packs the report and history back
 * into the editor state.
 */
namespace genrap.logic.undo
{
	using System;
	using ReportCmd = genrap.logic.intf.types.ReportCmd;
	using ReportCmdMM = genrap.logic.intf.types.ReportCmd.MM;
	using ReportCmdMMIntf = genrap.logic.intf.types.ReportCmd.MMIntf;
	using ReportCmdMMConv = genrap.logic.intf.types.ReportCmd.MMConv;
	using ReportCmdGroupType = genrap.logic.intf.types.ReportCmdGroupType;
	using UndoCmd = genrap.logic.intf.types.UndoCmd;
	using UndoCmdKind = genrap.logic.intf.types.UndoCmdKind;
	using UndoCmds = genrap.logic.intf.types.UndoCmds;
	using UndoQueue = genrap.logic.intf.types.UndoQueue;
	using ReportState = genrap.logic.intf.types.ReportState;
	using SimpleELState = genrap.logic.types.SimpleELState;
	using ReportApplier = genrap.logic.reportmm.ReportApplier;
	using ReportApplierMM = genrap.logic.reportmm.ReportApplierMM;

	public class ReportUndoApplierMM
	{
		/// <summary>
		/// Above this count, the oldest commands are folded into the tail. For example, a 101st
		/// command applies the first one to the tail and drops it, leaving 100.
		/// </summary>
		private const int MAX_UNDO_LEN = 100;

		private readonly ReportApplier mmfactory;
		private readonly SimpleELState initState;

		private readonly ReportCmdMMIntf mmintf;
		private readonly ReportCmdMM mm;

		private ReportState cur;
		/// <summary>
		/// The tail inside this queue is the report as it was before the first listed command, so
		/// replaying the list on the tail rebuilds cur.
		/// </summary>
		private UndoQueue undoQueue;

		public ReportUndoApplierMM(ReportApplier mmfactory, SimpleELState initState)
		{
			this.mmfactory = mmfactory;
			this.initState = initState;

			// The inner object sends invoke back into doInvoke, and mm and mmintf both wrap that
			// same object.
			ReportCmdMM mm = new MMinner(this);
			this.mmintf = ReportCmdMMConv.asIntf(mm);
			this.mm = mm;

			cur = initState.getState();
			undoQueue = initState.getUndo();
		}

		public ReportCmdMMIntf getMMIntf()
		{
			return mmintf;
		}

		public ReportCmdMM getMM()
		{
			return mm;
		}

		public SimpleELState getValue()
		{
			return initState.setState(cur).setUndo(undoQueue);
		}

		private void doInvoke(ReportCmd reportCmd)
		{
			// The command stores the page breaks from before it runs, so any later replay restores
			// them before applying it.
			UndoCmd ucmd = UndoCmd.create(UndoCmdKind.createReportCmd(reportCmd), cur.getPBreaks());
			cur = apply(cur, ucmd);
			addUndoCmd(ucmd);
			updateCurrCmds(UserIdGetter.getUserId(reportCmd));
		}

		private void addUndoCmd(UndoCmd ucmd)
		{
			UndoCmds redo = undoQueue.getRedo();
			UndoCmds cmd = undoQueue.getCmds();
			ReportState tail = undoQueue.getTail();

			cmd = addAndCompressSetCaret(cmd, ucmd);

			// Each dropped command is first applied to the tail, which keeps the tail equal to the
			// state just before the first kept command.
			while (cmd.size() > MAX_UNDO_LEN)
			{
				tail = apply(tail, cmd.get(0));
				cmd = cmd.remove(0);
			}

			// Any new command clears redo for every user, not only for the one who issued it.
			if (redo.size() > 0)
			{
				redo = new UndoCmds();
				undoQueue = undoQueue.setRedo(redo);
			}

			undoQueue = undoQueue.setTail(tail);
			undoQueue = undoQueue.setCmds(cmd);
		}

		private UndoCmds addAndCompressSetCaret(UndoCmds cmds, UndoCmd cur)
		{
			// If the last entry and the new one are both caret moves by the same user, the last
			// entry is replaced. For example, [insert, caret] plus a new caret move gives [insert,
			// caret], so a run of clicks is undone as one step.
			UndoCmd prev = (cmds.size() == 0) ? null : cmds.get(cmds.size() - 1);
			if (prev != null)
			{
				if (prev.getCmdKind().isReportCmd())
				{
					if (cur.getCmdKind().isReportCmd())
					{
						ReportCmd first = prev.getCmdKind().asReportCmd();
						ReportCmd second = cur.getCmdKind().asReportCmd();
						if (prev != null && isCaretMove(first) && isCaretMove(second) && UserIdGetter.getUserId(first).Equals(UserIdGetter.getUserId(second)))
						{
							cmds = cmds.remove(cmds.size() - 1);
						}
					}
				}
				else
				{
					// The history is expected to hold only report commands, and any other kind
					// raises an error.
					throw ocean.common.Err.err();
				}
			}
			cmds = cmds.add(cur);
			return cmds;
		}

		private bool isCaretMove(ReportCmd cmd)
		{
			return cmd.isSetCaret() || cmd.isSetCaretPos();
		}

		private ReportState apply(ReportState state, UndoCmd cmd)
		{
			if (cmd.getCmdKind().isReportCmd())
			{
				// A new applier from the factory is used for every single command, starting from
				// the given state with the command's recorded page breaks restored.
				ReportApplierMM m = mmfactory.create(state.setPBreaks(cmd.getPbreaks()));
				m.getMM().invoke(cmd.getCmdKind().asReportCmd());
				return m.getValue();
			}
			else
			{
				throw ocean.common.Err.err();
			}
		}

		private ReportState applyCmds(ReportState state, UndoCmds cmds)
		{
			for (int i = 0; i < cmds.size(); i++)
			{
				UndoCmd cmd = cmds.get(i);
				state = apply(state, cmd);
			}
			return state;
		}

		public void undo(string userId)
		{
			UndoCmds cmds = undoQueue.getCmds();
			UndoCmds redo = undoQueue.getRedo();

			if (cmds.size() == 0)
			{
				return;
			}

			// Only this user's newest command is undone, even if other users' commands come after
			// it. For example, with [a by U1, b by U2], undo(U1) removes a and sets cur to b
			// applied on the tail.
			int i = getLastUserCmd(userId, cmds);

			if (i == -1)
			{
				return;
			}

			UndoCmd cmd = cmds.get(i);
			redo = redo.add(cmd);
			cmds = cmds.remove(i);
			cur = applyCmds(undoQueue.getTail(), cmds);
			markPBreaksDirty();

			undoQueue = undoQueue.setCmds(cmds);
			undoQueue = undoQueue.setRedo(redo);
			updateCurrCmds(userId);
		}

		/// <summary>
		/// Scans from newest to oldest and returns the index of the first entry issued by userId,
		/// or -1 if there is none. A non-report entry reached during the scan throws.
		/// </summary>
		private int getLastUserCmd(string userId, UndoCmds cmds)
		{
			for (int i = cmds.size() - 1; i >= 0; i--)
			{
				UndoCmd cmd = cmds.get(i);
				if (cmd.getCmdKind().isReportCmd())
				{
					if (UserIdGetter.getUserId(cmd.getCmdKind().asReportCmd()).Equals(userId))
					{
						return i;
					}
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}

			return -1;
		}

		public void redo(string userId)
		{
			UndoCmds cmds = undoQueue.getCmds();
			UndoCmds redo = undoQueue.getRedo();

			if (redo.size() == 0)
			{
				return;
			}

			int i = getLastUserCmd(userId, redo);

			if (i == -1)
			{
				return;
			}

			UndoCmd cmd = redo.get(i);
			redo = redo.remove(i);
			cmds = cmds.add(cmd);
			// Redo applies the entry directly on cur instead of replaying, and appends it to the
			// end of the undo list.
			cur = apply(cur, cmd);
			markPBreaksDirty();

			undoQueue = undoQueue.setCmds(cmds);
			undoQueue = undoQueue.setRedo(redo);
			updateCurrCmds(userId);
		}

		private void markPBreaksDirty()
		{
			cur = cur.setPBreaks(cur.getPBreaks().setFirstDirty(reportschema.FirstDirtyPageNr.createNumber(0)));
		}

		/// <summary>
		/// Both labels depend on the user: each shows the group of that user's newest entry in its
		/// list, or none if there is no such entry.
		/// </summary>
		private void updateCurrCmds(string userId)
		{
			updateCurrUndo(userId);
			updateCurrRedo(userId);
		}

		private void updateCurrRedo(string userId)
		{
			UndoCmds redo = undoQueue.getRedo();
			if (redo.size() == 0)
			{
				undoQueue = undoQueue.setCurrRedo(ReportCmdGroupType.createNone());
			}
			else
			{
				int i = getLastUserCmd(userId, redo);
				if (i == -1)
				{
					undoQueue = undoQueue.setCurrRedo(ReportCmdGroupType.createNone());
				}
				else
				{
					UndoCmdKind cmd = redo.get(i).getCmdKind();
					if (cmd.isReportCmd())
					{
						ReportCmd rcmd = cmd.asReportCmd();
						undoQueue = undoQueue.setCurrRedo(ReportCmdTranslator.rptCmdToRptCmdGroupType(rcmd));
					}
					else
					{
						throw ocean.common.Err.err();
					}
				}
			}
		}

		private void updateCurrUndo(string userId)
		{
			UndoCmds cmds = undoQueue.getCmds();
			if (cmds.size() == 0)
			{
				undoQueue = undoQueue.setCurrUndo(ReportCmdGroupType.createNone());
			}
			else
			{
				int i = getLastUserCmd(userId, cmds);
				if (i == -1)
				{
					undoQueue = undoQueue.setCurrUndo(ReportCmdGroupType.createNone());
				}
				else
				{
					UndoCmdKind cmd = cmds.get(i).getCmdKind();
					if (cmd.isReportCmd())
					{
						ReportCmd rcmd = cmd.asReportCmd();
						undoQueue = undoQueue.setCurrUndo(ReportCmdTranslator.rptCmdToRptCmdGroupType(rcmd));
					}
					else
					{
						throw ocean.common.Err.err();
					}
				}
			}
		}

		/// <summary>
		/// Exposes doInvoke as a ReportCmdMM, so commands sent through getMM or getMMIntf are
		/// recorded in the history.
		/// </summary>
		public class MMinner : ReportCmdMM
		{
			private readonly ReportUndoApplierMM outer;

			public MMinner(ReportUndoApplierMM outer)
			{
				this.outer = outer;
			}

			public virtual void invoke(ReportCmd cmd)
			{
				outer.doInvoke(cmd);
			}
		}
	}
}
