using genrap.logic.appliers;
using genrap.logic.factory;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;
using Xunit;

namespace GenRap.Tests
{
	// appLogic's mgrs and logic/manip: data binding and conditional sections, run on a report
	// whose grid the program's new-report command has bound to an entity.
	public class ReportEditingTests
	{
		internal class FixedFontMS : FontMS
		{
			private class M : FontMS.FontM
			{
				private readonly string name;
				public M(string name) { this.name = name; }
				public int getScale() { return 65536; }
				public int getAscent() { return 52000; }
				public int getDescent() { return 13000; }
				public int getWidth(char ch) { return 36000; }
				public string getFontName() { return name; }
				public bool canDisplay(char ch) { return true; }
			}
			public FontMS.FontM getFontMetrics(string font, bool bold, bool italic) { return new M(font); }
		}

		private class NoCharDecoder : genrap.rtfimporter.intf.ExtendedCharDecoder
		{
			public override char decode(int input, int charsetIndex) { return '?'; }
		}

		internal static readonly genrap.ui.lang.Dictionary DICT = new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictLabels.create()
			.put(genrap.lang.DictLabel.create("DATA_ERROR", "data")).put(genrap.lang.DictLabel.create("NO_DATA_ERROR", "no data")).put(genrap.lang.DictLabel.create("AREA_TOO_SMALL_ERROR", "too small"))));

		internal static readonly ERSchema ER = ERSchema.create(EntityDefs.EMPTY.put("Sales", Entity.create(RecAttrType.EMPTY
			.put("id", FieldAttrType.create(DataType.createInteger(), false))
			.put("customer", FieldAttrType.create(DataType.createString(), true))
			.put("amount", FieldAttrType.create(DataType.createInteger(), true)), false)),
			RelationshipDefs.EMPTY, FunctionDefs.EMPTY);

		// The designer's document as far as these jobs go: each logic command is applied to the report by the
		// program's logic applier, and the conditional-section list is then brought up to date as the document applier does.
		internal class Designer : LogicCmd.MM, CondSelCompCmd.MM, ocean.models.Model
		{
			private readonly FontMS fms = new FixedFontMS();
			private LogicDoc doc;
			private CondSelComp condSel = CondSelComp.create(CondSelList.create(CondSelItems.EMPTY, -1, false, ContentModifierDataArrays.EMPTY), null,
				CondSelActionsEnabled.create(false, false, false, false, false, false));

			// A blank report on which the new-report command lays out a list of the Sales entity's customer and amount.
			public Designer() : this(null)
			{
			}

			// With a text, a report of that one paragraph and no list.
			public Designer(string text)
			{
				ReportSchema rs = genrap.geom.converter.rtfimport.RtfImport.importRtfToRS(genrap.rtfimporter.RtfDocumentCreator.tryConvertFromString(
					"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\pard\\plain\\f0" + (text == null ? "" : " " + text) + "\\par}", null, new NoCharDecoder()));
				genrap.ufn.intf.types.UFSchema ufs = genrap.ufn.helpers.UFNHelpers.getEmptySchema(genrap.odl.intf.types.server.Server.createNone());
				genrap.config.Zoom zoom = genrap.config.Zoom.createNormal(1.0);
				genrap.config.VisualFlags vf = genrap.config.VisualFlags.create(false, false, false, false, zoom, false, zoom);
				genrap.reportschema.SimpleDataDict sdd = genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(DICT);
				LimitedTreeData data = LimitedTreeData.create(TreeData.EMPTY, TreeDataLimits.EMPTY);
				ELState els = LogicFactory.createFunc(fms, ER).initState(rs, data, ufs, false, ER, sdd, vf, false);
				doc = LogicDoc.create(DocumentLogicState.createLogic(els), ViewportDoc.mkHidden(600, 800, 1.0), ufs);
				if (text != null)
					return;
				InitReport init = InitReport.create(InitReportType.mkContent("Sales", genrap.reportschema.document.StringArray.EMPTY.add("customer").add("amount"),
					InitReportContentType.createSimpleList()), InitReportValueParams.EMPTY, InitReportEntityParams.EMPTY);
				getLogicMM().insertInitReport(init, rs, data, ufs, false, ER, sdd, vf, false);
			}

			public LogicCmd.MMIntf getLogicMM() { return LogicCmd.MMConv.asIntf(this); }
			public CondSelCompCmd.MMIntf getCondSelMM() { return CondSelCompCmd.MMConv.asIntf(this); }
			public ReportSchema getReport() { return doc.getDocumentLogicState().asLogic().getState().getReport(); }
			public CondSelComp getCondSel() { return condSel; }
			public LogicDoc getDoc() { return doc; }

			public void invoke(LogicCmd cmd)
			{
				LogicApplier applier = new LogicApplier(doc, fms, ER);
				LogicCmd.MMConv.asSimple(applier.getMM()).invoke(cmd);
				doc = applier.dispose();
				invoke(CondSelCompCmd.mkUpdate(doc));
			}

			public void invoke(CondSelCompCmd cmd)
			{
				CondSelCompApplier applier = new CondSelCompApplier(condSel, true);
				CondSelCompCmd.MMConv.asSimple(applier.getMM()).invoke(cmd);
				condSel = applier.dispose();
			}

			public ocean.common.Disposable addListener(ocean.common.Proc proc) { return null; }
			public object get() { return condSel; }
		}

		// The amount cell of the list's detail row: its content and the expression field in it.
		private static RSContent amountCell(Designer d)
		{
			return d.getReport().getContent().getElems().get(0).asGrid().getColumns().get(1).getDetail().getContent();
		}

		private static string titles(RSContentModifierArray mods)
		{
			string s = "";
			for (int i = 0; i < mods.size(); i++) s += (i > 0 ? "|" : "") + mods.get(i).getTitle();
			return s;
		}

		// A conditional section pasted twice onto the amount field of the list gets a unique second title and both
		// sit on the cell with the parsed condition; moving the first one up puts it after the second and the list's
		// selection follows it, and deleting it leaves only the second.
		[Fact]
		public void conditionalSectionsAreAddedMovedAndDeletedOnTheCell()
		{
			Designer d = new Designer();
			d.getLogicMM().selectExpression("amount");
			d.getLogicMM().processCaretMove(CaretMove.createSelect(SelectCaretMove.createRight()));
			RSStyleModifier bold = RSStyleModifier.create(RSFontModifier.create(null, null, null, null, null, java.lang.Boolean.TRUE, null, null, null, null, null), null, null, null);
			d.getCondSelMM().setClipboard(genrap.reportschema.CondSelModifierInfo.create("Big", "amount > 100", bold, null));
			Assert.True(d.getCondSel().getActionsEnabled().getPaste());
			genrap.ui.appLogic.mgrs.CondSelMgr mgr = new genrap.ui.appLogic.mgrs.CondSelMgr(null, null, null, null, null, null, null, d, d, d.getCondSelMM(), d.getLogicMM(), DICT, null, null, null, null);

			mgr.pasteCondSelActionProc.run();
			mgr.pasteCondSelActionProc.run();
			RSContentModifierArray mods = amountCell(d).getContentModifiers();
			Assert.Equal("Big|Big (2)", titles(mods));
			Assert.Equal("binaryExpr({e1=exprRef(amount), e2=constVal({value=100, type=integer}), kind=cmp(gt)})", mods.get(0).getExpr().getExpr().asGlobal().getExpr().ToString());
			Assert.True(mods.get(0).getModifier().eq(bold));

			d.getCondSelMM().select(1);
			Assert.Equal("Big", d.getCondSel().getList().getItems().get(1).getTitle());
			mgr.moveCondSelUpActionProc.run();
			Assert.Equal("Big (2)|Big", titles(amountCell(d).getContentModifiers()));
			CondSelList list = d.getCondSel().getList();
			Assert.Equal("Big", list.getItems().get(list.getSelected()).getTitle());

			mgr.delCondSelActionProc.run();
			Assert.Equal("Big (2)", titles(amountCell(d).getContentModifiers()));
			Assert.True(amountCell(d).getElems().get(0).asPar().getElems().get(0).getKind().isExpr());
		}

		// A barcode edited to an expression that does not parse keeps the text typed (the edit dialog shows it
		// again) under a barcode name, as an inserted one does.
		[Fact]
		public void aBarcodeEditedToABadExpressionKeepsItsText()
		{
			Designer d = new Designer();
			genrap.reportschema.@base.Color black = genrap.reportschema.@base.Color.createColor("#000000");
			d.getLogicMM().insertBarcode(BarcodeDesc.create("1234567", RSBarcodeType.createEan8(), genrap.reportschema.@base.LengthHelper.createMm(27), genrap.reportschema.@base.LengthHelper.createMm(21), black));
			d.getLogicMM().processCaretMove(CaretMove.createSelect(SelectCaretMove.createLeft()));
			d.getLogicMM().editBarcode(BarcodeDesc.create("[nosuch] +", RSBarcodeType.createEan8(), genrap.reportschema.@base.LengthHelper.createMm(27), genrap.reportschema.@base.LengthHelper.createMm(21), black));

			Expr expr = null;
			RSContentElems elems = d.getReport().getContent().getElems();
			for (int i = 0; i < elems.size(); i++)
				if (elems.get(i).isPar())
					for (int j = 0; j < elems.get(i).asPar().getElems().size(); j++)
						if (elems.get(i).asPar().getElems().get(j).getKind().isBarcode()) expr = elems.get(i).asPar().getElems().get(j).getKind().asBarcode().getExpr();
			Assert.Equal("[nosuch] +", expr.getExpr().asError());
			Assert.StartsWith("barcode", expr.getId());
		}

		// Format > Borders: the "no borders" button is down on a field whose cell has no borders, and up once the
		// cell has its four outer borders (then the outer-borders button is down).
		[Fact]
		public void theNoBordersButtonIsDownOnlyOnAFieldWithoutBorders()
		{
			Designer d = new Designer();
			d.getLogicMM().selectExpression("amount");
			genrap.config.ui.types.ExternalUIState ui = genrap.config.ui.types.ExternalUIState.create(genrap.config.ui.types.MainMenuView.EMPTY,
				genrap.config.ui.types.AppToolbarsView.create(genrap.config.ui.types.ToolbarsView.EMPTY, genrap.config.ui.types.ToolbarsView.EMPTY,
				genrap.config.ui.types.ToolbarsView.EMPTY, genrap.config.ui.types.ToolbarsView.EMPTY, genrap.config.ui.types.ToolbarsView.EMPTY),
				genrap.config.ui.types.IconMappings.EMPTY, genrap.config.ui.types.GenRapShortCutMappings.EMPTY, genrap.config.ui.types.ActionDefinitions.EMPTY);
			AppDoc app = genrap.ui.appLogic.models.common.Consts.getInitialAppDoc(genrap.odl.intf.types.server.Server.createNone(),
				genrap.registration.types.RegistrationDataOrError.createData(genrap.registration.types.RegistrationData.createNoNeedToRegister()),
				RunFlags.create(false, false, false, true, true, false, false, false), genrap.lang.Dictionary.EMPTY, ui);
			BordersActionsSel sel = genrap.ui.appLogic.helpers.ActionsSelectionsFunc.create(app.getDocument().setLogic(d.getDoc()), app.getConfig(),
				InfoStoringStruct.create(false, false, true)).getBorders();
			Assert.True(sel.getNoneBorders());

			genrap.reportschema.@base.RSBorderLine line = genrap.reportschema.@base.RSBorderLine.create(genrap.reportschema.@base.LineStyle.createSolid(),
				genrap.reportschema.@base.LengthHelper.createPt(1), genrap.reportschema.@base.Color.createColor("#000000"));
			d.getLogicMM().modifyBorder(BorderModify.create(line, null, line, line, null, line, null));
			sel = genrap.ui.appLogic.helpers.ActionsSelectionsFunc.create(app.getDocument().setLogic(d.getDoc()), app.getConfig(),
				InfoStoringStruct.create(false, false, true)).getBorders();
			Assert.False(sel.getNoneBorders());
			Assert.True(sel.getOuterBorders());
		}

		// A table without borders (as RTF import gives one) is drawn in the designer with table lines on: its
		// cells get the light grey grid lines in place of the borders, and the page is drawn.
		[Fact]
		public void aBorderlessTableIsDrawnWithGridLinesWhenTableLinesAreShown()
		{
			ReportSchema rs = genrap.geom.converter.rtfimport.RtfImport.importRtfToRS(genrap.rtfimporter.RtfDocumentCreator.tryConvertFromString(
				"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\trowd\\cellx2000\\cellx4000 A\\cell B\\cell\\row\\pard\\par}", null, new NoCharDecoder()));
			genrap.config.Zoom zoom = genrap.config.Zoom.createNormal(1.0);
			ELState els = LogicFactory.createFunc(new FixedFontMS(), ER).initState(rs, LimitedTreeData.create(TreeData.EMPTY, TreeDataLimits.EMPTY),
				genrap.ufn.helpers.UFNHelpers.getEmptySchema(genrap.odl.intf.types.server.Server.createNone()), false, ER,
				genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(DICT), genrap.config.VisualFlags.create(false, true, false, false, zoom, false, zoom), false);

			genrap.renderschema.DrawCmds page = els.getView().getPages().get(0).getPage();
			int gridLines = 0;
			for (int i = 0; i < page.size(); i++)
				if (page.get(i).isLine() && page.get(i).asLine().getColor() == "#c0c0c0") gridLines++;
			Assert.True(gridLines >= 4, "grid lines: " + gridLines);
		}

		// Format > Font on a selection: bold and a size set on the selected amount field of the list are
		// applied to that field in the cell.
		[Fact]
		public void boldAndASizeSetOnASelectionStyleTheSelectedField()
		{
			Designer d = new Designer();
			d.getLogicMM().selectExpression("amount");
			d.getLogicMM().processCaretMove(CaretMove.createSelect(SelectCaretMove.createRight()));

			d.getLogicMM().modifyFont(StyleModify.create(java.lang.Boolean.TRUE, null, null, null, null, null,
				genrap.reportschema.@base.LengthHelper.createPt(14), null, null, null, null));

			RSFont font = amountCell(d).getElems().get(0).asPar().getElems().get(0).getFont();
			Assert.True(font.getBold());
			Assert.Equal(14L, genrap.reportschema.@base.LengthHelper.calcPt(font.getFontSize()));
		}

		// "add sum" on the amount field of the list puts the sum of that column over the Sales rows in the
		// amount column's footer cell, and nothing under the customer column.
		[Fact]
		public void aSumAddedUnderAColumnHoldsTheSumOverThatColumn()
		{
			Designer d = new Designer();
			d.getLogicMM().selectExpression("amount");
			genrap.ui.appLogic.mgrs.LogicMgr mgr = new genrap.ui.appLogic.mgrs.LogicMgr(null, null, null, null, d.getLogicMM(), null, DICT, null, null, null);

			mgr.addSumActionProc.run();

			RSGridHeader footer = d.getReport().getContent().getElems().get(0).asGrid().tryGetNormalFooter();
			Assert.NotNull(footer);
			Assert.Equal(0, footer.getCells().get(0).getContent().getElems().size());
			RSParElems elems = footer.getCells().get(1).getContent().getElems().get(0).asPar().getElems();
			Assert.Equal(1, elems.size());
			Assert.Equal("aggregationWithRef({iter=ref(Sales), expr=exprRef(amount), aggrFunc=sum})", elems.get(0).getKind().asExpr().getExpr().getExpr().asGlobal().getExpr().ToString());
		}

		// A field dragged from the data tree and held at the bottom edge of the page view scrolls the view down,
		// so a drop can reach the report below it.
		[Fact]
		public void anExternalDragHeldAtTheViewsBottomEdgeScrollsTheView()
		{
			Designer d = new Designer();
			ViewportApplier va = new ViewportApplier(d.getDoc().getViewport());
			va.getMM().show(Zoom.createNormal(1.0));
			va.getMM().setViewSize(600, 300);
			va.getMM().update(d.getDoc().getDocumentLogicState().asLogic());
			Viewport v = va.dispose().asShown();

			d.invoke(LogicCmd.createExternalDrag(ExternalDragCmd.create(Loc.create(1000, v.getLogH() - 1 - v.getLogYGap(), 0), genrap.reportschema.clipboard.RSClipboard.createEmpty(), true)));
			va = new ViewportApplier(ViewportDoc.createShown(v));
			va.getMM().update(d.getDoc().getDocumentLogicState().asLogic());

			Assert.True(va.dispose().asShown().getLogY() > v.getLogY());
		}

		// Going back a page while the first page is shown keeps the view at the top of page 0.
		[Fact]
		public void aPageBackOnTheFirstPageStaysOnIt()
		{
			Designer d = new Designer();
			ViewportApplier va = new ViewportApplier(d.getDoc().getViewport());
			va.getMM().show(Zoom.createNormal(1.0));
			va.getMM().setViewSize(600, 300);
			va.getMM().update(d.getDoc().getDocumentLogicState().asLogic());
			va.getMM().incPageNo(-1);
			Viewport v = va.dispose().asShown();

			Assert.Equal(v.getLogYGap(), v.getLogY());
			Assert.Equal(0, v.getFirstPageNo());
		}

		// The list (no rows fetched) copied with select all: what the copy hands the host clipboard.
		private static genrap.logic.intf.types.RSClipboardData copiedList()
		{
			Designer d = new Designer();
			d.getLogicMM().selectAll();
			LogicDoc doc = d.getDoc();
			return new genrap.ui.appLogic.models.LogicMethods(doc.getDocumentLogicState().asLogic(), doc.getUfs(),
				new FixedFontMS(), ER, DICT, null, false, false).tryGetClipboardData(false);
		}

		// The list (no rows fetched) copied with select all gives the clipboard's text flavour its header row, each cell
		// closed by a tab as the text converter ends cell content, the cells separated by a tab.
		[Fact]
		public void aCopiedListGivesTheClipboardItsHeaderRow()
		{
			genrap.logic.intf.types.RSClipboardData data = copiedList();
			Assert.StartsWith("customer\t\tamount\t\n", data.tryGetTxt());
		}

		// A mouse drag from the right of the list's customer field past it in its cell (the selection is then the cell
		// paragraph's end mark alone, copied while the actions' enabled state asks group by for its items) and on into the
		// amount column selects both detail cells, whose group items are the two fields.
		[Fact]
		public void aMouseDragIntoTheNextColumnSelectsBothCellsForGroupBy()
		{
			Designer d = new Designer();
			long y = 83000; // the detail row's line (text at 85035, its height about 10800); the customer field ends at 123920
			foreach (long x in new long[] { 126000, 200000, 300000 })
				d.getLogicMM().processMouse(ELMouseEvent.create(false, false, false, x == 126000 ? MouseGesture.createDragStart() : MouseGesture.createDragMove(), Loc.create(x, y, 0), Pnt.create(0, 0)));
			LogicDoc doc = d.getDoc();
			genrap.odl.intf.types.expr.GroupByExpr items = new genrap.ui.appLogic.models.LogicMethods(doc.getDocumentLogicState().asLogic(), doc.getUfs(),
				new FixedFontMS(), ER, DICT, null, false, false).tryGetGroupItemsFromSelection();
			Assert.Equal(2, items.getGroupItems().size());
		}

		// Copy then paste: the host clipboard gives the list back in the designer's own format (pasted as the list, not as
		// its text or rich text).
		[Fact]
		public void aCopiedListComesBackFromTheClipboardInTheOwnFormat()
		{
			genrap.logic.intf.types.RSClipboardData data = copiedList();
			genrap.ui.host.dotnet.clipboard.Clipboard clip = new genrap.ui.host.dotnet.clipboard.Clipboard();
			clip.setData(genrap.logic.intf.types.ClipboardData.create(data.tryGetOwn(), null, data.tryGetTxt(), null, null));
			genrap.convertschema.ClipboardDataToPaste pasted = clip.tryGetData(null);
			Assert.True(pasted.isOwn());
			Assert.True(pasted.asOwn().eq(data.tryGetOwn()));
		}

		// Copy, then Paste from clip > HTML: the parser gets the fragment alone, not the header's text that the copy writes
		// before it ("Version:0.9 StartHTML:-1 ... StartFragment:...").
		[Fact]
		public void aCopiedListPastesAsHtmlWithoutTheClipboardHeader()
		{
			genrap.logic.intf.types.RSClipboardData data = copiedList();
			genrap.ui.host.dotnet.clipboard.Clipboard clip = new genrap.ui.host.dotnet.clipboard.Clipboard();
			clip.setData(genrap.logic.intf.types.ClipboardData.create(null, data.tryGetHtml(), null, null, null));
			ocean.common.ProcQueue downloadQueue = new ocean.common.ProcQueue(new ocean.common.Monitor(), "Download");
			genrap.convertschema.NodeArray nodes = clip.tryGetDataInFormat(downloadQueue, genrap.ui.appLogic.intf.types.ClipDataFormat.createHtml()).asHtml().getNodeArray();
			downloadQueue.dispose();
			Assert.True(nodes.size() > 0);
			for (int i = 0; i < nodes.size(); i++)
				Assert.False(nodes.get(i).isText() && nodes.get(i).asText().Contains("Fragment"));
		}

		// The character position of the caret's begin in the paragraph's text.
		private static int caretCharPos(Designer d)
		{
			genrap.reportschema.selAndPtrs.RSCaret caret = genrap.logic.common.ELStateHelper.getCaretPos(d.getDoc().getDocumentLogicState().asLogic()).getBeg();
			return caret.getSufix().asInside().getElemPtr().asPar().asInside().getParElemPtr().asTextPos().getCharPos();
		}

		// In "ab  cd", a double click at the start of "cd" copies "cd" alone (the text flavour ends each paragraph
		// with a line break), without the spaces before it; Ctrl+Left from the end stops at "cd", then at "ab".
		[Fact]
		public void aDoubleClickAtAWordStartSelectsTheWordAlone()
		{
			Designer d = new Designer("ab  cd");
			long x = 60000;
			for (; caretCharPos(d) != 4 && x < 200000; x += 1000)
				d.getLogicMM().processMouse(ELMouseEvent.create(false, false, false, MouseGesture.createLeftClick(), Loc.create(x, 50000, 0), Pnt.create(0, 0)));
			d.getLogicMM().processMouse(ELMouseEvent.create(false, false, false, MouseGesture.createDoubleClick(), Loc.create(x - 1000, 50000, 0), Pnt.create(0, 0)));
			LogicDoc doc = d.getDoc();
			Assert.Equal("cd\n", new genrap.ui.appLogic.models.LogicMethods(doc.getDocumentLogicState().asLogic(), doc.getUfs(),
				new FixedFontMS(), ER, DICT, null, false, false).tryGetClipboardData(false).tryGetTxt());

			d.getLogicMM().processCaretMove(CaretMove.createMove(SimpleCaretMove.createDocEnd()));
			d.getLogicMM().processCaretMove(CaretMove.createMove(SimpleCaretMove.createPrevWord()));
			Assert.Equal(4, caretCharPos(d));
			d.getLogicMM().processCaretMove(CaretMove.createMove(SimpleCaretMove.createPrevWord()));
			Assert.Equal(0, caretCharPos(d));
		}

		// A chart edited with its own description keeps its label and series expression names (a chart's edit reuses them).
		[Fact]
		public void anEditedChartKeepsItsExpressionNames()
		{
			Designer d = new Designer();
			d.getLogicMM().processCaretMove(CaretMove.createMove(SimpleCaretMove.createDocEnd()));
			d.getLogicMM().createChart(genrap.ui.appLogic.mgrs.charts.ChartStylesHelper.getDefaultDesc(DICT));
			d.getLogicMM().processCaretMove(CaretMove.createMove(SimpleCaretMove.createLeft()));
			LogicDoc doc = d.getDoc();
			RSChart before = chart(d);
			d.getLogicMM().editChart(new genrap.ui.appLogic.models.LogicMethods(doc.getDocumentLogicState().asLogic(), doc.getUfs(),
				new FixedFontMS(), ER, DICT, null, false, false).tryGetCurrentChartDesc());
			RSChart after = chart(d);
			Assert.Equal(before.getXLabels().getExpr().getId(), after.getXLabels().getExpr().getId());
			Assert.Equal(before.getSeries().get(0).getExpr().getExpr().getId(), after.getSeries().get(0).getExpr().getExpr().getId());
		}

		private static RSChart chart(Designer d)
		{
			RSContentElems elems = d.getReport().getContent().getElems();
			for (int i = 0; i < elems.size(); i++) if (elems.get(i).isChart()) return elems.get(i).asChart();
			return null;
		}

		// A count of every Sales row typed as a field and expanded into a list gives the list of the Sales rows with
		// that count in its footer under the last column.
		[Fact]
		public void aCountExpandedIntoAListKeepsTheCountInTheListsFooter()
		{
			Designer d = new Designer();
			d.getLogicMM().processCaretMove(CaretMove.createMove(SimpleCaretMove.createDocEnd()));
			d.getLogicMM().addExpression("count([*Sales])", "n");
			ExprKind field = d.getReport().getContent().getElems().get(1).asPar().getElems().get(0).getKind().asExpr().getExpr().getExpr();
			Assert.True(field.isGlobal() && field.asGlobal().getExpr().isCountWithRef(), field.ToString());

			d.getLogicMM().selectExpression("n");
			d.getLogicMM().expandAggregation();
			RSGridHeader footer = d.getReport().getContent().getElems().get(1).asGrid().tryGetNormalFooter();
			Assert.NotNull(footer);
			RSContent last = footer.getCells().get(footer.getCells().size() - 1).getContent();
			Assert.True(last.getElems().get(0).asPar().getElems().get(0).getKind().asExpr().getExpr().getExpr().asGlobal().getExpr().isCountWithRef());
		}

		// The field named id in the content or in the detail cells of its lists, or null.
		private static ExprKind field(RSContent content, string id)
		{
			for (int i = 0; i < content.getElems().size(); i++)
			{
				RSContentElem elem = content.getElems().get(i);
				if (elem.isPar())
					for (int j = 0; j < elem.asPar().getElems().size(); j++)
					{
						RSParElemKind kind = elem.asPar().getElems().get(j).getKind();
						if (kind.isExpr() && kind.asExpr().getExpr().getId() == id) return kind.asExpr().getExpr().getExpr();
					}
				if (elem.isGrid())
					for (int j = 0; j < elem.asGrid().getColumns().size(); j++)
					{
						ExprKind found = field(elem.asGrid().getColumns().get(j).getDetail().getContent(), id);
						if (found != null) return found;
					}
			}
			return null;
		}

		// A list grouped by customer and then by amount: removing the customer key (the caret on its heading) moves the
		// amount heading onto the one key left and marks the customer heading as removed, rather than showing the amount.
		[Fact]
		public void aRemovedGroupKeysHeadingIsMarkedRemovedNotGivenTheNextKey()
		{
			Designer d = new Designer();
			d.getLogicMM().selectExpression("customer");
			d.getLogicMM().groupByExprs();
			d.getLogicMM().selectExpression("amount");
			d.getLogicMM().addGroupItemByExpr();
			Assert.Equal("valueRef({stackIx=0, itemIx=0})", field(d.getReport().getContent(), "valueref").asGlobal().getExpr().ToString());

			d.getLogicMM().selectExpression("valueref");
			d.getLogicMM().removeGroupItem();
			Assert.Equal("valueRef({stackIx=0, itemIx=0})", field(d.getReport().getContent(), "valueref1").asGlobal().getExpr().ToString());
			Assert.Equal("exprRef(removed_group_item)", field(d.getReport().getContent(), "valueref").asGlobal().getExpr().ToString());
		}
	}
}
