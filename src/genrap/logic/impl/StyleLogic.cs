/*
 * Turns editor style actions into ExecuteCmd results. These cover font toggles, font size steps,
 * alignment, margins, borders, tab stops and paragraph settings. Each ExecuteCmd pairs a LogicCmds
 * list with an optional RemoteCmd that wraps a ReportCmd tagged with the user id from the ELState.
 * A font change made at a bare caret only rewrites the style held in the state through a SetStyle
 * logic command; with a selection, the style goes out as an ApplyStyle report command. Border
 * toggles compare the state's BdStyle with its current border line. Value objects are always
 * updated by keeping the returned value of each add or set call.
 */
using System;

namespace genrap.logic.impl {

	/// <summary>
	/// Besides the injected ManipInfo the class keeps no state. Each public method is virtual, so
	/// callers can override single actions.
	/// </summary>
	public class StyleLogic {
		
		// ======= operations
		
		readonly genrap.logic.reportinfo.ManipInfo manip;
		
		
		/// <summary>
		/// The ManipInfo is only read, by getCurSel and by the font-size fallback in
		/// modifyFontSize.
		/// </summary>
		public StyleLogic(genrap.logic.reportinfo.ManipInfo manip) {
			this.manip = manip;
		}
		
		// -----
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ modifyStyle(
				genrap.logic.intf.types.ELState/*!*/ els, 
				genrap.logic.intf.types.StyleModify/*!*/ mod) {
			
			// The chain starts with no logic commands; the caret branch adds one SetStyle command
			// to it.
			genrap.logic.types.LogicCmds /*!*/ cmds = genrap.logic.types.LogicCmds.EMPTY;
			// The StyleModify request is turned into a full ELStyle, so both public and internal
			// paths share one representation.
			genrap.logic.intf.types.ELStyle /*!*/ stMod = genrap.logic.common.StyleUtils.convertStyleMod(mod);
			return this.modifyStyle(els, stMod, cmds);
		}
		
		// ----

		private genrap.logic.types.ExecuteCmd modifyStyle(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.ELStyle mod,
				genrap.logic.types.LogicCmds cmds) {
			
			// The selection is resolved from the report with data and the caret position, so the
			// branch depends on the live document rather than on the request.
			genrap.reportschema.selAndPtrs.RSSel selOrNull = this.getCurSel(els);

			// With a caret only, nothing in the report can be restyled yet, so the change is
			// recorded in the state's style.
			if (selOrNull.isCaret()) {
				// ustawić w state'cie bierzący styl
				genrap.logic.intf.types.ELStyle /*!*/  style = els.getStyle();
                // modify merges only the font fields of mod into the current style; other parts of
                // mod are not applied on this path. No remote command is passed here.
                return genrap.logic.types.ExecuteCmd.create(
						 cmds.add(genrap.logic.types.LogicCmd.createSetStyle(genrap.logic.impl.StyleLogic.modify(style, mod))), 
						 null);
			
            } else {
				// With a real selection, the whole mod style is sent to the report, not just its
				// font part.
				return changeStyle(els, mod, cmds);
            }

        }
		
		// ----

