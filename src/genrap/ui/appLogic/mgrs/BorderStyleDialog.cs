/*
 * Runs a modal dialog that edits cell borders and returns the chosen change. Two SimpleModels hold
 * the working state: a BdStyle with the current line (colour, thickness, style) and a BorderModify
 * with the per-side border lines. MyBorderMM is the only code shown that writes to both models,
 * and it keeps them consistent. The left panel's controls and the right panel's toggle buttons
 * come from a BorderMgr wired to MyBorderMM, and the preview shows the BorderModify model. On
 * close, tryCheckResult turns the dialog result into a BorderModify only when OK was pressed and
 * something changed, and into null otherwise.
 */
namespace genrap.ui.appLogic.mgrs {
    using LabelDictLabelKeys = genrap.lang.helpers.LabelDictLabelKeys;
    using TooltipDictLabelKeys = genrap.lang.helpers.TooltipDictLabelKeys;
    using BdStyle = genrap.logic.intf.types.BdStyle;
    using BorderLine = genrap.logic.intf.types.BorderLine;
    using BorderModify = genrap.logic.intf.types.BorderModify;
    using BorderQualifier = genrap.logic.intf.types.BorderQualifier;
    using LineStyle = genrap.reportschema.@base.LineStyle;
    using RSBorderLine = genrap.reportschema.@base.RSBorderLine;
    using CustomMsgBox = genrap.ui.appLogic.dialogs.CustomMsgBox;
    using ErrorDialog = genrap.ui.appLogic.dialogs.ErrorDialog;
    using MsgBoxButton = genrap.ui.appLogic.dialogs.MsgBoxButton;
    using MsgBoxButtons = genrap.ui.appLogic.dialogs.MsgBoxButtons;
    using MsgBoxResult = genrap.ui.appLogic.dialogs.MsgBoxResult;
    using GridLayout = genrap.ui.appLogic.layouts.GridLayout;
    using GridLocation = genrap.ui.appLogic.layouts.GridLocation;
    using LayoutConstsFunc = genrap.ui.appLogic.layouts.LayoutConstsFunc;
    using NewGridLayout = genrap.ui.appLogic.layouts.NewGridLayout;
    using TableLayout = genrap.ui.appLogic.layouts.TableLayout;
    using UniLayout = genrap.ui.appLogic.layouts.UniLayout;
    using Config = genrap.ui.appLogic.resources.Config;
    using Action = genrap.ui.compLib.@base.Action;
    using CompsFactory = genrap.ui.compLib.@base.CompsFactory;
    using CompHandle = genrap.ui.framework.CompHandle;
    using FrameworkCreator = genrap.ui.framework.FrameworkCreator;
    using ParentComp = genrap.ui.framework.ParentComp;
    using Panel = genrap.ui.framework.Panel;
    using BorderType = genrap.ui.framework.types.BorderType;
    using BorderValue = genrap.ui.framework.types.BorderValue;
    using ImmOption = genrap.ui.framework.types.ImmOption;
    using Insets = genrap.ui.framework.types.Insets;
    using PanelBorder = genrap.ui.framework.types.PanelBorder;
    using BrireRelmpsFactory = genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory;
    using Dictionary = genrap.ui.lang.Dictionary;
    using Err = ocean.common.Err;
    using Monitor = ocean.common.Monitor;
    using Proc = ocean.common.Proc;
    using ConstModel = ocean.models.ConstModel;
    using Model = ocean.models.Model;
    using SimpleModel = ocean.models.SimpleModel;

    /// <summary>
    /// Construct it only through the static tryShow, which builds the panel and shows it in one
    /// call.
    /// </summary>
    public class BorderStyleDialog {
        private readonly Panel mainPanel;
        private readonly CompsFactory cFactory;
        private readonly SimpleModel borderSM; // BdStyle
        private readonly SimpleModel modifySM; // BorderModify
        private readonly Dictionary dictionary;
        /// <summary>
        /// Shared no-op callback, passed both to BorderMgr and to every toolbar button created
        /// here.
        /// </summary>
        private static readonly Proc EMPTY_PROC = new EmptyProc();
        /// <summary>
        /// Focus target taken from the colour control, so the colour control gets focus when the
        /// message box opens.
        /// </summary>
        private readonly Proc initialFocusTransfer;

