/*
 * Keeps one immutable report state and replaces it as each command arrives through the nested
 * handler. The state holds the report, each user's caret pair, page breaks, visible selections,
 * the selected expression and the header-editing mode. Most commands follow the same path: read
 * the current report, the user's selection or caret end, the page-break pointers and every user's
 * caret. They pass these to one of the manipulators taken from the Manipulator in the constructor,
 * then hand the ManipResult to updateReport, which writes all state parts back in a fixed order. A
 * few commands (margins, page size, header and footer spacing, query parameters, prompts) write
 * only the report. Inserts cut the selection before reading the caret, so the order of calls
 * inside each method matters.
 */
using System;

namespace genrap.logic.reportmm {
    /// <summary>
    /// Holds the current report state and applies editing commands from one or several users to it.
    /// Each command replaces the state with a new value instead of changing it in place.
    /// </summary>
    public class ReportApplierMM {
        /// <summary>
        /// Turns a caret pair into a selection (getSel) and a selection back into a caret pair
        /// (getCaretPos). Both calls take a report-with-data built from the current state, so they
        /// must be made after the state they depend on is written.
        /// </summary>
        private readonly genrap.logic.reportinfo.SimpleSelections selections;
        /// <summary>
        /// Kept besides the separate manipulator fields because some commands take sub-manipulators
        /// from it at call time, such as the text manipulator for expression lookup and the
        /// analysis manipulator. Some analysis calls also receive it whole.
        /// </summary>
        private readonly genrap.manip.intf.Manipulator manip;
        /// <summary>
        /// Each manipulator field below is fetched once in the constructor from manip and reused by
        /// every command; being readonly, none is replaced afterwards.
        /// </summary>
        private readonly genrap.manip.intf.CaretManip caretManip;
        private readonly genrap.manip.intf.SelManip selManip;
        private readonly genrap.manip.intf.StyleManip styleManip;
        private readonly genrap.manip.intf.ColumnWidthManip colWidthManip;
        private readonly genrap.manip.intf.HeaderManip headerManip;
        private readonly genrap.manip.intf.TextManip textManip;
        private readonly genrap.manip.intf.TableManip tableManip;
        private readonly genrap.manip.intf.MarginManip marginManip;
        private readonly genrap.manip.intf.ChartManip chartManip;
        private readonly genrap.manip.intf.BarcodeManip barcodeManip;
        private readonly genrap.manip.intf.ImageManip imageManip;
        private readonly genrap.manip.intf.ContentModifiersManip condSelManip;
        private readonly genrap.manip.intf.RptLinksManip rptLinksManip;
        /// <summary>
        /// Filled from getFolioManip rather than a getter named after the field's type; addExpr
        /// calls insertExpr on it.
        /// </summary>
        private readonly genrap.manip.intf.ExprMakerManip advExprManip;
        private readonly genrap.manip.intf.GroupByManip groupManip;
        private readonly genrap.manip.intf.GridManip gridManip;
        private readonly genrap.manip.intf.PageHeadresManip pageHeadresManip;
        private readonly genrap.manip.intf.AdvActionManip advActionManip;
        /// <summary>
        /// Only stratification and stratificationDate use this stored copy. The gap, duplicate and
        /// Benford commands fetch the analysis manipulator from manip again at each call.
        /// </summary>
        private readonly genrap.manip.intf.AnalysisManip analysisManip;
        private readonly genrap.manip.intf.InitReportManip initReportManip;
        /// <summary>
        /// Read by getCurSel and by the selection branch of updateReport when they build the
        /// report-with-data.
        /// </summary>
        private readonly bool showFormulas;
        private readonly genrap.logic.intf.types.ReportCmd.MM mm;
        /// <summary>
        /// The only field that changes after construction. The nested handler reads and reassigns
        /// it on nearly every step, so within one command each later step sees what the earlier
        /// ones wrote.
        /// </summary>
        private genrap.logic.intf.types.ReportState state;
        private readonly genrap.odl.intf.types.datatypes.LimitedTreeData data;
        private readonly genrap.reportschema.SimpleDataDict sdd;

        /// <summary>
        /// initState becomes the first value returned by getValue. Every user who will issue
        /// caret-reading commands needs a caret entry in it, because those commands throw when the
        /// entry is missing.
        /// </summary>
        public ReportApplierMM(genrap.manip.intf.Manipulator manip, genrap.logic.reportinfo.SimpleSelections selections, genrap.logic.intf.types.ReportState initState) {
            // Data is never loaded here. This empty tree and the dictionary below are only used to
            // build the report-with-data needed to resolve selections and caret positions.
            this.data = genrap.odl.intf.types.datatypes.LimitedTreeData.create(genrap.odl.intf.types.datatypes.TreeData.EMPTY, genrap.odl.intf.types.datatypes.TreeDataLimits.EMPTY);
            this.sdd  = genrap.reportschema.SimpleDataDict.create("", "", "");
            this.manip     = manip;
            this.selections = selections;
            this.selManip = manip.getSelManip();
            this.styleManip = manip.getStyleManip();
            this.colWidthManip = manip.getColumnWidthManip();
            this.headerManip = manip.getHeaderManip();
            this.textManip = manip.getTextManip();
            this.tableManip = manip.getTableManip();
            this.marginManip = manip.getMarginManip();
            this.imageManip = manip.getImageManip();
            this.condSelManip = manip.getContentModifiersManip();
            this.rptLinksManip = manip.getRptLinksManip();
            this.advExprManip = manip.getFolioManip();
            this.groupManip = manip.getGroupManip();
            this.caretManip = manip.getCaretManip();
            this.gridManip = manip.getGridManip();
            this.pageHeadresManip = manip.getPageHeadresManip();
            this.chartManip = manip.getChartManip();
            this.barcodeManip = manip.getBarcodeManip();
            this.advActionManip = manip.getAdvActionManip();
            this.analysisManip = manip.getAnalysisManip();
            this.initReportManip = manip.getInitReportManip();
            this.state = initState;
            // Selections are always resolved with formulas hidden; the flag is never changed.
            this.showFormulas = false;
            // All commands enter through this wrapper. combine also goes back through it, so
            // nested commands are handled the same way.
            this.mm = genrap.logic.intf.types.ReportCmd.MMConv.asSimple(new ReportApplierMM.MyReportMMIntf(this));
        }

        /// <summary>
        /// Returns the same object on every call. Commands invoked through it change this
        /// instance's state, which getValue then returns.
        /// </summary>
        public virtual genrap.logic.intf.types.ReportCmd.MM getMM() {
            return this.mm;
        }

        /// <summary>
        /// Returns the state as left by the last applied command.
        /// </summary>
        public virtual genrap.logic.intf.types.ReportState getValue() {
            return this.state;
        }

        /// <summary>
        /// Implements each command against the owner's state. It keeps nothing of its own besides
        /// the owner reference, so every effect of a command lands in owner.state.
        /// </summary>
        private class MyReportMMIntf : genrap.logic.intf.types.ReportCmd.MMIntf {
            /// <summary>
            /// Set once by the constructor; all reads and writes of state go through this
            /// reference.
            /// </summary>
            private ReportApplierMM owner;

            /// <summary>
            /// The second command runs on the state left by the first, including its carets and
            /// breaks.
            /// </summary>
            public virtual void combine(genrap.logic.intf.types.ReportCmd first, genrap.logic.intf.types.ReportCmd second) {
                // If the first command throws, the second never runs, but any state the first
                // command had already written before throwing stays in place.
                this.owner.mm.invoke(first);
                this.owner.mm.invoke(second);
            }

            /// <summary>
            /// Reads the state field on each call, so calling it again after updateReport returns
            /// the report that update stored.
            /// </summary>
            private genrap.reportschema.document.ReportSchema getReport() {
                return this.owner.state.getReport();
            }
            
            /// <summary>
            /// Each step is a full updateReport pass, so carets, the expression pointer and the
            /// breaks are rewritten after the thickness step and again after each border modifier.
            /// </summary>
            public virtual void applyBorderStyle(string userId, genrap.logic.intf.types.BordersStyleArray bStyleArray, genrap.manip.intf.types.AddBorderThicknessModifier abtmod) {
                var self = this;
                var sel = self.getCurSel(userId);
                var breaks = self.getPageBreaks();
                var report = self.getReport();
                var carets = self.getCarets();
                
                // The thickness modifier is applied first, and then each border modifier in array
                // order. With an empty array only the thickness is applied.
                genrap.manip.intf.types.ModifierForBorder modifier = genrap.manip.intf.types.ModifierForBorder.createAddBorderThicknessModifier(abtmod);
                // The thickness modifier is wrapped into the same ModifierForBorder type the
                // border steps use, so one style-manipulator method serves both kinds.
                genrap.manip.intf.types.ManipResult manipResult = this.owner.styleManip.applyBorderStyle(modifier, report, sel, breaks, carets);
                
                self.updateReport(manipResult, userId);
                // Every border modifier reuses the selection, page breaks and carets taken before
                // the thickness step. Only the report is re-read on each call, so all modifiers
                // address the same selection.
                for (int index = 0; index < bStyleArray.size(); index++) {
                    self.updateBorderStyle(userId, bStyleArray.get(index), sel, breaks, carets);
                }
            }
            
            /// <summary>
            /// Same four inputs as the border path, read in the same order, but with one modifier
            /// and a single updateReport pass.
            /// </summary>
            public virtual void applyBackgroundStyle(string userId, genrap.reportschema.document.BackgroundStyle backgroundStyle) {
                var self = this;

                var sel = self.getCurSel(userId);
                var breaks = self.getPageBreaks();
                var report = self.getReport();
                var carets = self.getCarets();

                // The background style is wrapped into the modifier type the style manipulator
                // expects.
                genrap.manip.intf.types.BackgroundStyleModifier modifier = genrap.manip.intf.types.BackgroundStyleModifier.create(backgroundStyle);
                genrap.manip.intf.types.ManipResult manipResult = this.owner.styleManip.applyBackgroundStyle(modifier, report, sel, breaks, carets);

                self.updateReport(manipResult, userId);
            }
            