		private genrap.logic.types.ExecuteCmd changeStyle(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.ELStyle mod,
				genrap.logic.types.LogicCmds cmds) {
			
            // The given logic commands are kept, and one ApplyStyle report command for the current
            // user is attached as the remote part.
            return 
				genrap.logic.types.ExecuteCmd.create(cmds, 
						genrap.logic.intf.types.RemoteCmd.createReportCmd(
								genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), mod)));

        }
		
		
		// -----
		
		public virtual genrap.reportschema.selAndPtrs.RSSel/*!*/ getCurSel(genrap.logic.intf.types.ELState els) {
			// ELStateHelper supplies both the report and the caret position, so the selection
			// always matches the state passed in.
			return this.manip.getSel(genrap.logic.common.ELStateHelper.getReportWithData(els), 
					genrap.logic.common.ELStateHelper.getCaretPos(els));
		}
		
		
		// --- margin, line
		
		
		public virtual genrap.logic.types.ExecuteCmd/*!*/ modifyBorder(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.BorderModify mod) {
			
			// The default line is what gets written for sides whose requested line style is None.
			genrap.reportschema.@base.RSBorderLine line = genrap.logic.common.Defaults.getDefaultLine();
			genrap.logic.intf.types.BordersStyleArray /*!*/ borderStyleForModify = 
					this.getBorderStyleForModify(mod,line);
	
			// The optional added-thickness value from the request is wrapped in its modifier even
			// when it is null.
			return genrap.logic.types.ExecuteCmd.create (genrap.logic.types.LogicCmds.EMPTY, 
						genrap.logic.intf.types.RemoteCmd.createReportCmd(
								genrap.logic.intf.types.ReportCmd.mkApplyBorderStyle(els.getUserId(),
										borderStyleForModify, genrap.manip.intf.types.AddBorderThicknessModifier.create(mod.tryGetAddBorderThickness()))));
		}
		
		

		// ----

		public virtual genrap.logic.types.ExecuteCmd /*!*/ modifyBackgroundStyle(
				genrap.logic.intf.types.ELState els, 
				genrap.reportschema.document.BackgroundStyle mod) {
			// The background style is sent unchanged as a report command; no local state is
			// touched.
			return genrap.logic.types.ExecuteCmd.create(genrap.logic.types.LogicCmds.EMPTY, 
						genrap.logic.intf.types.RemoteCmd.createReportCmd(
								genrap.logic.intf.types.ReportCmd.mkApplyBackgroundStyle(els.getUserId(), mod)));

		}
		// --- 
		
		private genrap.logic.intf.types.BordersStyleArray /*!*/ getBorderStyleForModify(
					genrap.logic.intf.types.BorderModify mod,
					genrap.reportschema.@base.RSBorderLine /*!*/ line) {
			// Sides are added in a fixed order: left, right, bottom, top, vertical inner (from
			// center), horizontal inner (from middle). Sides left null in the request add nothing.
			genrap.logic.intf.types.BordersStyleArray arr = genrap.logic.intf.types.BordersStyleArray.EMPTY;
			// One shared modifier with an all-null kind is built up front and reused for every
			// side switched off.
			genrap.manip.intf.types.BorderModifier modifier = genrap.manip.intf.types.BorderModifier.create(
					genrap.manip.intf.types.ManipBorderKind.create(null, null, null, null, null, null),
					line);
			arr = this.addCheckBorder(arr, mod.tryGetLeft(), genrap.logic.intf.types.BorderQualifier.createLeft(), 
					line, arr, modifier);
			arr = this.addCheckBorder(arr, mod.tryGetRight(), genrap.logic.intf.types.BorderQualifier.createRight(), 
					line, arr, modifier);
			arr = this.addCheckBorder(arr, mod.tryGetBottom(), genrap.logic.intf.types.BorderQualifier.createBottom(), 
					line, arr, modifier);
			arr = this.addCheckBorder(arr, mod.tryGetTop(), genrap.logic.intf.types.BorderQualifier.createTop(), 
					line, arr, modifier);
			arr = this.addCheckBorder(arr, mod.tryGetCenter(), genrap.logic.intf.types.BorderQualifier.createVertInner(), 
					line, arr, modifier);
			arr = this.addCheckBorder(arr, mod.tryGetMiddle(), genrap.logic.intf.types.BorderQualifier.createHorizInner(), 
					line, arr, modifier);
			// If all six sides are null the result is the empty array.
			return arr;
		}
		
		// ----

		private genrap.logic.intf.types.BordersStyleArray /*!*/ addCheckBorder(
				genrap.logic.intf.types.BordersStyleArray /*!*/ arr, 
				genrap.reportschema.@base.RSBorderLine lineOrNull,
				genrap.logic.intf.types.BorderQualifier /*!*/ resultBorderQualifier,
				genrap.reportschema.@base.RSBorderLine line,
				genrap.logic.intf.types.BordersStyleArray /*!*/ bStyleArray,
				genrap.manip.intf.types.BorderModifier /*!*/ modifier) {
			
			// A null line means the side was not part of the request, so the array comes back
			// unchanged.
			if (lineOrNull==null) {
				return arr;
			} else {
				genrap.reportschema.@base.LineStyle /*!*/ ls = lineOrNull.getLineStyle();
				if (ls.isNone()) {
					// Line style None becomes a disabled entry that uses the shared modifier and
					// the default line instead of the requested one.
					return arr.add(genrap.logic.common.StyleUtils.appendBorderModifer(modifier, resultBorderQualifier, false, line));
				} else if (ls.isDashed() || ls.isDotdash() || ls.isDotted() || ls.isSolid()) {
					// Dashed, dot-dash, dotted and solid lines become enabled entries that carry
					// the requested line itself.
					return arr.add(genrap.logic.common.StyleUtils.appendBorderModifer(null, resultBorderQualifier, true, lineOrNull));
				} else {
					// Any other line style aborts the whole border request with an error carrying
					// that style.
					throw ocean.common.Err.errM(ls);
				}
			}
		}

		// ---
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ changeBorderLine(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.BorderLineModify/*!*/ line) {
			
			// Only the state's border line template changes here; toggleBorder later uses it to
			// draw or compare borders.
			genrap.logic.intf.types.BorderLine /*!*/ firstLine = els.getBdStyle().getBdLine();
			// Example: a template that is solid and black, with a mod that only sets thickness,
			// keeps solid and black and takes the new thickness.
			genrap.logic.intf.types.BorderLine /*!*/ modLine = genrap.logic.impl.StyleLogic.modify(firstLine,line);
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			genrap.logic.types.LogicCmd cmd = genrap.logic.types.LogicCmd.createSetBdLine(modLine);
			// A single SetBdLine logic command is returned, with no remote command, so the report
			// is not changed.
			return genrap.logic.types.ExecuteCmd.create(cmds.add(cmd),null);

		}
		
		
		// ----
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ toggleBorder(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.BorderQualifier border) {
			
			
			genrap.logic.intf.types.BdStyle /*!*/ stateBorderStyle = els.getBdStyle();
			// The state's border line is converted to the report-schema line type that the border
			// modifier needs.
			genrap.reportschema.@base.RSBorderLine /*!*/ line = genrap.logic.common.StyleUtils.getBorderLine(els.getBdStyle().getBdLine());
			
			// The toggle inverts the current state: a side that already matches the template line
			// is switched off, anything else is switched on.
			bool enable = !isEnabled(stateBorderStyle, border);
			return this.changeBorder(els, border, enable, line);
		}
		
		
		// ---

		private genrap.logic.types.ExecuteCmd /*!*/ changeBorder(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.BorderQualifier border, 
				bool enable, 
				genrap.reportschema.@base.RSBorderLine line) {
			
			// One modifier for the chosen qualifier is sent alone. The added-thickness modifier is
			// built from null, so no thickness is added.
			genrap.manip.intf.types.BorderModifier /*!*/ mod = genrap.logic.common.StyleUtils.createBorderModifier(border, enable, line);
			return genrap.logic.types.ExecuteCmd.create (genrap.logic.types.LogicCmds.EMPTY,
					genrap.logic.intf.types.RemoteCmd.createReportCmd(
								genrap.logic.intf.types.ReportCmd.mkApplyBorderStyle(els.getUserId(), 
										genrap.logic.intf.types.BordersStyleArray.EMPTY.add(mod),
										genrap.manip.intf.types.AddBorderThicknessModifier.create(null))));
		}
		
		
		// ----
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ changeHAlign(
				genrap.logic.intf.types.ELState els, 
				genrap.reportschema.document.RSHAlign align) {
			
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			// This and the following alignment, margin and direction setters all build a
			// one-purpose ELStyle and always send it to the report, whatever the selection.
			return this.changeStyle(els, genrap.logic.common.StyleUtils.mkHAlign(align), cmds);

		}
		
		// ----
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ changeMargins(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.MarginModify/*!*/ margin) {
			
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			return this.changeStyle(els, genrap.logic.common.StyleUtils.mkMargin(margin), cmds);

		}
		
		
		// ----
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ changeTextAlign(
				genrap.logic.intf.types.ELState els, 
				genrap.reportschema.document.RSTextAlign/*!*/ align) {
			
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			return this.changeStyle(els, genrap.logic.common.StyleUtils.mkTextAlign(align), cmds);

		}
		
		// ---
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ changeParDirection(
				genrap.logic.intf.types.ELState els, 
				genrap.reportschema.document.RSDirection/*!*/ dir) {
			
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			return this.changeStyle(els, genrap.logic.common.StyleUtils.mkParDirection(dir), cmds);

		}
		
		// ----
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ changeVAlign(
				genrap.logic.intf.types.ELState els, 
				genrap.reportschema.document.RSVAlign /*!*/ align) {
			
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			return this.changeStyle(els, genrap.logic.common.StyleUtils.mkVAlign(align), cmds);

		}
		// ----
		
		public virtual genrap.logic.types.ExecuteCmd changeHTabSettings(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.HTabSettingsModify/*!*/ tabSettings) {

			// Each helper returns null when its part of the request is absent, and the nulls
			// decide below which commands are sent.
			genrap.logic.intf.types.ReportCmd tabPosOrNull = trySetHTabPosUpdate(els,tabSettings.tryGetHTabPos());
			genrap.logic.intf.types.ReportCmd tablSizOrNull = trySetHTabDefaultSize(els,tabSettings.tryGetDefHTabSize());
			bool hTabPos = tabPosOrNull != null;
			bool hTabDefSize = tablSizOrNull != null;

			// The fallback result holds no logic commands and no remote command.
			genrap.logic.types.ExecuteCmd /*!*/ execCmd =
					genrap.logic.types.ExecuteCmd.create (genrap.logic.types.LogicCmds.EMPTY,null);

			genrap.logic.intf.types.ReportCmd rc;

			// When both parts are present they are merged into one combined report command, so a
			// single remote command carries both.
			if (hTabPos && hTabDefSize) {
				rc =
						genrap.logic.intf.types.ReportCmd.mkCombine(tabPosOrNull,tablSizOrNull);

			} else if (hTabPos) {
				rc =
						tabPosOrNull;

			} else if (hTabDefSize) {
				rc =
						tablSizOrNull;
			} else { 
				// Nothing to change: the empty result is returned, so no report command is
				// emitted.
				return execCmd;
			}

			// setRemoteCmd returns the command that is used as the result; execCmd itself is not
			// relied on to change.
			return execCmd.setRemoteCmd(
					genrap.logic.intf.types.RemoteCmd.createReportCmd(rc));

		}
		// ----
		
		private genrap.logic.intf.types.ReportCmd trySetHTabPosUpdate(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.HTabPosModify tabPosModOrNull) {

			// A position update counts only when at least one of the add or remove lists is
			// present; a modify object with both null yields null.
			if (tabPosModOrNull != null
					&& !(tabPosModOrNull.tryGetPosToAdd() == null
					&& tabPosModOrNull.tryGetPosToRemove() == null)) {
				genrap.logic.intf.types.ELStyle /*!*/ stMod = 
						genrap.logic.common.StyleUtils.mkHTabPos(tabPosModOrNull);
				return genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), stMod);
			} else {
				return null;
			}

		}
		
		// ----
		
		private genrap.logic.intf.types.ReportCmd trySetHTabDefaultSize(
				genrap.logic.intf.types.ELState els, 
				genrap.reportschema.@base.Length sizeOrNull) {

			// A null size means the default tab size is left as it is.
			if (sizeOrNull != null) {
				return genrap.logic.intf.types.ReportCmd.mkChangeDefHTabSize(els.getUserId(),sizeOrNull);
			} else {
				return null;
			}
		}
		
		// ----
		
		private genrap.logic.intf.types.ReportCmd tryGetHTabSettingsReportCmd(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.HTabSettingsModify/*!*/ tabSettings) {
			
			// Used only by changeParSettings. Unlike changeHTabSettings, it checks tab positions
			// first.
			genrap.reportschema.@base.Length hTabSize = tabSettings.tryGetDefHTabSize();
			genrap.logic.intf.types.HTabPosModify hTabPosModify = tabSettings.tryGetHTabPos();
			
			genrap.logic.intf.types.ReportCmd tabStyleCmd = null;
			genrap.logic.intf.types.ReportCmd defaultTabSizeCmd = null;
			genrap.logic.intf.types.ReportCmd resultTabCmd = null;
			
			// If there is no tab position change, this returns null even when a default size is
			// given, so that size is not sent.
			if (hTabPosModify!=null) {
				genrap.logic.intf.types.ELStyle /*!*/ stMod = 
						genrap.logic.common.StyleUtils.mkHTabPos(hTabPosModify);
				tabStyleCmd = 
						genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), stMod);
				// With positions present, a default size is merged into the same combined command.
				if (hTabSize!=null) {
					defaultTabSizeCmd = 
							genrap.logic.intf.types.ReportCmd.mkChangeDefHTabSize(els.getUserId(), hTabSize);
					resultTabCmd = genrap.logic.intf.types.ReportCmd.mkCombine(tabStyleCmd,defaultTabSizeCmd);
				} else {
					resultTabCmd = tabStyleCmd;
				}
			} 
			
			return resultTabCmd;
		}
		
		// ----
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ changeParSettings(
				genrap.logic.intf.types.ELState els, 
				genrap.logic.intf.types.ParSettingsModify/*!*/ parSettings) {
			
			// Every present paragraph setting becomes its own report command, and these are folded
			// into one combined command.
			genrap.logic.intf.types.ReportCmd resultCmdOrNull = null;
			genrap.logic.intf.types.ReportCmd hTabCmd = null;
			genrap.logic.intf.types.ReportCmd alignCmdOrNull = null;
			genrap.logic.intf.types.ReportCmd borderCmdOrNull = null;
			genrap.logic.intf.types.ReportCmd cmdOrNull = null;
			// Stays true only while none of the settings below is present; it decides whether any
			// remote command is sent.
			bool noSthToSet = true;


			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			genrap.logic.intf.types.HTabSettingsModify /*!*/ tabSettings = parSettings.getHTabSettingsModify();
			// Used for border sides switched off, as in modifyBorder.
			genrap.reportschema.@base.RSBorderLine defLine = genrap.logic.common.Defaults.getDefaultLine();
			genrap.logic.intf.types.BorderModify /*!*/ bdMod = parSettings.tryGetBorder();
			
			genrap.reportschema.document.RSTextAlign /*!*/ align = parSettings.tryGetAlignment();
			hTabCmd = this.tryGetHTabSettingsReportCmd(els, tabSettings);

			genrap.reportschema.document.RSLineSpacing /*!*/ lineSpacing = parSettings.tryGetLineSpacing();
			genrap.reportschema.document.RSTextIndent /*!*/ indent = parSettings.tryGetIndent();
			genrap.logic.intf.types.MarginModify /*!*/ margin = parSettings.tryGetMargin();

			
			// With a tab command as the seed, the result is never null, so each step can combine
			// directly.
			if (hTabCmd != null) {
				resultCmdOrNull = hTabCmd;	
				
				// The order is alignment, border, margin, line spacing, then indent. Each step
				// wraps the previous result in a new combined command.
				if (align !=null) {	
					genrap.logic.intf.types.ELStyle /*!*/ stMod = 
							genrap.logic.common.StyleUtils.mkTextAlign(align);
					alignCmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), stMod);
					resultCmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkCombine(resultCmdOrNull,alignCmdOrNull);

				}
				if (bdMod != null) {
					borderCmdOrNull= this.getBorderCmd(els,defLine,bdMod);
					resultCmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkCombine(resultCmdOrNull,borderCmdOrNull);
				} 
				if (margin!=null) {
					genrap.logic.intf.types.ELStyle /*!*/ stMod = 
							genrap.logic.common.StyleUtils.mkMargin(margin);
					cmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), stMod);
					resultCmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkCombine(resultCmdOrNull,cmdOrNull);

				}
				if (lineSpacing!=null) {
					genrap.logic.intf.types.ELStyle /*!*/ stMod = 
							genrap.logic.common.StyleUtils.mkLineSpace(lineSpacing);
					cmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), stMod);
					resultCmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkCombine(resultCmdOrNull,cmdOrNull);

				}
				if (indent!=null) {
					genrap.logic.intf.types.ELStyle /*!*/ stMod = 
							genrap.logic.common.StyleUtils.mkTextIndentation(indent);
					cmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), stMod);
					resultCmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkCombine(resultCmdOrNull,cmdOrNull);

				}

			} else {
				// Without a tab command the first present setting starts the chain, so
				// getResultCmd is used to avoid combining with null.
				if (align!=null) {
					
					genrap.logic.intf.types.ELStyle /*!*/ stMod = 
							genrap.logic.common.StyleUtils.mkTextAlign(align);
					cmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), stMod);
					resultCmdOrNull = 
							this.getResultCmd(resultCmdOrNull,cmdOrNull);
					noSthToSet = false;
				}
				if (bdMod != null) {
					borderCmdOrNull = this.getBorderCmd(els,defLine,bdMod);
					resultCmdOrNull = 
							this.getResultCmd(resultCmdOrNull,borderCmdOrNull);
					noSthToSet = false;
				}
				if (margin!=null) {
					genrap.logic.intf.types.ELStyle /*!*/ stMod = 
							genrap.logic.common.StyleUtils.mkMargin(margin);
					cmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), stMod);
					resultCmdOrNull = 
							this.getResultCmd(resultCmdOrNull,cmdOrNull);
					noSthToSet = false;

				}
				if (lineSpacing!=null) {
					genrap.logic.intf.types.ELStyle /*!*/ stMod = 
							genrap.logic.common.StyleUtils.mkLineSpace(lineSpacing);
					cmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), stMod);
					resultCmdOrNull = 
							this.getResultCmd(resultCmdOrNull,cmdOrNull);
					noSthToSet = false;

				}
				if (indent!=null) {
					genrap.logic.intf.types.ELStyle /*!*/ stMod = 
							genrap.logic.common.StyleUtils.mkTextIndentation(indent);
					cmdOrNull = 
							genrap.logic.intf.types.ReportCmd.mkApplyStyle(els.getUserId(), stMod);
					resultCmdOrNull =
							this.getResultCmd(resultCmdOrNull,cmdOrNull);
					noSthToSet = false;

				}

				// If all five settings are null, no remote command is sent and only the empty
				// logic commands are returned.
				if (noSthToSet) {
					return genrap.logic.types.ExecuteCmd.create(cmds,null);
				}
			}
			// By this point resultCmdOrNull holds at least one command on either branch.
			return genrap.logic.types.ExecuteCmd.create(cmds, 
					genrap.logic.intf.types.RemoteCmd.createReportCmd(resultCmdOrNull));
		}


		// --- 
		
		private genrap.logic.intf.types.ReportCmd getResultCmd(genrap.logic.intf.types.ReportCmd resultCmdOrNull, 
				genrap.logic.intf.types.ReportCmd cmd) {
			// Folds left: for commands a, b and c the result is combine(combine(a, b), c).
			if (resultCmdOrNull!=null) {
				return 
						genrap.logic.intf.types.ReportCmd.mkCombine(resultCmdOrNull,cmd);

			} else {
				return cmd;
			}
		}
		
		private genrap.logic.intf.types.ReportCmd getBorderCmd(genrap.logic.intf.types.ELState els, 
				genrap.reportschema.@base.RSBorderLine line, 
				genrap.logic.intf.types.BorderModify mod) {

			// Shares the side-by-side rules of modifyBorder, so paragraph borders and the border
			// action behave the same.
			genrap.logic.intf.types.BordersStyleArray /*!*/ borderStyleForModify = 
					this.getBorderStyleForModify(mod,line);
			
			genrap.logic.intf.types.ReportCmd borderCmdOrNull = genrap.logic.intf.types.ReportCmd.mkApplyBorderStyle(els.getUserId(),
					borderStyleForModify, genrap.manip.intf.types.AddBorderThicknessModifier.create(mod.tryGetAddBorderThickness()));

			return borderCmdOrNull;
		}

		// ----
		
		public virtual genrap.logic.types.ExecuteCmd insertHTabPos(
				genrap.logic.intf.types.ELState state, 
				genrap.reportschema.document.RSHTabPos tabPos) {
			// A one-element add list with no default size change; the work goes through the normal
			// tab settings path.
			genrap.reportschema.document.RSHTabPosArray arr = genrap.reportschema.document.RSHTabPosArray.EMPTY.add(tabPos);
			genrap.logic.intf.types.HTabSettingsModify hTabMod = genrap.logic.intf.types.HTabSettingsModify.create(null, 
					genrap.logic.intf.types.HTabPosModify.create(arr, null));
			return this.changeHTabSettings(state, hTabMod);
		}
		
		// ----
		
		public virtual genrap.logic.types.ExecuteCmd removeHTabPos(
				genrap.logic.intf.types.ELState state, 
				long logPxValue) {
			// The raw value becomes a logical-pixel Length, and a one-element removal list is
			// built from it.
			genrap.reportschema.LengthArray arr = genrap.reportschema.LengthArray.EMPTY.add(genrap.reportschema.@base.LengthHelper.createLogPx(logPxValue));
			genrap.logic.intf.types.HTabPosToRemove remVal = genrap.logic.intf.types.HTabPosToRemove.createElems(arr);
			
			genrap.logic.intf.types.HTabSettingsModify hTabSize = genrap.logic.intf.types.HTabSettingsModify.create(null, 
					genrap.logic.intf.types.HTabPosModify.create(null, remVal));
			return this.changeHTabSettings(state, hTabSize);
		}

	    // ======= helper methods
		
		private static genrap.logic.intf.types.ELStyle /*!*/ modify(
				genrap.logic.intf.types.ELStyle/*!*/ style,
				genrap.logic.intf.types.ELStyle/*!*/ mod) {
			// Only the font part of mod is merged; the rest of style is kept as it is.
			style = style.setFont(genrap.logic.impl.StyleLogic.modifyFontOption(style.getFont(),mod.getFont()));
			return style;
		}
		
		private static genrap.logic.intf.types.FontOption /*!*/ modifyFontOption(
				genrap.logic.intf.types.FontOption/*!*/ style,
				genrap.logic.intf.types.FontOption/*!*/ mod) {
			
			// Each non-null field of mod replaces the matching field; null means keep. Example: a
			// mod with only bold true and size 12 keeps color, name and the rest from style.
			if (mod.tryGetBold()!=null) {
				style = style.setBold(mod.tryGetBold());
			} 
			if (mod.tryGetColor()!=null) {
				style = style.setColor(mod.tryGetColor());
			} 
			if (mod.tryGetBgColor()!=null) {
				style = style.setBgColor(mod.tryGetBgColor());
			} 
			if (mod.tryGetFontName()!=null) {
				style = style.setFontName(mod.tryGetFontName());
			} 
			if (mod.tryGetFontSize()!=null) {
				style = style.setFontSize(mod.tryGetFontSize());
			} 
			if (mod.tryGetDensity()!=null) {
				style = style.setDensity(mod.tryGetDensity());
			} 
			if (mod.tryGetItalic()!=null) {
				style = style.setItalic(mod.tryGetItalic());
			} 
			if (mod.tryGetStrike()!=null) {
				style = style.setStrike(mod.tryGetStrike());
			} 
			if (mod.tryGetSubSup()!=null) {
				style = style.setSubSup(mod.tryGetSubSup());
			} 
			if (mod.tryGetUnderline()!=null) {
				style = style.setUnderline(mod.tryGetUnderline());
			}
			if (mod.tryGetShade()!=null) {
				style = style.setShade(mod.tryGetShade());
			}
			
			return style;
		}
		
		private static genrap.logic.intf.types.BorderLine /*!*/ modify(
				genrap.logic.intf.types.BorderLine /*!*/ line,
				genrap.logic.intf.types.BorderLineModify/*!*/ mod) {
			// Same null-means-keep merge for the three line fields.
			if (mod.tryGetColor()!=null) {
				line = line.setColor(mod.tryGetColor());
			} 
			if (mod.tryGetLineStyle()!=null) {
				line = line.setLineStyle(mod.tryGetLineStyle());
			}
			if (mod.tryGetThickness()!=null) {
				line = line.setThickness(mod.tryGetThickness());
			}
			return line;
		}
		
		
		private static bool correctBd(
				genrap.logic.intf.types.BorderLine bdOrNull, 
				genrap.logic.intf.types.BorderLine style) {
			// A side counts as present only if it exists and equals the state's template line; a
			// side with another color or thickness counts as off.
			return bdOrNull!=null && bdOrNull.eq(style);
		}
		
		private static bool isEnabled(genrap.logic.intf.types.BdStyle /*!*/ bd, 
				genrap.logic.intf.types.BorderQualifier kind) {
			// For All, all six sides must match the template.
			if (kind.isAll()) {
				return correctBd(bd.tryGetLeft(), bd.getBdLine())
						&& correctBd(bd.tryGetRight(), bd.getBdLine()) 
						&& correctBd(bd.tryGetBottom(), bd.getBdLine())
						&& correctBd(bd.tryGetTop(), bd.getBdLine())
						&& correctBd(bd.tryGetVertInner(), bd.getBdLine())
						&& correctBd(bd.tryGetHorizInner(), bd.getBdLine());
			} else if (kind.isOuter()) {
				// For Outer, the four outside sides must match; the inner ones are ignored.
				return correctBd(bd.tryGetLeft(), bd.getBdLine())
						&& correctBd(bd.tryGetRight(), bd.getBdLine()) 
						&& correctBd(bd.tryGetBottom(), bd.getBdLine())
						&& correctBd(bd.tryGetTop(), bd.getBdLine());
			} else if (kind.isInner()) {
				return correctBd(bd.tryGetVertInner(), bd.getBdLine())
						&& correctBd(bd.tryGetHorizInner(), bd.getBdLine());
			} else if (kind.isBottom()) {
				return correctBd(bd.tryGetBottom(), bd.getBdLine());
			} else if (kind.isHorizInner()) {
				return correctBd(bd.tryGetHorizInner(), bd.getBdLine());
			} else if (kind.isVertInner()) {
				return correctBd(bd.tryGetVertInner(), bd.getBdLine());
			} else if (kind.isLeft()) {
				return correctBd(bd.tryGetLeft(), bd.getBdLine());
			} else if (kind.isRight()) {
				return correctBd(bd.tryGetRight(), bd.getBdLine());
			} else if (kind.isTop()) {
				return correctBd(bd.tryGetTop(), bd.getBdLine());
			} else if (kind.isNone()) {
				// For None, the result is true only when no side matches, so toggleBorder then
				// asks for None to be disabled.
				return !(correctBd(bd.tryGetLeft(), bd.getBdLine()) 
						|| correctBd(bd.tryGetRight(), bd.getBdLine()) 
						|| correctBd(bd.tryGetBottom(), bd.getBdLine())
						|| correctBd(bd.tryGetTop(), bd.getBdLine())
						|| correctBd(bd.tryGetVertInner(), bd.getBdLine())
						|| correctBd(bd.tryGetHorizInner(), bd.getBdLine()));
			} else {
				// A qualifier of any other kind is a logic error.
				throw genrap.logic.common.LogicErr.err();
				
			}
			
		}

		// ----
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ downFontSize(
				genrap.logic.intf.types.ELState els) {
			// Steps of one unit; see modifyFontSize.
			return this.modifyFontSize(els, -1);
		}
		
		// ---
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ upFontSize(
				genrap.logic.intf.types.ELState els) {
			return this.modifyFontSize(els, 1);
		}
		
		// ----

		public virtual genrap.logic.types.ExecuteCmd /*!*/ modifyFontSize(
				genrap.logic.intf.types.ELState els, double increase) {
			
			genrap.logic.intf.types.ELStyle st = els.getStyle();
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			// With no font size in the state, the style at the start of the selection is read from
			// the document, using the state's font style as input.
			if (st==null || st.getFont().tryGetFontSize()==null) {
				st= genrap.logic.common.StyleUtils.convertManipParStyle(this.manip.
						getStyleFromSelBeg(genrap.logic.common.ELStateHelper.getReportWithData(els),
								genrap.logic.common.ELStateHelper.getCaretPos(els), genrap.logic.common.FontStyleHelper.convert(els.getStyle())));
			}
			// Example: size 10 with increase 1 gives 11; size 1 with increase -1 gives 0.
			double value = st.getFont().tryGetFontSize().getValue() + increase;
			// Only positive sizes are applied, so a step down to 0 returns an empty command and
			// nothing changes.
			if (value>0) {
				st = st.setFont(st.getFont().setFontSize(st.getFont().tryGetFontSize().setValue(value)));

			
			// The full style, not just the size, goes through the caret-or-selection logic of
			// modifyStyle.
			return this.modifyStyle(els,st,cmds);
			} else {
				return genrap.logic.types.ExecuteCmd.create(cmds, null);
			}
		}

		// ----

		public virtual genrap.logic.types.ExecuteCmd /*!*/ toggleBold(
				genrap.logic.intf.types.ELState els) {
			genrap.logic.intf.types.ELStyle st = els.getStyle();
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			bool bold;
			// A missing bold flag counts as off, so the first toggle turns bold on.
			if (st==null || st.getFont().tryGetBold()==null) {
				bold=true;
			} else {
				bold=!st.getFont().tryGetBold().booleanValue();
			}
			// The flag is boxed as the Boolean type that the font setter takes.
			st = st.setFont(st.getFont().setBold(new java.lang.Boolean(bold)));
			return this.modifyStyle(els,st,cmds);
		}

		// ---
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ toggleItalic(
				genrap.logic.intf.types.ELState els) {
			genrap.logic.intf.types.ELStyle st = els.getStyle();
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			bool italic;
			// Same rule as bold: a missing italic flag counts as off.
			if (st==null || st.getFont().tryGetItalic()==null) {
				italic=true;
			} else {
				italic=!st.getFont().tryGetItalic().booleanValue();
			}
			st = st.setFont(st.getFont().setItalic(new java.lang.Boolean(italic)));
			return this.modifyStyle(els,st,cmds);
		}

		// ---
		
		public virtual genrap.logic.types.ExecuteCmd /*!*/ toggleUnderline(
				genrap.logic.intf.types.ELState els) {
			genrap.logic.intf.types.ELStyle st = els.getStyle();
			genrap.logic.types.LogicCmds cmds = genrap.logic.types.LogicCmds.EMPTY;
			genrap.reportschema.@base.Underline underline;
			// Missing or None underline becomes Single; any other underline kind, double included,
			// is switched to None.
			if (st==null || st.getFont().tryGetUnderline()==null || st.getFont().tryGetUnderline().isNone()) {
				underline=genrap.reportschema.@base.Underline.createSingle();
			} else {
				underline=genrap.reportschema.@base.Underline.createNone();
			}
			st = st.setFont(st.getFont().setUnderline(underline));
			return this.modifyStyle(els,st,cmds);
		}
		
		
	}
	
}