        public virtual Panel getPanel() { return mainPanel; }

        /// <summary>
        /// Seeds both models from the caller's values: selLine fills borderSM and mod fills
        /// modifySM. The caller's borderStyleMM is wrapped rather than used directly, so every edit
        /// updates the local models first.
        /// </summary>
        private BorderStyleDialog(ParentComp pc, BorderModify mod,
                BdStyle selLine, BorderMM borderStyleMM,
                CompsFactory cFactory, BrireRelmpsFactory gFactory,
                ErrorDialog dialog, Dictionary dictionary, Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
            this.cFactory = cFactory;
            this.dictionary = dictionary;
            // Constant true model handed to BorderMgr as one of its inputs.
            Model trueM = new ConstModel(java.lang.Boolean.TRUE);
            this.borderSM = new SimpleModel(selLine);
            this.modifySM = new SimpleModel(mod);
            // From here on, border edits reach borderSM and modifySM through this wrapper.
            BorderMM borderMM = new MyBorderMM(borderSM, modifySM, borderStyleMM);
            // The manager reads the current line from borderSM's model and routes changes through
            // borderMM.
            BorderMgr borderM = new BorderMgr(pc, cFactory, gFactory, null, borderSM.getModel(), borderMM,
                    trueM, EMPTY_PROC, dialog, dictionary, userColorM, configMM);
            // Left column: each label sits in the row directly above its control, in rows 0 to 6
            // of a single column. Labels use a different vertical-inset constant from their
            // controls, and the last row uses the zero-inset one.
            Panel leftP = FrameworkCreator.createPanel(new NewGridLayout());
            leftP.add(createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getColorName())), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));
            // The argument is passed as given to the colour control.
            CompHandle colorCompHandle = borderM.createColorControl(100);
            // Must be read after the colour control exists and before tryShow opens the box.
            this.initialFocusTransfer = colorCompHandle.getFocusTransfer();
            leftP.add(colorCompHandle, NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS));

            leftP.add(createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getThickName())), NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));
            leftP.add(borderM.createThicknessControl(), NewGridLayout.createConstrain(0, 1, 3, 4, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS));
            leftP.add(createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getStyleName())), NewGridLayout.createConstrain(0, 1, 4, 5, LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));
            leftP.add(borderM.createLineStyleListControl(true), NewGridLayout.createConstrain(0, 1, 5, 6, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS));
            leftP.add(borderM.createAddBorderThicknessControl(), NewGridLayout.createConstrain(0, 1, 6, 7, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS));

            PanelBorder bkt = PanelBorder.createValue(BorderValue.create(BorderType.createLoweredEtched(), Insets.create(5, 5, 9, 9), Insets.create(0, 0, 0, 0)));

            Panel itemsP = FrameworkCreator.createPanel(new GridLayout());

            // Toggle buttons around the preview: left, vertical inner and right across the top in
            // a three-column table.
            Panel topItemsP = FrameworkCreator.createPanel(new TableLayout(3));
            addToPanel(topItemsP, createButton(cFactory, borderM.leftDialogBorderAction));
            addToPanel(topItemsP, createButton(cFactory, borderM.vertDialogBorderAction));
            addToPanel(topItemsP, createButton(cFactory, borderM.rightDialogBorderAction));
            addPtoP(topItemsP, GridLocation.createTop(), itemsP);

            // Top, horizontal inner and bottom buttons, stacked in a one-column table on the left
            // side.
            Panel leftItemsP = FrameworkCreator.createPanel(new TableLayout(1));
            addToPanel(leftItemsP, createButton(cFactory, borderM.topDialogBorderAction));
            addToPanel(leftItemsP, createButton(cFactory, borderM.horizDialogBorderAction));
            addToPanel(leftItemsP, createButton(cFactory, borderM.bottomDialogBorderAction));
            addPtoP(leftItemsP, GridLocation.createLeft(), itemsP);

            // Outer and inner group toggles, side by side below the preview.
            Panel bottomItemsP = FrameworkCreator.createPanel(new TableLayout(2));
            addToPanel(bottomItemsP, createButton(cFactory, borderM.outerDialogBordersAction));
            addToPanel(bottomItemsP, createButton(cFactory, borderM.innerDialogBordersAction));
            addPtoP(bottomItemsP, GridLocation.createBottom(), itemsP);

            // The preview is bound to modifySM's model, so it reflects the per-side lines that
            // toggleBorder writes.
            CompHandle borderView = gFactory.createBorderView(modifySM.getModel(), Config.BORDER_VIEW_SIZE);
            addToPanel(borderView, GridLocation.createCenter(), itemsP);

            // The etched, inset frame bkt wraps the preview label and the button-and-preview grid.
            Panel rightP = FrameworkCreator.createPanelWithBorder(bkt, new GridLayout());
            CompHandle labelH = createTextLabel(cFactory, dictionary.get(LabelDictLabelKeys.getPreview()));
            addToPanel(labelH, GridLocation.createTop(), rightP);
            addPtoP(itemsP, GridLocation.createCenter(), rightP);

            // Holds the left controls and the framed preview in the order they are added.
            this.mainPanel = FrameworkCreator.createPanel(new UniLayout(2, 0, 10, 0));
            addToPanel(mainPanel, leftP.getHandle());
            addToPanel(mainPanel, rightP.getHandle());
        }

        /// <summary>
        /// Toolbar-style button bound to one of BorderMgr's actions, with the no-op callback.
        /// </summary>
        private static CompHandle createButton(CompsFactory cFactory, Action action) {
            return cFactory.createToolbarButton(action, EMPTY_PROC);
        }

        /** tworzy etykiete z napisem **/
        private static CompHandle createTextLabel(CompsFactory cFactory, Model textM) {
            return cFactory.createTextLabel(textM);
        }

        /// <summary>
        /// Nests the source panel into the destination's grid at the given location.
        /// </summary>
        private static void addPtoP(Panel source, GridLocation loc, Panel destination) {
            destination.add(source.getHandle(), GridLayout.createLocation(loc));
        }

        /// <summary>
        /// Adds with no location option, so placement is left to the panel's own layout order.
        /// </summary>
        private static void addToPanel(Panel panel, CompHandle handle) {
            ImmOption location = ImmOption.createNone();
            panel.add(handle, location);
        }

        /// <summary>
        /// Places a single component at a grid location in the panel.
        /// </summary>
        private static void addToPanel(CompHandle handle, GridLocation location, Panel panel) {
            panel.add(handle, GridLayout.createLocation(location));
        }


        /// <summary>
        /// Builds a fresh dialog on each call, so each showing starts from the given mod and
        /// selLine.
        /// </summary>
        public static BorderModify tryShow(ParentComp pc, CompsFactory cFactory, BrireRelmpsFactory gFactory, ErrorDialog errDialog, BorderModify mod, BdStyle selLine,
        		BorderMM borderStyleMM, Dictionary dictionary, Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM) {
            BorderStyleDialog borderDialog = new BorderStyleDialog(pc, mod, selLine, borderStyleMM, cFactory, gFactory, errDialog, dictionary, userColorM, configMM);
            return borderDialog.tryShow(pc, mod);
        }

        /// <summary>
        /// Offers OK and Cancel buttons, shows the main panel with the focus target from the colour
        /// control, and then decodes the result.
        /// </summary>
        private BorderModify tryShow(ParentComp pc, BorderModify init) {
            MsgBoxButtons btns = MsgBoxButtons.EMPTY;
            btns = btns.add(MsgBoxButton.createOK());
            btns = btns.add(MsgBoxButton.createCANCEL());
            MsgBoxResult result = CustomMsgBox.show(pc, cFactory, dictionary.get(TooltipDictLabelKeys.getBorderDialogName()), mainPanel.getHandle(), initialFocusTransfer, btns, dictionary, false);
            return BorderStyleDialog.tryCheckResult(init, result, modifySM);
        }

        /// <summary>
        /// Decodes a result against this dialog's own modifySM, for a box that was shown outside
        /// tryShow.
        /// </summary>
        public virtual BorderModify tryCheckResult(BorderModify init, MsgBoxResult result) {
            return BorderStyleDialog.tryCheckResult(init, result, modifySM);
        }

        /// <summary>
        /// Returns the edited BorderModify only when the result is OK and the edit differs from
        /// init. Any other recognised button gives null, and an unrecognised result throws. For
        /// example, pressing OK after toggling one side on and back off leaves an edit equal to
        /// init, so the result is null.
        /// </summary>
        private static BorderModify tryCheckResult(BorderModify init, MsgBoxResult result, SimpleModel modifySM) {
            BorderModify r;
            if (result.isOK()) {
                BorderModify rrr = (BorderModify) modifySM.get();
                // Equals on the stored value; an unchanged edit is reported as null rather than
                // returned.
                if (!rrr.Equals(init)) {
                    r = rrr;
                } else {
                    r = null;
                }
            } else if (result.isCANCEL() || result.isNO() || result.isYES() || result.isAPPLY() ||
                    result.isDialogCancel()) {
                r = null;
            } else {
                throw Err.errM(result);
            }
            return r;
        }

        /// <summary>
        /// Null-safe equality: the same reference or both null gives true, exactly one null gives
        /// false, and otherwise RSBorderLine.Equals decides.
        /// </summary>
        private static bool isEquals(RSBorderLine line1, RSBorderLine line2) {
            bool r;
            if ((object) line1 == (object) line2) {
                r = true;
            } else if ((object) line1 == null || (object) line2 == null) {
                r = false;
            } else {
                r = line1.Equals(line2);
            }
            return r;
        }

        /***************************************************************/
        /***************************************************************/
        /**
         * Implementacja BorderMM.
         */
        private class MyBorderMM : BorderMM {
            /// <summary>
            /// MyBorderMM implements BorderMM over the dialog's two models and holds this monitor
            /// for every read-modify-write, so each update of borderSM and modifySM happens as one
            /// step under the lock.
            /// </summary>
            private readonly Monitor @lock = new Monitor();
            /// <summary>
            /// Explicit None line written into a side to switch it off, so that side holds a None
            /// line rather than null.
            /// </summary>
            private static readonly RSBorderLine noneBorder = genrap.reportschema.@base.RSBorderLine.createNone();
            private readonly SimpleModel borderSM;
            private readonly SimpleModel modifySM;
            private readonly BorderMM borderStyleMM;
            public MyBorderMM(SimpleModel borderSM, SimpleModel modifySM, BorderMM borderStyleMM) {
                this.borderSM = borderSM;
                this.modifySM = modifySM;
                this.borderStyleMM = borderStyleMM;
            }

            /// <summary>
            /// Reports an error through Err.err, under the lock, with a message about recursive
            /// invocation instead of applying mod.
            /// </summary>
            public virtual void modifyBorder(BorderModify mod) {
                lock (@lock) {
                    Err.err("Recursive invoke, this dialog make modification on border");
                }
            }

            /// <summary>
            /// Merges the non-null parts of modify into the current line in borderSM. The sides
            /// already stored in modifySM keep their old line until they are toggled again.
            /// </summary>
            public virtual void changeBorderLine(genrap.logic.intf.types.BorderLineModify modify) {
                lock (@lock) {
                    BdStyle bs = (BdStyle) borderSM.get();
                    BorderLine line = bs.getBdLine();
                    // Each property is optional, so only the parts present in modify replace the
                    // current value.
                    if ((object) modify.tryGetColor() != null) {
                        line = line.setColor(modify.tryGetColor());
                    }
                    if ((object) modify.tryGetThickness() != null) {
                        line = line.setThickness(modify.tryGetThickness());
                    }
                    if ((object) modify.tryGetLineStyle() != null) {
                        line = line.setLineStyle(modify.tryGetLineStyle());
                    }
                    bs = bs.setBdLine(line);
                    borderSM.set(bs);
                }
                // Forwarded to the caller's BorderMM outside the lock, after the local model is
                // updated.
                borderStyleMM.changeBorderLine(modify);
            }

            /// <summary>
            /// Null counts as no border; dashed, dot-dash, dotted and solid count as a border; the
            /// None style counts as no border; any other style throws.
            /// </summary>
            private bool none(RSBorderLine bdOrNull) {
                bool r;
                if ((object) bdOrNull == null) {
                    r = true;
                } else {
                    LineStyle lineStyle = bdOrNull.getLineStyle();
                    if (lineStyle.isDashed() || lineStyle.isDotdash() || lineStyle.isDotted() || lineStyle.isSolid()) {
                        r = false;
                    } else if (lineStyle.isNone()) {
                        r = true;
                    } else {
                        throw Err.err();
                    }
                }
                return r;
            }

            /// <summary>
            /// Switches sides on with the current line or off with noneBorder, writes the result to
            /// modifySM, and rebuilds borderSM from it.
            /// </summary>
            public virtual void toggleBorder(BorderQualifier qualifier) {
                lock (@lock) {
                    BorderModify mod = (BorderModify) modifySM.get();
                    BdStyle bs = (BdStyle) borderSM.get();
                    // The current line is converted once, and that same value is written into
                    // every side switched on by this call.
                    RSBorderLine bd = convert(bs.getBdLine());
                    // left, right, top and bottom border is determined by whether or not
                    // there are existing none-None borders
                    // toggle the outer border
                    bool b;
                    // Group toggle: only when all four sides already have a border are they all
                    // cleared. Otherwise all four get the current line. For example, with left
                    // solid and the others null, b is false and all four become bd.
                    if (qualifier.isOuter()) {
                        b = !none(mod.tryGetLeft()) && !none(mod.tryGetRight()) && !none(mod.tryGetTop()) && !none(mod.tryGetBottom());
                        mod = mod.setLeft(b ? noneBorder : bd);
                        mod = mod.setRight(b ? noneBorder : bd);
                        mod = mod.setTop(b ? noneBorder : bd);
                        mod = mod.setBottom(b ? noneBorder : bd);
                    } else if (qualifier.isLeft()) {
                        b = none(mod.tryGetLeft());
                        mod = mod.setLeft(b ? bd : noneBorder);
                    } else if (qualifier.isRight()) {
                        b = none(mod.tryGetRight());
                        mod = mod.setRight(b ? bd : noneBorder);
                    } else if (qualifier.isTop()) {
                        b = none(mod.tryGetTop());
                        mod = mod.setTop(b ? bd : noneBorder);
                    } else if (qualifier.isBottom()) {
                        b = none(mod.tryGetBottom());
                        mod = mod.setBottom(b ? bd : noneBorder);
                    } else if (qualifier.isInner()) {
                        // Middle is the horizontal inner line and center is the vertical one, and
                        // both are toggled together under the same all-or-nothing rule as the
                        // outer group.
                        b = !none(mod.tryGetMiddle()) && !none(mod.tryGetCenter());
                        mod = mod.setCenter(b ? noneBorder : bd);
                        mod = mod.setMiddle(b ? noneBorder : bd);
                    } else if (qualifier.isVertInner()) {
                        b = none(mod.tryGetCenter());
                        mod = mod.setCenter(b ? bd : noneBorder);
                    } else if (qualifier.isHorizInner()) {
                        b = none(mod.tryGetMiddle());
                        mod = mod.setMiddle(b ? bd : noneBorder);
                    } else {
                        Err.err("Can't recognize qualifier = " + qualifier);
                    }
                    // borderSM is rebuilt from the new mod while keeping the current line, and
                    // then mod itself is stored.
                    borderSM.set(calcBdStyle(mod, bs.getBdLine()));
                    modifySM.set(mod);
                }
            }

            /** Tworzy nowy BdStyle na podstawie argumentow.*/
            private BdStyle calcBdStyle(BorderModify mod, BorderLine line) {
                // Starts from a BdStyle whose only set value is the current line. Sides that are
                // null in mod stay null, while a stored noneBorder is copied as a None line.
                BdStyle bd = BdStyle.create(null, null, null, null, null, null, line, null);
                RSBorderLine topBorder = mod.tryGetTop();
                if ((object) topBorder != null) {
                    bd = bd.setTop(reconvert(topBorder));
                }
                RSBorderLine bottomBorder = mod.tryGetBottom();
                if ((object) bottomBorder != null) {
                    bd = bd.setBottom(reconvert(bottomBorder));
                }
                RSBorderLine leftBorder = mod.tryGetLeft();
                if ((object) leftBorder != null) {
                    bd = bd.setLeft(reconvert(leftBorder));
                }
                RSBorderLine rightBorder = mod.tryGetRight();
                if ((object) rightBorder != null) {
                    bd = bd.setRight(reconvert(rightBorder));
                }
                // Middle maps to the horizontal inner border.
                RSBorderLine horizInner = mod.tryGetMiddle();
                if ((object) horizInner != null) {
                    bd = bd.setHorizInner(reconvert(horizInner));
                }
                // Center maps to the vertical inner border.
                RSBorderLine vertInner = mod.tryGetCenter();
                if ((object) vertInner != null) {
                    bd = bd.setVertInner(reconvert(vertInner));
                }
                // The added-thickness flag is copied only when mod carries one.
                if ((object) mod.tryGetAddBorderThickness() != null) {
                    bd = bd.setAddBorderThickness(mod.tryGetAddBorderThickness());
                }
                return bd;
            }

            /** Konwertuje typ BorderLine z packege types do typu BorderLine packege ReportSchema. */
            private static RSBorderLine convert(BorderLine bline) {
                return RSBorderLine.create(bline.getLineStyle(), bline.getThickness(), bline.getColor());
            }

            /// <summary>
            /// The reverse of convert, producing the line type that BdStyle stores.
            /// </summary>
            private static BorderLine reconvert(RSBorderLine rsline) {
                return BorderLine.create(rsline.getLineStyle(), rsline.getThickness(), rsline.getColor());
            }

            /// <summary>
            /// Cycles the added-thickness flag and writes the same value into both models, so the
            /// preview and the line settings agree.
            /// </summary>
            public virtual void toggleAddBorderThickness() {
                lock (@lock) {
                    BorderModify mod = (BorderModify) modifySM.get();
                    BdStyle bs = (BdStyle) borderSM.get();
                    java.lang.Boolean addBorder = bs.tryGetAddBorderThickness();
                    // Unset becomes true, true becomes false, and false becomes true, so the first
                    // toggle always switches the flag on.
                    if ((object) addBorder == null) {
                        addBorder = java.lang.Boolean.TRUE;
                    } else if (addBorder.booleanValue()) {
                        addBorder = java.lang.Boolean.FALSE;
                    } else {
                        addBorder = java.lang.Boolean.TRUE;
                    }
                    bs = bs.setAddBorderThickness(addBorder);
                    borderSM.set(bs);
                    mod = mod.setAddBorderThickness(addBorder);
                    modifySM.set(mod);
                }
            }
        }
        /***************************************************************/
        /***************************************************************/

        public class EmptyProc : Proc {
            /// <summary>
            /// Deliberately empty.
            /// </summary>
            public virtual void run() {
            }
        }
    }
}