            /// <summary>
            /// Used only by the loop in applyBorderStyle. It wraps one BorderModifier into the form
            /// the style manipulator takes and stores the result for userId.
            /// </summary>
            private void updateBorderStyle(string userId, genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets) {
                var self = this;
                var report = self.getReport();

                genrap.manip.intf.types.ModifierForBorder paramModifier = genrap.manip.intf.types.ModifierForBorder.createBorderModifier(modifier);
                genrap.manip.intf.types.ManipResult manipResult = this.owner.styleManip.applyBorderStyle(paramModifier, report, sel, breaks, carets);
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Central step after every manipulator call. The order matters: the report is stored
            /// first, then every user's caret as the manipulator shifted it, then this user's caret
            /// is set from the caret result. After that the expression pointer, the header-editing
            /// state and the page breaks are derived from the new state. Each later step reads the
            /// state written by the earlier ones.
            /// </summary>
            private void updateReport(genrap.manip.intf.types.ManipResult result, string userId) {
                var self = this;
                // newReport is also used further down for the expression lookup, so that lookup
                // sees the report exactly as the manipulator returned it.
                var newReport = result.getReport();
                this.owner.state = this.owner.state.setReport(newReport);
                
                // Applies the manipulator's adjusted carets to every user, not only the caller.
                // Other users' carets thus follow the edit before this user's own caret is
                // replaced below.
                self.setCarrets(result.getCaretArray());
                // Re-read after setCarrets, so this dictionary holds every user's shifted position
                // and not the one read before the edit.
                genrap.geom.intf.types.CaretPosDict carets = this.owner.state.getCarets();
                
                // A user with no caret entry makes the whole command fail here, after the report
                // has already been replaced in state.
                genrap.geom.intf.types.CaretPos userCarets = carets.tryGet(userId);
                if (userCarets == null) {
                    throw ocean.common.Err.err();
                }
                // This is the caller's caret after the manipulator's shift but before the caret
                // result is applied. The header-editing transition below compares this value with
                // the final one.
                genrap.geom.intf.types.CaretPos previousUserCarets = userCarets;

                // Starts as null; each branch below either assigns it or throws before the
                // expression step reads it.
                genrap.reportschema.selAndPtrs.RSSel selection = null;
                genrap.manip.intf.types.CaretResult caret = result.getCaret();
                // Four outcomes. With none, the shifted caret is kept. With a caret, the selection
                // collapses to that point. With a selection, it is converted back to a caret pair.
                // With remove-selection, the end is pulled onto the beginning. Any other variant
                // throws.
                if (caret.isNone()) {
                    // getCurSel reads the state already holding the new report and the shifted
                    // carets, so the selection matches the edited document.
                    selection = self.getCurSel(userId);
                }else if (caret.isCaret()){
                    // Example: a caret result at point P makes the user's pair (P, P) and the
                    // selection a collapsed caret at P, whatever range the user had selected
                    // before the command.
                    genrap.reportschema.selAndPtrs.RSCaret setCaret = result.getCaret().asCaret();
                    selection = genrap.reportschema.selAndPtrs.RSSel.createCaret(setCaret);
                    userCarets = genrap.geom.intf.types.CaretPos.create(setCaret, setCaret);
                } else if (caret.isSel()) {
                    // The selection-to-caret conversion needs a report-with-data built from the
                    // updated report. The data tree, data dictionary and formula flag are the
                    // fixed ones set in the constructor.
                    genrap.geom.intf.types.ReportWithData reportSel = genrap.logic.common.ELStateHelper.getReportWithData(this.owner.state, this.owner.showFormulas, this.owner.data, this.owner.sdd);
                    // The selection from the result is kept as given for the expression lookup
                    // below; only the stored caret pair is derived from it.
                    selection = result.getCaret().asSel();
                    userCarets = this.owner.selections.getCaretPos(reportSel, selection);
                } else if (caret.isRemoveSel()) {
                    // Collapses the selection onto its start. For example, a caret pair (beg=A,
                    // end=B) becomes (A, A), and the selection is then read from that collapsed
                    // pair.
                    userCarets = userCarets.setEnd(userCarets.getBeg());
                    selection = self.getCurSel(userId);
                }else {
                    throw ocean.common.Err.errM(caret);
                }

                // Replaces only the caller's entry; the other users keep the positions written by
                // setCarrets.
                carets = carets.put(userId, userCarets);
                this.owner.state = this.owner.state.setCarets(carets);
                
                // The lookup below uses the selection chosen above together with newReport, which
                // at this point equals the report stored in state.
                genrap.manip.intf.types.ExprResult exprOption = result.getCurrentExpr();
                genrap.reportschema.selAndPtrs.RSExprPtr exprPtrOrNull;
                // With from-selection, the expression under the new selection is looked up in the
                // new report and may be null. With expr, the manipulator names the pointer
                // directly. Any other variant throws.
                if (exprOption.isFromSel()) {
                    exprPtrOrNull = this.owner.manip.getTextManip().tryGetExprPtr(newReport, selection);
                }else if (exprOption.isExpr()) {
                    exprPtrOrNull = exprOption.asExpr();
                }else {
                    throw ocean.common.Err.errM(exprOption);
                }
                // A null from the lookup ends up as the none option.
                self.updateExprPtr(exprPtrOrNull);
                // Must run after the user's caret is final, because the transition is decided from
                // the caret prefixes before and after.
                self.setHeadersEditState(previousUserCarets, userCarets);

                // Null means the manipulator reports no new breaks; the stored breaks then stay as
                // they are.
                genrap.reportschema.RSLinePtrs pageBreaksCandidate = result.tryGetPageBreaks();

                if (pageBreaksCandidate != null) {
                    // breaks carries both the pointers and the first-dirty mark. setPtrs replaces
                    // only the pointers, and setReLayout then moves the mark to page 0.
                    genrap.geom.intf.types.PageBreaks breaks = this.owner.state.getPBreaks();
                    // Breaks equal to the stored ones are not written. This avoids marking the
                    // whole layout dirty for edits that did not move any page break.
                    if (!breaks.getPtrs().eq(pageBreaksCandidate)) {
                        this.owner.state = this.owner.state.setPBreaks(breaks.setPtrs(pageBreaksCandidate));
                        // Example: if an edit moves one break to a different line, eq is false, so
                        // the new pointers are stored and layout restarts at page 0. If every
                        // break stays where it was, the first-dirty mark is left as it is.
                        self.setReLayout();
                    }
                }

                genrap.geom.intf.types.VisibleSelectionsDict visSelections = this.owner.state.getVisibleSelection();
                // Every applied command empties this user's visible selections, whatever the caret
                // result was.
                visSelections = visSelections.put(genrap.geom.intf.types.VisibleSelections.create(userId, genrap.geom.intf.types.CaretPosArray.EMPTY));
                this.owner.state = this.owner.state.setVisibleSelection(visSelections);
            }
            
            /// <summary>
            /// Tracks entering and leaving page header or footer editing from the kind of each
            /// caret's beginning prefix. Going from main content to a header or footer remembers
            /// the earlier caret so it can be restored later. Going from a header or footer back to
            /// main content resets the state to not edited. Staying on the same side changes
            /// nothing. Any other prefix kind throws.
            /// </summary>
            private void setHeadersEditState(genrap.geom.intf.types.CaretPos prevCarret, genrap.geom.intf.types.CaretPos resPos) {
                // Only the beginning of each caret pair is examined, so the prefix of the end
                // never affects the transition.
                var prevPtrPrefix = prevCarret.getBeg().getPrefix().getKind();
                var resPtrPrefix = resPos.getBeg().getPrefix().getKind();

                // Example: a caret that moves from body text into a page header gives (main,
                // header), so the pre-move caret is stored as the return point. A move from a
                // header to a footer gives (header, footer) and keeps the return point already
                // stored.
                if (prevPtrPrefix.isMainContent()) {
                    if (resPtrPrefix.isMainContent()) {
                        // do nothing
                    }else if (resPtrPrefix.isFooter() || resPtrPrefix.isHeader()) {
                        // main -> edit header/footer
                        this.owner.state = this.owner.state.setHeadersEditState(genrap.logic.intf.types.HeadersEditState.createReturnToCaret(prevCarret));
                    }else {
                        throw ocean.common.Err.errM(resPtrPrefix);
                    }    
                }else if (prevPtrPrefix.isFooter() || prevPtrPrefix.isHeader()) {
                    if (resPtrPrefix.isMainContent()) {
                        // edit header/footer -> main
                        this.owner.state = this.owner.state.setHeadersEditState(genrap.logic.intf.types.HeadersEditState.createNotEdited());
                    }else if (resPtrPrefix.isFooter() || resPtrPrefix.isHeader()) {
                        // do nothing
                    }else {
                        throw ocean.common.Err.errM(resPtrPrefix);
                    }
                } else {
                    throw ocean.common.Err.errM(prevPtrPrefix);
                }
            }

           /// <summary>
           /// Throws when the user has no caret. All commands that read a caret or selection depend
           /// on this.
           /// </summary>
           private genrap.geom.intf.types.CaretPos getCaretPos(string userId) {
                // Returns the whole pair; each command then picks getBeg or getEnd as it needs.
                genrap.geom.intf.types.CaretPos caretsOrNull = owner.state.getCarets().tryGet(userId);
                if (caretsOrNull == null) {
                    // Raised with no message; the command stops before anything is written, unless
                    // an earlier step of the same command already wrote state.
                    throw ocean.common.Err.err();
                }
                return caretsOrNull;
            }

            /// <summary>
            /// The selection is resolved against the current report, with formulas hidden and the
            /// fixed empty data set from the constructor.
            /// </summary>
            private genrap.reportschema.selAndPtrs.RSSel getCurSel(string userId) {
                // Builds a fresh report-with-data on each call, so after any state change the next
                // call resolves against the new report and carets.
                var self = this;
                genrap.geom.intf.types.ReportWithData reportSel = genrap.logic.common.ELStateHelper.getReportWithData(this.owner.state, this.owner.showFormulas, this.owner.data, this.owner.sdd);
                // Throws through getCaretPos when userId has no caret entry.
                return this.owner.selections.getSel(reportSel, self.getCaretPos(userId));
            }
            
            /// <summary>
            /// Builds the manipulator's caret array in getAll order without user ids. setCarrets
            /// depends on this order to map results back to users, so both must enumerate the same
            /// dictionary in the same way.
            /// </summary>
            private genrap.manip.intf.types.RSDualCaretArray getCarets() {
                // Called anew at each manipulator call site, so the array includes carets written
                // by earlier steps of the same command, for example by the cut that runs before an
                // insert.
                genrap.geom.intf.types.CaretPosDict.Entry[] entrys = this.owner.state.getCarets().getAll();
                genrap.manip.intf.types.RSDualCaretArray carets = genrap.manip.intf.types.RSDualCaretArray.EMPTY;

                for (int i = 0; i < entrys.Length; i++) {
                    // Only beg and end are copied and the user key is dropped, so an entry's
                    // position in the array is the only link back to its user.
                    carets = carets.add(genrap.manip.intf.types.RSDualCaret.create(entrys[i].value.getBeg(), entrys[i].value.getEnd()));
                }

                return carets;
            }

            /// <summary>
            /// Writes the manipulator's caret array back by position. Entry i of the array belongs
            /// to the i-th user in the getAll order read here. This only holds because getCarets
            /// built the array in that same order. An array longer than the entry list would index
            /// past it. A shorter one leaves the remaining users unchanged.
            /// </summary>
            private void setCarrets(genrap.manip.intf.types.RSDualCaretArray carets) {
                // Keys come from the current dictionary, which after getCarets has not changed in
                // between, so index i here names the same user as index i in the array given to
                // the manipulator.
                genrap.geom.intf.types.CaretPosDict.Entry[] entrys = this.owner.state.getCarets().getAll();
                genrap.geom.intf.types.CaretPosDict dict = this.owner.state.getCarets();

                for (int i = 0; i < carets.size(); i++) {
                    genrap.manip.intf.types.RSDualCaret caret = carets.get(i);
                    // Keys come from the snapshot taken before the loop, so the puts made here
                    // cannot change which user index i refers to.
                    dict = dict.put(entrys[i].key, genrap.geom.intf.types.CaretPos.create(caret.getBeg(), caret.getEnd()));
                }

                // Written once after the loop; updateReport reads it back on its next step.
                this.owner.state = this.owner.state.setCarets(dict);
            }

            /// <summary>
            /// Resolves the selection from the user's caret pair and hands it to the overload that
            /// takes an explicit selection.
            /// </summary>
            public virtual void applyStyle(string userId, genrap.logic.intf.types.ELStyle mod) {
                var self = this;
                self.applyStyle(userId, self.getCurSel(userId), mod);
            }

            /// <summary>
            /// Lets a caller style a range other than the user's current selection; the caret
            /// result is still stored for userId.
            /// </summary>
            public virtual void applyStyle(string userId, genrap.reportschema.selAndPtrs.RSSel sel, genrap.logic.intf.types.ELStyle mod) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                // extractManipParStyle converts the logic-level ELStyle into the style
                // manipulator's parameter before the call.
                genrap.manip.intf.types.ManipResult manipResult = this.owner.styleManip.applyStyle(genrap.logic.common.StyleUtils.extractManipParStyle(mod), report, sel, breaks, self.getCarets());
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Returns only the pointers, not the first-dirty mark; this is the form every
            /// manipulator call takes.
            /// </summary>
            private genrap.reportschema.RSLinePtrs getPageBreaks() {
                return this.owner.state.getPBreaks().getPtrs();
            }
            
            public virtual void backspace(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
                var self = this;
                // Works from the caret end without cutting first; any selection is handled inside
                // the manipulator call.
                var pos = self.getCaretPos(userId).getEnd();
                var report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();

                // The manipulator receives the caret end, and its caret result decides where the
                // user's caret goes next through updateReport.
                genrap.manip.intf.types.ManipResult result = this.owner.textManip.pressedBackspace(report, schema, pos, breaks, self.getCarets());
                self.updateReport(result, userId);
            }
            
            /// <summary>
            /// Replaces only the report. Carets, visible selections, the expression pointer, the
            /// header-editing state and the page breaks stay untouched, and no relayout is marked.
            /// Callers that change page geometry this way leave layout refresh to whoever reads the
            /// state.
            /// </summary>
            private void updateReport(genrap.reportschema.document.ReportSchema schema) {
                this.owner.state = this.owner.state.setReport(schema);
            }

            /// <summary>
            /// Removes the current selection; permanent is passed on to the manipulator unchanged.
            /// </summary>
            public virtual void cut(string userId, genrap.odl.intf.types.erschema.ERSchema schema, bool permanent) {
                var self = this;
                self.cut(userId, schema, permanent, false);
            }
            
            /// <summary>
            /// beforePaste is passed through to the manipulator. The public overload always passes
            /// false; only paste passes true.
            /// </summary>
            private void cut(string userId, genrap.odl.intf.types.erschema.ERSchema schema, bool permanent,bool beforePaste) {
                var self = this;
                var report = self.getReport();
                // The selection is resolved before the cut, from the user's caret as it stands
                // when the command starts.
                var earchor = self.getCurSel(userId);
                var breaks = self.getPageBreaks();

                var resulta = this.owner.selManip.cut(report, schema,earchor,permanent,beforePaste, breaks, self.getCarets());
                self.updateReport(resulta, userId);
            }

            /// <summary>
            /// The selection is removed permanently first, and the caret is read only after that,
            /// because the cut moves it. The content then lands where the removed selection began.
            /// </summary>
            public virtual void paste(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.clipboard.RSClipboard content, genrap.reportschema.SelectedRemapperArray remapper, genrap.manip.intf.types.NewElemStyle style) {
                var self    = this;
                self.cut(userId, schema, true, true);
                
                // After the permanent cut the caret end is where the removed selection began, so
                // the paste place is taken from it.
                var pos     = self.getCaretPos(userId).getEnd();
                var report  = self.getReport();
                var breaks = self.getPageBreaks();

                // The paste place is a caret at the end read after the cut, wrapped as an RSPlace.
                genrap.manip.intf.types.ManipResult result = this.owner.selManip.paste(schema, report, genrap.reportschema.selAndPtrs.RSPlace.createCaret(pos), content, remapper, style, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Mirrors backspace: no cut runs first, and the manipulator works from the caret end.
            /// </summary>
            public virtual void delete(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
                var self = this;
                var pos = self.getCaretPos(userId).getEnd();
                var report = self.getReport();
                var breaks = self.getPageBreaks();
                
                genrap.manip.intf.types.ManipResult result = this.owner.textManip.pressedDelete(report, schema, pos, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// The chart element is addressed by pointer alone, and the user's selection is not
            /// read. The user still needs a caret entry, because updateReport throws without one.
            /// </summary>
            public virtual void deleteChartElem(string userId, genrap.reportschema.selAndPtrs.RSChartElemPtr chartElemPtr) {
                var self = this;
                var report = self.getReport();
                var breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.chartManip.deleteChartElem(report, breaks, self.getCarets(), chartElemPtr);
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Adds a break at the caret end after removing the selection.
            /// </summary>
            public virtual void insertBr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                // Inserting replaces the current selection: it is cut permanently and the caret
                // end is read afterwards. The same order applies to every insert below that starts
                // with cut.
                self.cut(userId, schema, true);

                var pos = self.getCaretPos(userId).getEnd();
                var report = self.getReport();
                var breaks = self.getPageBreaks();
                // style is passed for the new element; all user carets go along so the manipulator
                // can shift them.
                genrap.manip.intf.types.ManipResult result = this.owner.textManip.insertBr(style,report, pos, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Same cut-then-insert sequence as insertBr; only the text manipulator method differs.
            /// </summary>
            public virtual void insertNbsp(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                self.cut(userId, schema, true);
                var pos = self.getCaretPos(userId).getEnd();
                var report = self.getReport();
                var breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.textManip.insertNbsp(style, report, pos, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Same cut-then-insert sequence, with a page break inserted at the caret end.
            /// </summary>
            public virtual void insertPageBr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                self.cut(userId, schema, true);
                var pos = self.getCaretPos(userId).getEnd();
                var report = self.getReport();
                var breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.textManip.insertPageBr(style, report, pos, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Same cut-then-insert sequence; note that insertNewLine takes the report before the
            /// style, unlike insertBr.
            /// </summary>
            public virtual void insertNewLine(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                self.cut(userId, schema, true);
                var pos = self.getCaretPos(userId).getEnd();
                var report = self.getReport();
                var breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.textManip.insertNewLine(report, style, pos, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// c is a string and is handed to insertText as is, so this path does not limit it to
            /// one character.
            /// </summary>
            public virtual void insertChar(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string c, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                self.cut(userId, schema, true);
                var pos = self.getCaretPos(userId).getEnd();
                var report = self.getReport();
                var breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.textManip.insertText(c, style, report, pos, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Same cut-then-insert sequence, with a horizontal tab inserted at the caret end.
            /// </summary>
            public virtual void insertHTab(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                self.cut(userId, schema, true);
                var pos = self.getCaretPos(userId).getEnd();
                var report = self.getReport();
                var breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.textManip.insertHTab(style, report, pos, breaks, self.getCarets());
                self.updateReport(result, userId);
            }
            
            /// <summary>
            /// Sets the caret directly without going through updateReport. The header-editing state
            /// and page breaks are therefore not touched here. Only the caret, this user's visible
            /// selections and the selected expression pointer change.
            /// </summary>
            public virtual void setCaretPos(string userId, genrap.geom.intf.types.CaretPos pos) {
                var self = this;
                // pos is stored as given, with no check against the report.
                genrap.geom.intf.types.CaretPosDict carets = this.owner.state.getCarets();
	            carets = carets.put(userId, pos);
	            this.owner.state = this.owner.state.setCarets(carets);

	            genrap.geom.intf.types.VisibleSelectionsDict visSelections = this.owner.state.getVisibleSelection();
	            visSelections = visSelections.put(genrap.geom.intf.types.VisibleSelections.create(userId, genrap.geom.intf.types.CaretPosArray.EMPTY));
	            this.owner.state = this.owner.state.setVisibleSelection(visSelections);

                // Must come after the caret is stored, because getCurSel reads the caret from
                // state.
                genrap.reportschema.selAndPtrs.RSSel sel = self.getCurSel(userId);
                // The lookup uses the stored report, which this command leaves unchanged.
                genrap.reportschema.selAndPtrs.RSExprPtr exprPtrOrNull = this.owner.manip.getTextManip().tryGetExprPtr(this.owner.state.getReport(), sel);
                self.updateExprPtr(exprPtrOrNull);
	        }

          	/// <summary>
          	/// A null pointer is stored as the none option, so the state never holds a null
          	/// pointer.
          	/// </summary>
          	private void updateExprPtr(genrap.reportschema.selAndPtrs.RSExprPtr exprPtrOrNull) {
            	if (exprPtrOrNull == null) {
                	this.owner.state = this.owner.state.setSelectedExprPtr(genrap.logic.intf.types.ExprPtrOption.createNone());
            	}else{
                	this.owner.state = this.owner.state.setSelectedExprPtr(genrap.logic.intf.types.ExprPtrOption.createPtr(exprPtrOrNull));
            	}
        	}
        
            /// <summary>
            /// A single caret is stored as a collapsed pair, with beginning and end equal.
            /// </summary>
            public virtual void setCaret(string userId, genrap.reportschema.selAndPtrs.RSCaret caret) {
                var self = this;
                // Example: caret C becomes the pair (C, C), and setCaretPos then stores it and
                // clears this user's visible selections.
                self.setCaretPos(userId, genrap.geom.intf.types.CaretPos.create(caret, caret));
            }
            
            /// <summary>
            /// The table is addressed by ptr and pos instead of the user's selection; userId is
            /// used only to store the caret result.
            /// </summary>
            public virtual void setColumnWidth(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, genrap.reportschema.TableHDims widths) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.colWidthManip.setColumnWidth(report, ptr, pos, widths, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// fromCol and toCol go to the manipulator unchanged; this method does no range check
            /// of its own.
            /// </summary>
            public virtual void moveGridCol(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int fromCol, int toCol) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                // The grid element is addressed by its container and its position inside it.
                genrap.manip.intf.types.ManipResult result = this.owner.selManip.moveGridCol(report, genrap.reportschema.selAndPtrs.RSContentElemPtr.create(ptr, pos), fromCol, toCol, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Unlike paste, no cut runs first and no caret is read; the content goes to the place
            /// the caller gives.
            /// </summary>
            public virtual void pasteAtPlace(string userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remapper, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.selManip.paste(schema, report, place, clipboard, remapper, style, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Moves the current selection to the place in a single manipulator call, without a
            /// separate cut.
            /// </summary>
            public virtual void cutAndPaste(string userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.SelectedRemapperArray remapper, genrap.manip.intf.types.NewElemStyle style) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                // The selection to move is resolved from the user's current caret before the
                // single manipulator call.
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.manip.intf.types.ManipResult result = this.owner.selManip.cutAndPaste(schema, report, place, sel, remapper, style, breaks, instance.getCarets());
                instance.updateReport(result, userId);
            }
            
            /// <summary>
            /// Stores through the report-only update, so carets, breaks and layout state are not
            /// touched.
            /// </summary>
            public virtual void changeDocMargin(string userId, genrap.logic.intf.types.MarginModify mod) {
                var instance = this;
                genrap.reportschema.document.ReportSchema schema = instance.getReport();
                genrap.reportschema.document.RSMargin margin = schema.getMargin();
                // Only the fields set in mod change; the others keep the report's current margin
                // values.
                margin = instance.modify(margin, mod);
                schema = schema.setMargin(margin);
                instance.updateReport(schema);
            }

            /// <summary>
            /// Converts the logic style into the manipulator's form, carrying only top and bottom
            /// space, and stores the returned report without caret or break updates.
            /// </summary>
            public virtual void changeHeaderFooterStyle(string userId, genrap.logic.intf.types.HeaderFooterStyle style) {
                var instance = this;
                genrap.reportschema.document.ReportSchema schema = instance.getReport();
                genrap.manip.intf.types.ManipHeaderFooterStyle modStyle = genrap.manip.intf.types.ManipHeaderFooterStyle.create(style.getTopSpace(), style.getBottomSpace());
                schema = this.owner.pageHeadresManip.changeHeaderFooterStyle(modStyle, schema);
                instance.updateReport(schema);
            }

            /// <summary>
            /// Only non-null fields are changed. For example, a modify with only left set changes
            /// the left margin and keeps the top, bottom and right margins.
            /// </summary>
            private genrap.reportschema.document.RSMargin modify(genrap.reportschema.document.RSMargin margin, genrap.logic.intf.types.MarginModify mod) {
                if (mod.tryGetBottom() != null) {
                    margin = margin.setBottom(mod.tryGetBottom());
                }
                if (mod.tryGetLeft() != null) {
                    margin = margin.setLeft(mod.tryGetLeft());
                }
                if (mod.tryGetRight() != null) {
                    margin = margin.setRight(mod.tryGetRight());
                }
                if (mod.tryGetTop() != null) {
                    margin = margin.setTop(mod.tryGetTop());
                }
                return margin;
            }

            /// <summary>
            /// Cuts the selection first, then places a table of the given columns and rows with the
            /// given border at the caret end.
            /// </summary>
            public virtual void createTable(string userId, genrap.odl.intf.types.erschema.ERSchema schema, int columns, int rows, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.@base.RSBorderLine border) {
                var self = this;
                self.cut(userId, schema, true);
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.selAndPtrs.RSCaret pos = self.getCaretPos(userId).getEnd();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                // columns and rows are passed as given; this method does not check them for zero
                // or negative values.
                genrap.manip.intf.types.ManipResult result = this.owner.tableManip.createTable(report, style, border, columns, rows, pos, breaks, self.getCarets());
                self.updateReport(result, userId);
            }
            
            /// <summary>
            /// Same cut-then-insert order as the text inserts; the chart description, names and
            /// schema go to the chart manipulator.
            /// </summary>
            public virtual void createChart(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart) {
                var self = this;
                self.cut(userId, schema, true);
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.selAndPtrs.RSCaret pos = self.getCaretPos(userId).getEnd();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.chartManip.createChart(report, pos, breaks, self.getCarets(), schema, ufn, chart);
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Edits the chart at the caret end without cutting the selection first.
            /// </summary>
            public virtual void editChart(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.ChartDesc chart) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.selAndPtrs.RSCaret pos = self.getCaretPos(userId).getEnd();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.chartManip.editChart(report, pos, breaks, self.getCarets(), schema, ufn, chart);
                self.updateReport(result, userId);
            }

            /// <summary>
            /// The element is addressed by chartElemPlace, and the user's selection is not read.
            /// </summary>
            public virtual void changeChartElemStyle(string userId, genrap.reportschema.selAndPtrs.RSChartElemPlace chartElemPlace, genrap.reportschema.document.ChartStyleModify chartModify) {
                var instance = this;
                genrap.reportschema.document.ReportSchema schema = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.chartManip.changeChartElemStyle(schema, breaks, instance.getCarets(), chartElemPlace, chartModify);
                instance.updateReport(result, userId);
            }

            /// <summary>
            /// isInsertedUnder is passed through to choose on which side of the selection's row the
            /// new row goes.
            /// </summary>
            public virtual void insertRow(string userId, bool isInsertedUnder) {
                var instance = this;
                genrap.reportschema.document.ReportSchema schema = instance.getReport();
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.tableManip.insertRow(schema, sel, breaks, instance.getCarets(), isInsertedUnder);
                instance.updateReport(result, userId);
            }
            
            /// <summary>
            /// isInsertedAfter is passed through to choose on which side of the selection's column
            /// the new column goes.
            /// </summary>
            public virtual void insertCol(string userId, bool isInsertedAfter) {
                var instance = this;
                genrap.reportschema.document.ReportSchema schema = instance.getReport();
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.tableManip.insertCol(schema, sel, breaks, instance.getCarets(), isInsertedAfter);
                instance.updateReport(result, userId);
            }

            /// <summary>
            /// rows and cols are passed unchanged together with the selection resolved at call
            /// time.
            /// </summary>
            public virtual void splitCell(string userId, int rows, int cols) {
                var instance = this;
                genrap.reportschema.document.ReportSchema schema = instance.getReport();
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.tableManip.splitCell(schema, sel, rows, cols, breaks, instance.getCarets());
                instance.updateReport(result, userId);
            }

            /// <summary>
            /// Merges what the current selection covers, as resolved when the command starts.
            /// </summary>
            public virtual void mergeCells(string userId) {
                var instance = this;
                genrap.reportschema.document.ReportSchema schema = instance.getReport();
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.tableManip.mergeCells(schema, sel, breaks, instance.getCarets());
                instance.updateReport(result, userId);
            }
            
            /// <summary>
            /// Reads no selection or caret end of the user; the expression is addressed through the
            /// ids passed in.
            /// </summary>
            public virtual void changeExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string baseExprId, string expr, string newExprId, genrap.ufn.intf.types.UFNames ufn) {
    	        var instance = this;
		        genrap.reportschema.document.ReportSchema report = instance.getReport();
		        genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
		        genrap.manip.intf.types.ManipResult result = this.owner.textManip.changeExpr(expr, report, baseExprId, newExprId, breaks, instance.getCarets(), schema, ufn);
		        instance.updateReport(result, userId);
            }

            /// <summary>
            /// Applies format to what the current selection covers.
            /// </summary>
            public virtual void changeExprFormat(string userId, genrap.reportschema.document.ExprFormat format) {
                var self = this;
                genrap.reportschema.selAndPtrs.RSSel sel = self.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.textManip.changeExprFormat(format, report, sel, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Cut first, then the expression text is inserted at the caret end under newExprId.
            /// </summary>
            public virtual void insertExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string expr, string newExprId, genrap.manip.intf.types.NewElemStyle style, genrap.ufn.intf.types.UFNames ufn) {
                var instance = this;
                instance.cut(userId, schema, true);
                genrap.reportschema.selAndPtrs.RSCaret pos = instance.getCaretPos(userId).getEnd();
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.textManip.insertExpr(expr, newExprId, style, report, pos, breaks, instance.getCarets(), schema, ufn);
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Passes exprId and the current selection; the manipulator's caret result decides what
            /// the user ends up with.
            /// </summary>
            public virtual void selectExpr(string userId, string exprId) {
                var self = this;
                genrap.reportschema.selAndPtrs.RSSel sel = self.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.textManip.selectExpr(exprId, report, sel, breaks, self.getCarets());
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Changes the sort order at the current selection; schema and names go along with it.
            /// </summary>
            public virtual void changeBaseRefSortOrder(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.query.SortOrderText order, genrap.ufn.intf.types.UFNames ufn) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.selManip.changeBaseRefSortOrder(report, sel, order, breaks, instance.getCarets(), schema, ufn);
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Changes the filter expression at the current selection; no schema is passed.
            /// </summary>
            public virtual void changeBaseRefFilterExpr(string userId, genrap.odl.intf.types.expr.ValueExpr filter) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.selManip.changeBaseRefFilterExpr(report, sel, filter, breaks, instance.getCarets());
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Changes the group-by expression at the current selection through the group
            /// manipulator.
            /// </summary>
            public virtual void changeBaseRefGroupByExpr(string userId, genrap.odl.intf.types.expr.GroupByExpr gbExpr) {
                var self     = this;
                var sel      = self.getCurSel(userId);
                var report   = self.getReport();
                var breaks   = self.getPageBreaks();
                var result   = this.owner.groupManip.changeBaseRefGroupByExpr(report, sel, gbExpr, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// The selection comes from the argument rather than the user's caret, so a condition
            /// can target a range other than the one the user has selected.
            /// </summary>
            public virtual void createCondSel(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string title, string expr, genrap.reportschema.document.RSStyleModifier smod, genrap.reportschema.selAndPtrs.RSSel sel, genrap.ufn.intf.types.UFNames ufn, java.lang.Boolean gridCellsOrNull) {
                var self          = this;
                var report        = self.getReport();
                var breaks        = self.getPageBreaks();
                // A null flag is treated as false, so the manipulator never receives null.
                gridCellsOrNull   = gridCellsOrNull == null ? java.lang.Boolean.FALSE : gridCellsOrNull;
                var manipResult   = this.owner.condSelManip.@add(report, title, expr, smod, sel, breaks, self.getCarets(), schema, ufn, gridCellsOrNull);
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// from, to and ixx are passed unchanged; this method does not interpret them.
            /// </summary>
            public virtual void moveCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int from, int to, int ixx) {
                var self     = this;
                var report   = self.getReport();
                var breaks   = self.getPageBreaks();
                var result   = this.owner.condSelManip.move(report, sel, from, to, ixx, breaks, self.getCarets());
                self.updateReport(result, userId);
            }

            /// <summary>
            /// ix and ixx are passed unchanged together with the given selection.
            /// </summary>
            public virtual void removeCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report   = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks               = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult     = this.owner.condSelManip.@remove(report, sel, ix, ixx, breaks, instance.getCarets());
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Replaces the entry named by ix and ixx with mod, using the schema and names given.
            /// </summary>
            public virtual void changeCondSel(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.CondSelModifierInfo mod, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx, genrap.ufn.intf.types.UFNames ufn) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.condSelManip.change(report, mod, sel, ix, ixx, breaks, instance.getCarets(), schema, ufn);
                instance.updateReport(manipResult, userId);
            }
            
            /// <summary>
            /// The manipulator's caret result is applied through updateReport, which is how this
            /// command moves the user's caret.
            /// </summary>
            public virtual void gotoCondSel(string userId, genrap.reportschema.selAndPtrs.RSSel sel, int ix, int ixx) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.condSelManip.goTo(report, sel, ix, ixx, breaks, instance.getCarets());
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Takes the selection as an argument; page breaks and carets are read inline inside
            /// the call.
            /// </summary>
            public virtual void createRptLink(string userId, string title, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RptLinkDest linkDest, genrap.odl.intf.types.erschema.ERSchema erSchema, genrap.ufn.intf.types.UFNames ufn) {
                var instance = this;
                genrap.manip.intf.types.ManipResult manipResult = this.owner.rptLinksManip.add(instance.getReport(), title, sel, linkDest, erSchema, ufn, instance.getPageBreaks(), instance.getCarets());
                instance.updateReport(manipResult, userId);
            }
            
            /// <summary>
            /// The link to change is carried inside modifier; no selection is read.
            /// </summary>
            public virtual void modifyRptLink(string userId, genrap.manip.intf.types.ManipLinkModifier modifier, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn) {
                var instance = this;
                genrap.manip.intf.types.ManipResult manipResult = this.owner.rptLinksManip.modify(instance.getReport(), modifier, schema, ufn, instance.getPageBreaks(), instance.getCarets());
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// The link is addressed by contentSelPtr alone.
            /// </summary>
            public virtual void removeRptLink(string userId, genrap.manip.intf.types.ContentSelPtr contentSelPtr) {
                var instance = this;
                genrap.manip.intf.types.ManipResult manipResult = this.owner.rptLinksManip.remove(instance.getReport(), contentSelPtr, instance.getPageBreaks(), instance.getCarets());
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Same cut-then-insert order as the text inserts, with the image placed at the caret
            /// end.
            /// </summary>
            public virtual void insertImage(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.@base.RSImage image, genrap.manip.intf.types.NewElemStyle style) {
                var instance = this;
                instance.cut(userId, schema, true);
                genrap.reportschema.selAndPtrs.RSCaret pos = instance.getCaretPos(userId).getEnd();
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.textManip.insertImage(image, style, report, pos, breaks, instance.getCarets());
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Same cut-then-insert order, with the anchor data placed at the caret end.
            /// </summary>
            public virtual void insertAnchor(string userId, genrap.reportschema.document.RSAnchorData specElem, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
                var instance = this;
                instance.cut(userId, schema, true);
                genrap.reportschema.selAndPtrs.RSCaret pos = instance.getCaretPos(userId).getEnd();
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.textManip.insertAnchor(specElem, style, report, pos, breaks, instance.getCarets());
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Cuts the selection before editing, as inserts do.
            /// </summary>
            public virtual void editAnchor(string userId, genrap.reportschema.document.RSAnchorData specialElem, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
                var instance = this;
                instance.cut(userId, schema, true);
                genrap.reportschema.selAndPtrs.RSCaret pos = instance.getCaretPos(userId).getEnd();
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.textManip.editAnchor(specialElem, style, report, pos, breaks, instance.getCarets());
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Grid headers and footers exist only inside a grid; outside one this command throws a
            /// logic error. The edge is created with index 0.
            /// </summary>
            public virtual void showHeader(string userId) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult;
                if (this.owner.tableManip.isInsideSomeGrid(sel)) {
                    manipResult = this.owner.headerManip.showGridHeader(report, sel, genrap.reportschema.selAndPtrs.RSIterEdge.createHeader(0), breaks, instance.getCarets());
                } else {
                    throw genrap.logic.common.LogicErr.err();
                }
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Same grid check and edge index 0 as showHeader, but with a footer edge.
            /// </summary>
            public virtual void showFooter(string userId) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult;
                if (this.owner.tableManip.isInsideSomeGrid(sel)) {
                    manipResult = this.owner.headerManip.showGridHeader(report, sel, genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(0), breaks, instance.getCarets());
                } else {
                    throw genrap.logic.common.LogicErr.err();
                }
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Same grid check as showHeader, with a page-header edge at index 0.
            /// </summary>
            public virtual void showPageHeader(string userId) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult;
                if (this.owner.tableManip.isInsideSomeGrid(sel)) {
                    manipResult = this.owner.headerManip.showGridHeader(report, sel, genrap.reportschema.selAndPtrs.RSIterEdge.createPageHeader(0), breaks, instance.getCarets());
                } else {
                    throw genrap.logic.common.LogicErr.err();
                }
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Same grid check, with a page-footer edge at index 0.
            /// </summary>
            public virtual void showPageFooter(string userId) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult;
                if (this.owner.tableManip.isInsideSomeGrid(sel)) {
                    manipResult = this.owner.headerManip.showGridHeader(report, sel, genrap.reportschema.selAndPtrs.RSIterEdge.createPageFooter(0), breaks, instance.getCarets());
                } else {
                    throw genrap.logic.common.LogicErr.err();
                }
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Toggles the grid's last-page footer at the selection; no edge or index is passed.
            /// </summary>
            public virtual void showHideLastPageFooter(string userId) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult;
                if (this.owner.tableManip.isInsideSomeGrid(sel)) {
                    manipResult = this.owner.headerManip.showHideGridLastPageFooter(report, sel, breaks, instance.getCarets());
                } else {
                    throw genrap.logic.common.LogicErr.err();
                }
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Toggles the grid's first-page header at the selection; same grid requirement.
            /// </summary>
            public virtual void showHideFirstPageHeader(string userId) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult;
                if (this.owner.tableManip.isInsideSomeGrid(sel)) {
                    manipResult = this.owner.headerManip.showHideGridFirstPageHeader(report, sel, breaks, instance.getCarets());
                } else {
                    throw genrap.logic.common.LogicErr.err();
                }
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Counterpart of showPageFooter: the same edge, passed to removeGridHeader.
            /// </summary>
            public virtual void removePageFooter(string userId) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult;
                if (this.owner.tableManip.isInsideSomeGrid(sel)) {
                    manipResult = this.owner.headerManip.removeGridHeader(report, sel, genrap.reportschema.selAndPtrs.RSIterEdge.createPageFooter(0), breaks, instance.getCarets());
                } else {
                    throw genrap.logic.common.LogicErr.err();
                }
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Counterpart of showPageHeader: the same edge, passed to removeGridHeader.
            /// </summary>
            public virtual void removePageHeader(string userId) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult;
                if (this.owner.tableManip.isInsideSomeGrid(sel)) {
                    manipResult = this.owner.headerManip.removeGridHeader(report, sel, genrap.reportschema.selAndPtrs.RSIterEdge.createPageHeader(0), breaks, instance.getCarets());
                } else {
                    throw genrap.logic.common.LogicErr.err();
                }
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Counterpart of showFooter: the same edge, passed to removeGridHeader.
            /// </summary>
            public virtual void removeFooter(string userId) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult;
                if (this.owner.tableManip.isInsideSomeGrid(sel)) {
                    manipResult = this.owner.headerManip.removeGridHeader(report, sel, genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(0), breaks, instance.getCarets());
                } else {
                    throw genrap.logic.common.LogicErr.err();
                }
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Counterpart of showHeader: the same edge, passed to removeGridHeader.
            /// </summary>
            public virtual void removeHeader(string userId) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult;
                if (this.owner.tableManip.isInsideSomeGrid(sel)) {
                    manipResult = this.owner.headerManip.removeGridHeader(report, sel, genrap.reportschema.selAndPtrs.RSIterEdge.createHeader(0), breaks, instance.getCarets());
                } else {
                    throw genrap.logic.common.LogicErr.err();
                }
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Each present flag runs a separate full command, so each one reads the selection from
            /// the caret left by the previous one. True removes the header or footer and false
            /// shows it; a null flag leaves it alone. The first-page and last-page flags only
            /// toggle, and only when true. False and null both do nothing for these two.
            /// </summary>
            public virtual void setGridHeadersFooters(string userId, genrap.logic.intf.types.HeaderFooterModify hf) {
                var instance = this;
                // Example: general header true and page footer false, others null, run
                // removeHeader and then showPageFooter as two separate updateReport passes. If the
                // second step throws, the first stays applied.
                java.lang.Boolean boolean = hf.tryGetGeneralHeader();
                if (boolean != null) {
                    if (boolean.booleanValue()) {
                        instance.removeHeader(userId);
                    } else {
                        instance.showHeader(userId);
                    }
                }
                boolean = hf.tryGetGeneralFooter();
                if (boolean != null) {
                    if (boolean.booleanValue()) {
                        instance.removeFooter(userId);
                    } else {
                        instance.showFooter(userId);
                    }
                }
                boolean = hf.tryGetPageHeader();
                if (boolean != null) {
                    if (boolean.booleanValue()) {
                        instance.removePageHeader(userId);
                    } else {
                        instance.showPageHeader(userId);
                    }
                }
                boolean = hf.tryGetPageFooter();
                if (boolean != null) {
                    if (boolean.booleanValue()) {
                        instance.removePageFooter(userId);
                    } else {
                        instance.showPageFooter(userId);
                    }
                }
                boolean = hf.tryGetFirstPageHeader();
                if (boolean != null && boolean.booleanValue()) {
                    instance.showHideFirstPageHeader(userId);
                }
                boolean = hf.tryGetLastPageFooter();
                if (boolean != null && boolean.booleanValue()) {
                    instance.showHideLastPageFooter(userId);
                }
            }

            /// <summary>
            /// Changes the default tab size for the whole report; no caret or selection is read,
            /// but the user still needs a caret for updateReport.
            /// </summary>
            public virtual void changeDefHTabSize(string userId, genrap.reportschema.@base.Length defTabSize) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.textManip.changeDefHTabSize(report, defTabSize, breaks, instance.getCarets());
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Inserts at the caret passed in, not at the user's own caret, and without cutting any
            /// selection.
            /// </summary>
            public virtual void addExpr(string userId, genrap.reportschema.selAndPtrs.RSCaret caret, genrap.manip.intf.types.AdvExprKind kind, genrap.manip.intf.types.NewElemStyle style) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.advExprManip.insertExpr(report, style, caret, breaks, instance.getCarets(), kind);
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// The selection and the caret array are read inside the manipulator call.
            /// </summary>
            public virtual void groupBy(string userId, genrap.reportschema.GroupCmdItem expr, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erSchema) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                // Plain grouping passes no date stratification.
                genrap.manip.intf.types.ManipResult manipResult = this.owner.groupManip.groupBy(instance.getCurSel(userId), erSchema, report, expr, breaks, instance.getCarets(), style, genrap.manip.intf.types.StratificationDateExpr.createNone());
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Like groupBy but takes a group-by expression, and passes no stratification argument
            /// at all.
            /// </summary>
            public virtual void groupByExpr(string userId, genrap.odl.intf.types.expr.GroupByExpr expr, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.groupManip.groupByExpr(instance.getCurSel(userId), erschema, report, expr, breaks, instance.getCarets(), style);
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Adds the item at the caret end; the selection is not read.
            /// </summary>
            public virtual void addGroupItem(string userId, genrap.reportschema.GroupCmdItem expr, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.groupManip.addGroupItem(self.getCaretPos(userId).getEnd(), report, expr, breaks, self.getCarets(), style);
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Reads the caret end before anything else, so a user without a caret fails here,
            /// before the can-ungroup check.
            /// </summary>
            public virtual void ungroup(string userId) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.selAndPtrs.RSCaret pos = self.getCaretPos(userId).getEnd();
                // Returns without changing anything when ungrouping is not possible at the caret
                // end, so a rejected command leaves carets and breaks untouched.
                if (!this.owner.groupManip.canUngroup(report, pos)) {
                    return;
                }
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.groupManip.ungroup(pos, report, breaks, self.getCarets());
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Same structure as ungroup, with erSchema passed to the removal.
            /// </summary>
            public virtual void removeGroupItem(string userId, genrap.odl.intf.types.erschema.ERSchema erSchema) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.selAndPtrs.RSCaret pos = self.getCaretPos(userId).getEnd();

                // Same silent return as ungroup when the group item cannot be removed.
                if (!this.owner.groupManip.canRemoveGroupItem(report, pos)) {
                    return;
                }

                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.groupManip.removeGroupItem(pos, report, breaks, self.getCarets(), erSchema);
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Renames in the report content are applied first, and only when at least one entity
            /// or value name changes. The report is re-read afterwards because updateReport
            /// replaced it. The parameter sets are then overwritten as a whole and stored without
            /// touching carets or layout.
            /// </summary>
            public virtual void setQueryParams(string userId, genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();

                genrap.manip.intf.types.NamesDict entityChanges = genrap.logic.common.ParamsNamesHelper.getEntParamsChanges(qparams);
                genrap.manip.intf.types.NamesDict valueChanges = genrap.logic.common.ParamsNamesHelper.getValParamsChanges(vparams);

                // With both dictionaries empty, the rename pass is skipped entirely, and with it
                // any caret, expression or break update.
                if (entityChanges.size() + valueChanges.size() > 0) {
                    genrap.manip.intf.types.ManipResult result = this.owner.textManip.changeParamsNames(report, entityChanges, valueChanges, breaks, self.getCarets());
                    self.updateReport(result, userId);
                    report = self.getReport();
                }

                genrap.odl.intf.types.query.RSQueryValueParams oddlValueParams = genrap.logic.common.ParamsNamesHelper.getRSQueryValueParams(vparams);
                genrap.reportschema.document.RSEntityParams oddlEntityParams = genrap.logic.common.ParamsNamesHelper.getRSEntityParams(qparams);

                report = report.setValueParams(oddlValueParams);
                report = report.setEntityParams(oddlEntityParams);
                // A plain state write; if the rename pass ran, its caret and break changes stay.
                this.owner.state = this.owner.state.setReport(report);
            }

            /// <summary>
            /// Removes each key from the value or entity parameters, depending on its kind, and
            /// also drops its prompting entry. Any other key kind throws before the report is
            /// written, so a bad key leaves the state unchanged.
            /// </summary>
            public virtual void removeOddlParams(string userId, genrap.logic.intf.types.ODDLParamKeys paramKeys) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.odl.intf.types.query.RSQueryValueParams valueParams = report.getValueParams();
                genrap.reportschema.document.RSEntityParams entityParams = report.getEntityParams();
                genrap.reportschema.document.ParameterPrompts prompts = report.tryGetPromptingSettings();

                for (int i = 0; i < paramKeys.size(); i++) {
                    genrap.logic.intf.types.ODDLParamKey paramKey = paramKeys.get(i);
                    string key;
                    if (paramKey.isValue()) {
                       key = paramKey.asValue();
                       valueParams = valueParams.remove(key);
                    }else if (paramKey.isEntity()) {
                       key = paramKey.asEntity();
                       entityParams = entityParams.remove(key);
                    }else {
                        throw ocean.common.Err.errM(paramKey);
                    }
                    // Runs for both kinds, so the prompt entry is removed under the same key
                    // whichever kind of parameter it was.
                    prompts = self.tryRemovePromptingSettings(prompts, key);
                }

                // All three parts are written together in one report after the loop.
                report = report.setValueParams(valueParams).setEntityParams(entityParams).setPromptingSettings(prompts);
                this.owner.state = this.owner.state.setReport(report);
            }

            /// <summary>
            /// Null stays null. A prompts collection that becomes empty after removal is turned
            /// into null, so a report with no prompts always holds null here rather than an empty
            /// collection.
            /// </summary>
            private genrap.reportschema.document.ParameterPrompts tryRemovePromptingSettings(genrap.reportschema.document.ParameterPrompts promptsOrNull, string key) {
                genrap.reportschema.document.ParameterPrompts prompts = promptsOrNull;
                genrap.reportschema.document.ParameterPrompts result;
                if (prompts == null) {
                    result = null;
                }else {
                    prompts = prompts.remove(key);
                    if (prompts.size() == 0) {
                        result = null;
                    }else {
                        result = prompts;
                    }
                }
                return result;
            }

            /// <summary>
            /// After this, every command for this user fails in getCaretPos until a caret is set
            /// again. Visible selections for the user are left as they are.
            /// </summary>
            public virtual void removeCaret(string userId) {
                // No check is made here for a user without a caret; the dictionary's remove
                // handles that case.
                this.owner.state = this.owner.state.setCarets(this.owner.state.getCarets().remove(userId));
            }

            /// <summary>
            /// Passes the current selection and schema; the user's new selection comes from the
            /// result's caret variant.
            /// </summary>
            public virtual void expandInner(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.selAndPtrs.RSSel sel = self.getCurSel(userId);
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.selManip.expandInner(report, sel, schema, breaks, self.getCarets());
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Counterpart of expandInner with the same inputs.
            /// </summary>
            public virtual void expandOuter(string userId, genrap.odl.intf.types.erschema.ERSchema schema) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.selAndPtrs.RSSel sel = self.getCurSel(userId);
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.selManip.expandOuter(report, sel, schema, breaks, self.getCarets());
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Report-only update; no relayout is marked here.
            /// </summary>
            public virtual void changePageSize(string userId, genrap.reportschema.document.PageDim dim) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                report = report.setPageSize(dim);
                self.updateReport(report);
            }
            
            /// <summary>
            /// Only valid when the selection resolves to a grid; otherwise it throws a logic error.
            /// </summary>
            public virtual void toogleBreakGridRows(string userId) {
                var self = this;
                genrap.reportschema.selAndPtrs.RSSel sel = self.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = self.getReport();
                
                // A null from tryGetRSGrid means the selection is not on a grid, and the command
                // then fails before writing any state.
                bool isGridSel = null != this.owner.selManip.tryGetRSGrid(self.getReport(), sel);
                
                if (isGridSel) {
                    genrap.manip.intf.types.ManipResult manipResult = this.owner.gridManip.toggleBreakRows(report, sel, self.getPageBreaks(), self.getCarets());
                    self.updateReport(manipResult, userId);
                }else {
                    throw genrap.logic.common.LogicErr.err();
                }
            }

            /// <summary>
            /// Same grid requirement as toggling row breaks.
            /// </summary>
            public virtual void insertDetailsRow(string userId) {
                var self = this;
                genrap.reportschema.selAndPtrs.RSSel sel = self.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = self.getReport();
                
                bool isGridSel = null != this.owner.selManip.tryGetRSGrid(self.getReport(), sel);
                
                if (isGridSel) {
                    // The store happens only on the grid path; the other path throws with state
                    // untouched.
                    self.updateReport(this.owner.gridManip.insertDetailRow(report, sel, self.getPageBreaks(), self.getCarets()), userId);
                }else {
                    throw genrap.logic.common.LogicErr.err();
                }
            }
            
            /// <summary>
            /// The container is taken from the prefix of the caret end, so the caret decides which
            /// header set is changed.
            /// </summary>
            public virtual void setSpecialHeaders(string userId, genrap.logic.intf.types.SpecialHeadersPresence headersPresence, int pagesCount) {
                var self = this;
                genrap.reportschema.selAndPtrs.RSReportContPtr reportContPtr = self.getCaretPos(userId).getEnd().getPrefix();
                // Copies the first-page and last-page presence flags into the manipulator's type;
                // pagesCount is passed along unchanged.
                genrap.manip.intf.types.ManipSpecialHeadersPresence modPresence = genrap.manip.intf.types.ManipSpecialHeadersPresence.create(headersPresence.getFirstPageHFPresent(), headersPresence.getLastPageHFPresent());
                genrap.manip.intf.types.ManipResult manipResult = this.owner.pageHeadresManip.setSpecialHeaders(modPresence, pagesCount, reportContPtr, self.getReport(), self.getPageBreaks(), self.getCarets());
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Allowed only from the not-edited state; calling it again while already editing
            /// throws. The caller supplies the caret to return to, which need not be the current
            /// caret. The caret jumps to the start of the requested header or footer on the given
            /// page.
            /// </summary>
            public virtual void startEditHeadersMode(string userId, int pageNo, int pagesCount, genrap.reportschema.selAndPtrs.HeaderOrFooter dest, genrap.geom.intf.types.CaretPos returnToCaret) {
                var self = this;
                genrap.logic.intf.types.HeadersEditState hedState = this.owner.state.getHeadersEditState();

                if (hedState.isNotEdited()) {
                    
                    genrap.reportschema.document.ReportSchema report  = self.getReport();
                    // pageNo and pagesCount go to the caret manipulator, which finds where the
                    // requested header or footer starts.
                    genrap.reportschema.selAndPtrs.RSCaret begHeaderCaret = this.owner.caretManip.getStartHeadersCaret(report, pageNo, pagesCount, dest);
                    // setCaret also clears this user's visible selections and recomputes the
                    // expression pointer. The return caret is stored only after that, so the jump
                    // does not overwrite it.
                    self.setCaret(userId, begHeaderCaret);
                    this.owner.state = this.owner.state.setHeadersEditState(genrap.logic.intf.types.HeadersEditState.createReturnToCaret(returnToCaret));
                  	// Header editing changes how pages are shown, so the whole report is re-laid
                  	// out from page 0.
                  	self.setReLayout();
                    
                }else if (hedState.isReturnToCaret()) {
                    throw ocean.common.Err.err("headers edit mode unexpected");
                }else {
                    throw ocean.common.Err.errM(hedState);
                }
            }
            
            /// <summary>
            /// Changes only the first-dirty mark and leaves the break pointers as they are. It is
            /// called from updateReport when the breaks change, and from both header-mode switches.
            /// </summary>
            private void setReLayout() {
                // Marking page 0 as the first dirty page forces layout of the whole document on
                // the next pass.
                this.owner.state = this.owner.state.setPBreaks(this.owner.state.getPBreaks().setFirstDirty(genrap.reportschema.FirstDirtyPageNr.createNumber(0)));
            }

            /// <summary>
            /// Requires an active header-editing state holding a return caret; with none active it
            /// throws. The caret is restored, the state is reset to not edited, and the whole
            /// report is re-laid out.
            /// </summary>
            public virtual void stopEditHeadersMode(string userId) {
                var instance = this;
                genrap.logic.intf.types.HeadersEditState hedState = this.owner.state.getHeadersEditState();
                
                if (hedState.isNotEdited()) {
                    throw ocean.common.Err.err("headers edit mode expected");
                }else if (hedState.isReturnToCaret()) {
                    genrap.geom.intf.types.CaretPos posCaret = hedState.asReturnToCaret();
                    // setCaretPos clears visible selections and recomputes the expression pointer
                    // for the restored caret. It does not touch the header-editing state, which is
                    // reset on the next line.
                    instance.setCaretPos(userId, posCaret);
                    this.owner.state = this.owner.state.setHeadersEditState(genrap.logic.intf.types.HeadersEditState.createNotEdited());
	                instance.setReLayout();
            	}else {
                	throw ocean.common.Err.errM(hedState);
                }
            }

            public virtual void applyTableGridCellMarginModify(string userId, genrap.logic.intf.types.MarginModify margin) {
                var self = this;
                genrap.reportschema.document.ReportSchema schema = self.getReport();
                genrap.reportschema.selAndPtrs.RSSel sel = self.getCurSel(userId);
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                // The manipulator's modify takes left, right, top and bottom in that order, which
                // differs from the setter order used elsewhere.
                genrap.manip.intf.types.MarginModify modMargin = genrap.manip.intf.types.MarginModify.create(margin.tryGetLeft(), margin.tryGetRight(), margin.tryGetTop(), margin.tryGetBottom());
                // Null sides in margin are passed through, and the margin manipulator decides what
                // a null side means.
                genrap.manip.intf.types.ManipResult manipResult = this.owner.marginManip.applyTableGridCellMarginModify(schema, sel, breaks, self.getCarets(), modMargin);
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Applies colsWidth to the table or grid at the current selection.
            /// </summary>
            public virtual void changeTableGridColsWidth(string userId, genrap.reportschema.document.RSColsWidth colsWidth) {
                var instance = this;
                genrap.reportschema.document.ReportSchema schema = instance.getReport();
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.tableManip.changeTableGridColsWidth(schema, sel, breaks, instance.getCarets(), colsWidth);
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Steps run in this order: page size, special headers, header and footer spacing,
            /// margins. Each reads the report written by the previous step. Page size, spacing and
            /// margins bypass updateReport, so carets and breaks are only updated by the
            /// special-headers step.
            /// </summary>
            public virtual void changePageSetup(string userId, genrap.logic.intf.types.PageSetup setup, int pagesCount) {
                var self = this;
                genrap.reportschema.document.PageDim pageSize = setup.getPageSize();
                self.changePageSize(userId, pageSize);
                // setSpecialHeaders reads the user's caret, so this step throws when there is
                // none, even though the new page size is already stored.
                self.setSpecialHeaders(userId, setup.getSpecialHFPresence(), pagesCount);
                self.changeHeaderFooterStyle(userId, setup.getHfStyle());
                
                genrap.logic.intf.types.MarginModify modMargin;
                genrap.reportschema.document.RSMargin margin = setup.getMargin();
                // All four sides are copied from the setup, so every margin is overwritten, unlike
                // a partial margin modify.
                modMargin = genrap.logic.intf.types.MarginModify.create(null, null, null, null);
                // Example: a setup margin of top 10, bottom 10, left 20 and right 20 gives a
                // modify with all four set, so modify replaces every side.
                modMargin = modMargin.setTop(margin.getTop());
                modMargin = modMargin.setBottom(margin.getBottom());
                modMargin = modMargin.setLeft(margin.getLeft());
                modMargin = modMargin.setRight(margin.getRight());
                self.changeDocMargin(userId, modMargin);
            }

            /// <summary>
            /// Converts the grid at the current selection into a chart built from desc.
            /// </summary>
            public virtual void changeGridIntoChart(string userId, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.reportschema.document.ChartDesc desc) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.selAndPtrs.RSSel sel = self.getCurSel(userId);
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.chartManip.changeGridIntoChart(report, sel, breaks, self.getCarets(), erschema, desc);
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Works from the caret end; the selection is not read.
            /// </summary>
            public virtual void changeChartIntoGrid(string userId, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.selAndPtrs.RSCaret pos = self.getCaretPos(userId).getEnd();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.chartManip.changeChartIntoGrid(report, pos, breaks, self.getCarets(), style);
                self.updateReport(result, userId);
            }

            public virtual void insertPageNumber(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.logic.intf.types.PageNumberPlace headerOrFooter, genrap.logic.intf.types.PageNumberAlign pageAlign, genrap.logic.intf.types.FirstLastInsertPgNr firstLastPgNr, genrap.manip.intf.types.NewElemStyle style, int pageCount) {
                var self = this;
                // The page number goes into the container of the current selection.
                genrap.reportschema.selAndPtrs.RSReportContPtr ptr = self.owner.selManip.getContentPtr(self.getCurSel(userId));
                genrap.manip.intf.types.PageNumberPlace place = self.convertPageNumberPlace(headerOrFooter);
                // Copies the first and last flags into the manipulator's own type.
                genrap.manip.intf.types.FirstLastInsertPgNr logFirstLast = genrap.manip.intf.types.FirstLastInsertPgNr.create(firstLastPgNr.getFirst(), firstLastPgNr.getLast());
                // This call takes carets before breaks, unlike most manipulator calls in this
                // class.
                genrap.manip.intf.types.ManipResult result = this.owner.pageHeadresManip.insertPageNumber(place, logFirstLast, pageCount, ptr, self.getReport(), self.getCarets(), self.getPageBreaks(), schema, style);
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Only header and footer are supported; any other place throws.
            /// </summary>
            private genrap.manip.intf.types.PageNumberPlace convertPageNumberPlace(genrap.logic.intf.types.PageNumberPlace headerOrFooter) {
                genrap.manip.intf.types.PageNumberPlace result;
                if (headerOrFooter.isHeader()) {
                    result = genrap.manip.intf.types.PageNumberPlace.createHeader();
                }else if (headerOrFooter.isFooter()) {
                    result = genrap.manip.intf.types.PageNumberPlace.createFooter();
                } else {
                    throw ocean.common.Err.errM(headerOrFooter);
                }
                return result;
            }
            
            /// <summary>
            /// The chart is addressed by contPtr and pos, not by the user's selection.
            /// </summary>
            public virtual void resizeChart(string userId, genrap.reportschema.document.Size newSize, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.chartManip.resizeChart(report, breaks, instance.getCarets(), newSize, pos, contPtr);
                instance.updateReport(manipResult, userId);
            }
            
            /// <summary>
            /// Same addressing as resizeChart, with an indent length in place of a size.
            /// </summary>
            public virtual void setChartIndent(string userId, genrap.reportschema.@base.Length indent, int pos, genrap.reportschema.selAndPtrs.RSReportContPtr contPtr) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.chartManip.setChartIndent(report, breaks, self.getCarets(), indent, pos, contPtr);
                self.updateReport(result, userId);
            }
            
            /// <summary>
            /// Applies scale to the image at the current selection.
            /// </summary>
            public virtual void setImageScale(string userId, genrap.manip.intf.types.ManipImageScale scale) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.selAndPtrs.RSSel sel = self.getCurSel(userId);
                genrap.manip.intf.types.ManipResult result = this.owner.imageManip.setImageScale(report, sel, self.getPageBreaks(), self.getCarets(), scale);
                self.updateReport(result, userId);
            }

            /// <summary>
            /// date comes first in this signature, before userId, and is passed as a string to the
            /// text manipulator after the usual cut.
            /// </summary>
            public virtual void insertConstDate(string date, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
                var self = this;
                self.cut(userId, schema, true);
                genrap.reportschema.selAndPtrs.RSCaret pos = self.getCaretPos(userId).getEnd();
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.textManip.insertConstDate(date, report, style, pos, breaks, self.getCarets(), schema);
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Addresses a single row by ptr, pos and row index, without reading the selection.
            /// </summary>
            public virtual void setRowHeight(string userId, genrap.reportschema.selAndPtrs.RSReportContPtr ptr, int pos, int row, genrap.reportschema.@base.Length height) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.manip.intf.types.ManipResult result = this.owner.tableManip.setRowHeight(report, ptr, pos, row, height, breaks, self.getCarets());
                self.updateReport(result, userId);
            }
            
            /// <summary>
            /// Sets heights for the rows covered by the current selection.
            /// </summary>
            public virtual void changeTableRowsHeight(string userId, genrap.reportschema.document.RSRowsHeight height) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.tableManip.setRowsHeight(report, sel, breaks, instance.getCarets(), height);
                instance.updateReport(manipResult, userId);
            }
            
            /// <summary>
            /// Works from the caret end through the advanced-action manipulator; kind is passed
            /// through.
            /// </summary>
            public virtual void replaceGridWithExpr(string userId, genrap.manip.intf.types.NewElemStyle style, genrap.manip.intf.types.AdvExprKind kind) {
                var self     = this;
                var report   = self.getReport();
                var breaks   = self.getPageBreaks();
                var caretPos = self.getCaretPos(userId).getEnd();
                var result   = this.owner.advActionManip.insertDeleteGridExpr(report, style, caretPos, breaks, self.getCarets(), kind);
                self.updateReport(result, userId);
            }

            /// <summary>
            /// Here too the manipulator takes carets before breaks.
            /// </summary>
            public virtual void expandAggregation(string userId, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.ufn.intf.types.UFSchema ufs, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.reportschema.RSLinePtrs breaks = self.getPageBreaks();
                genrap.reportschema.selAndPtrs.RSCaret caretPos = self.getCaretPos(userId).getEnd();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.advActionManip.expand(erschema, report, ufs, caretPos, self.getCarets(), breaks, style);
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Same cut-then-insert order as the text inserts, with the barcode description placed
            /// at the caret end.
            /// </summary>
            public virtual void insertBarcode(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style) {
                var instance = this;
                instance.cut(userId, schema, true);
                genrap.reportschema.selAndPtrs.RSCaret pos = instance.getCaretPos(userId).getEnd();
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.ManipResult manipResult = this.owner.textManip.insertBarcode(barcode, style, report, pos, breaks, instance.getCarets(), schema, ufn);
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Passes both the caret end and the selection to the manipulator.
            /// </summary>
            public virtual void editBarcode(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.BarcodeDesc barcode, genrap.manip.intf.types.NewElemStyle style) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSCaret pos = instance.getCaretPos(userId).getEnd();
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.manip.intf.types.ManipResult manipResult = this.owner.barcodeManip.editBarcode(barcode, style, report, pos, breaks, instance.getCarets(), schema, ufn, sel);
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Like editBarcode, it passes both the caret end and the selection and does not cut
            /// first.
            /// </summary>
            public virtual void changeBarcodeIntoExpr(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, string expr, genrap.manip.intf.types.NewElemStyle style) {
                var instance = this;
                genrap.reportschema.selAndPtrs.RSCaret pos = instance.getCaretPos(userId).getEnd();
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.reportschema.selAndPtrs.RSSel sel = instance.getCurSel(userId);
                genrap.manip.intf.types.ManipResult manipResult = this.owner.barcodeManip.changeBarcodeIntoExpr(expr, style, report, pos, breaks, instance.getCarets(), schema, ufn, sel);
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// The whole manipulator is passed along so the analysis can make further edits of its
            /// own.
            /// </summary>
            public virtual void detectGapSelect(genrap.manip.intf.types.GapDetectionDescExt desc, genrap.reportschema.document.RSStyleModifier mod, string title, genrap.reportschema.selAndPtrs.RSCaret caret, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.RSDualCaretArray carets = instance.getCarets();
                genrap.manip.intf.AnalysisManip analysisManip = this.owner.manip.getAnalysisManip();
                // The caret given as an argument is used, not the user's own caret.
                genrap.manip.intf.types.ManipResult manipResult = analysisManip.detectGapSelect(desc, mod, title, caret, report, breaks, schema, ufn, carets, this.owner.manip, style);
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Like detectGapSelect but with no style modifier, title or names.
            /// </summary>
            public virtual void detectGapFilter(genrap.manip.intf.types.GapDetectionDescExt desc, genrap.reportschema.selAndPtrs.RSCaret caret, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                genrap.manip.intf.types.RSDualCaretArray carets = instance.getCarets();
                genrap.manip.intf.AnalysisManip analysisManip = this.owner.manip.getAnalysisManip();
                genrap.manip.intf.types.ManipResult manipResult = analysisManip.detectGapFilter(desc, caret, report, breaks, schema, carets, this.owner.manip, style);
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// expr and strat are passed through together with the group manipulator.
            /// </summary>
            public virtual void stratification(string userId, genrap.reportschema.GroupCmdItem expr, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erSchema, genrap.manip.intf.types.Stratification strat) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                // Receives both the caret end and the current selection, plus the group
                // manipulator that carries out the grouping.
                genrap.manip.intf.types.ManipResult manipResult = this.owner.analysisManip.stratification(this.owner.groupManip, expr, style, erSchema, report, strat, breaks, instance.getCaretPos(userId).getEnd(), instance.getCarets(), instance.getCurSel(userId));
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// strat is a date stratification here.
            /// </summary>
            public virtual void stratificationDate(string userId, genrap.reportschema.GroupCmdItem expr, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erSchema, genrap.manip.intf.types.StratificationDate strat) {
                var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.RSLinePtrs breaks = instance.getPageBreaks();
                // Unlike stratification, no caret position is passed; only the selection places
                // the result.
                genrap.manip.intf.types.ManipResult manipResult = this.owner.analysisManip.stratificationDate(this.owner.groupManip, expr, style, erSchema, report, strat, breaks, instance.getCarets(), instance.getCurSel(userId));
                instance.updateReport(manipResult, userId);
            }

            /// <summary>
            /// detectExpr decides what counts as a duplicate; the whole manipulator is passed
            /// along.
            /// </summary>
            public virtual void detectDuplicate(string userId, genrap.odl.intf.types.expr.GroupByExpr detectExpr, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema) {
                var self = this;
                var report = self.getReport();
                var breaks = self.getPageBreaks();
                var analisisManip = this.owner.manip.getAnalysisManip();
                // Starts from the caret beginning, unlike most commands, which use the end.
                var manipResult = analisisManip.detectDuplicate(self.getCaretPos(userId).getBeg(), erschema, report, detectExpr, breaks, self.getCarets(), style, this.owner.manip);
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// benfordOptions are passed through unchanged.
            /// </summary>
            public virtual void benfordAnalysis(genrap.manip.intf.types.BenfordOptions benfordOptions, string userId, genrap.odl.intf.types.erschema.ERSchema erschema) {
                var self = this;
                var report = self.getReport();
                var breaks = self.getPageBreaks();
                var analisisManip = this.owner.manip.getAnalysisManip();
                // Also starts from the caret beginning.
                var manipResult = analisisManip.benfordAnalysis(benfordOptions, self.getCaretPos(userId).getBeg(), erschema, report, breaks, self.getCarets(), this.owner.manip);
                self.updateReport(manipResult, userId);
            }

            /// <summary>
            /// Rebuilds the report's parameters from the init description. Value parameters replace
            /// all existing ones. Entity parameters are rebuilt with each entity name resolved
            /// through the given user-facing names. Content is inserted at the beginning of the
            /// caller's caret, without cutting the selection first.
            /// </summary>
            public virtual void insertInitReport(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ufn.intf.types.UFNames ufn, genrap.reportschema.document.InitReport initReport, genrap.manip.intf.types.NewElemStyle style) {
                var self = this;
                genrap.ufn.intf.UFNIntf ufnNames = genrap.ufn.UFNFactory.create();
                
                genrap.reportschema.document.ReportSchema report = self.getReport();
                genrap.odl.intf.types.query.RSQueryValueParams valParams = genrap.odl.intf.types.query.RSQueryValueParams.EMPTY;
                genrap.reportschema.document.InitReportValueParams valueParams = initReport.getValueParams();
                
                // Example: init value parameters a and b give a value-parameter set that holds
                // just a and b, whatever the report had before.
                for (int i = 0; i < valueParams.size(); i++) {
                    genrap.reportschema.document.InitReportValueParam p = valueParams.get(i);
                    valParams = valParams.put(p.getName(), p.getType());
                }
                
                report = report.setValueParams(valParams);
                genrap.reportschema.document.RSEntityParams entityParams = genrap.reportschema.document.RSEntityParams.EMPTY;
                foreach(genrap.reportschema.document.InitReportEntityParam p in initReport.getParams().getAll()){
                    ocean.common.Err.errN(p);
                    string paramName = p.getName();
                    genrap.odl.intf.types.expr.EntityRef entityRef = p.getEntity();
                    // Only the entity name of the given reference is kept; the stored reference is
                    // the one the names service returns for that name.
                    entityRef = ufnNames.getRefForUFName(entityRef.getEntityName(), ufn);
                    entityParams = entityParams.put(paramName, genrap.reportschema.document.RSEntityParam.create(paramName, entityRef));
                }
                
                // Read after the parameters are built but before any state write. Until a branch
                // below stores the report, the new parameters exist only in the local variable.
                genrap.geom.intf.types.CaretPos posCaret = self.getCaretPos(userId);
                genrap.reportschema.selAndPtrs.RSCaret pos = posCaret.getBeg();
                
                report = report.setEntityParams(entityParams);
                
                // Blank and content are the two accepted types; any other throws with no state
                // written.
                genrap.reportschema.document.InitReportType type = initReport.getType();
                
                // A blank report only needs the new parameters. The result is built by hand with
                // the caret collapsed to its beginning and the expression taken from that
                // selection, so it still passes through updateReport.
                if (type.isBlank()) {
                    // The page breaks and carets passed are the current ones, so only the new
                    // parameters and the collapsed caret change through this result.
                    genrap.manip.intf.types.ManipResult result = genrap.manip.intf.types.ManipResult.create(report, self.getPageBreaks(), genrap.manip.intf.types.CaretResult.createCaret(pos), self.getCarets(), genrap.manip.intf.types.ExprResult.createFromSel());
                    self.updateReport(result, userId);
                }else if (type.isContent()) {
                    genrap.reportschema.document.InitReportContent content = type.asContent();
                    genrap.reportschema.document.InitReportContentType contType = content.getContentType();
                    string entity = content.getEntity();
                    genrap.reportschema.document.StringArray attrs = content.getAttrs();
                    
                    if (contType.isForm()) {
                        string param = contType.asForm().getParamName();
                        // A form needs its entity parameter in the report before the form is
                        // inserted. The insert call therefore gets the report returned by
                        // setFormParam.
                        report = self.setFormParam(report, param, entity, ufn);
                        genrap.manip.intf.types.ManipResult result = this.owner.initReportManip.insertForm(entity, attrs, param, report, pos, style, self.getPageBreaks(), self.getCarets(), schema, ufn);
                        self.updateReport(result, userId);
                    }else if (contType.isSimpleList()) {
                        genrap.manip.intf.types.ManipResult result = this.owner.initReportManip.insertSimpleList(entity, attrs, report, pos, style, self.getPageBreaks(), self.getCarets(), schema, ufn);
                        self.updateReport(result, userId);
                    }else if (contType.isList()) {
                        genrap.manip.intf.types.ManipResult result = this.owner.initReportManip.insertGrid(entity, attrs, contType.asList(), report, pos, style, self.getPageBreaks(), self.getCarets(), schema, ufn);
                        self.updateReport(result, userId);
                    }else {
                        throw ocean.common.Err.errM(contType);
                    }
                }else {
                    throw ocean.common.Err.errM(type);
                }
            }

            /// <summary>
            /// Adds the entity parameter if it is absent. If one with the same name already points
            /// to the same entity, the report is returned unchanged. A same-named parameter
            /// pointing elsewhere throws.
            /// </summary>
            private genrap.reportschema.document.ReportSchema setFormParam(genrap.reportschema.document.ReportSchema report, string paramName, string entity, genrap.ufn.intf.types.UFNames ufn) {
                genrap.ufn.intf.UFNIntf ufnNames       = genrap.ufn.UFNFactory.create();
                genrap.odl.intf.types.expr.EntityRef positionRef;
                positionRef    = ufnNames.getRefForUFName(entity, ufn);
                genrap.reportschema.document.RSEntityParams  entityParams =  report.getEntityParams();
                genrap.reportschema.document.RSEntityParam   param        =  genrap.reportschema.document.RSEntityParam.create(paramName, positionRef);
                genrap.reportschema.document.RSEntityParam currentEntity  =  entityParams.tryGet(paramName);

                genrap.reportschema.document.ReportSchema       result;
                if (currentEntity != null) {
                    // Equality of the references decides the outcome, not the parameter names
                    // alone.
                    if (currentEntity.getRef().eq(param.getRef())) {
                        result = report;
                    }else {
                        throw ocean.common.Err.err("WRONG PARAM");
                    }
                }else {
                    result = report.setEntityParams(entityParams.put(paramName, param));
                }

                return result;
            }

            /// <summary>
            /// Each change is put over the existing prompts; with no prompts stored, they start
            /// from EMPTY. An empty result is stored as null, matching how removal treats an empty
            /// collection.
            /// </summary>
            public virtual void updatePromptingSettings(string userId, genrap.logic.intf.types.PromptChangesDict prompts) {
            	var instance = this;
                genrap.reportschema.document.ReportSchema report = instance.getReport();
                genrap.reportschema.document.ParameterPrompts promptingSettingsRs = instance.getPromptingSettings(report);

                foreach(genrap.logic.intf.types.PromptChanges v in prompts.getAll()){
                    ocean.common.Err.errN(v);
                    // Each change contributes its value to the set.
                    promptingSettingsRs = promptingSettingsRs.put(v.getValue());
                }

                if (promptingSettingsRs.size() != 0) {
                    report = report.setPromptingSettings(promptingSettingsRs);
                }else {
                    report = report.setPromptingSettings(null);
                }

                // A report-only write; carets, breaks and layout stay.
                this.owner.state = this.owner.state.setReport(report);
            }

            /// <summary>
            /// Null prompts are read as EMPTY so the caller can always put into the result.
            /// </summary>
            private genrap.reportschema.document.ParameterPrompts getPromptingSettings(genrap.reportschema.document.ReportSchema rs) {
            	// The stored prompts themselves are not changed here.
            	genrap.reportschema.document.ParameterPrompts prompts = rs.tryGetPromptingSettings();
            	genrap.reportschema.document.ParameterPrompts result = prompts != null ? prompts : genrap.reportschema.document.ParameterPrompts.EMPTY;
                return result;
            }

            /// <summary>
            /// Called only by the outer constructor, once per applier.
            /// </summary>
            public MyReportMMIntf(ReportApplierMM owner) {
                this.owner = owner;
            }
        }
    }
}
