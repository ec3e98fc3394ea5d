using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.server;
using genrap.reportschema.document;
using genrap.ui.appLogic.appargs;
using genrap.ui.appLogic.appargs.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.filter;
using genrap.ui.appLogic.filter.types;
using genrap.ui.appLogic.mgrs.dialogs.datasource.nianio;
using genrap.ui.appLogic.mgrs.dialogs.pagesetup;
using genrap.ui.appLogic.mgrs.dialogs.wizardssetup;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.types;
using Xunit;

namespace GenRap.Tests
{
	// appLogic: the designer's application logic (the filter dialog's operators).
	public class AppLogicTests
	{
		// A filter operator asks for as many value boxes as it compares with: between two, equal one,
		// positive none; an exist field offers only "is not empty" and "is empty", and neither takes a value.
		[Fact]
		public void aFilterOperatorTakesTheValuesItComparesWith()
		{
			Assert.Equal(2, FilterOperationHelper.getNumArgs(FilterExprOpKind.createNumberOp(NumberOpKind.createBetween())));
			Assert.Equal(1, FilterOperationHelper.getNumArgs(FilterExprOpKind.createStringOp(StringOpKind.createEqual())));
			Assert.Equal(0, FilterOperationHelper.getNumArgs(FilterExprOpKind.createNumberOp(NumberOpKind.createPositive())));
			object[] exist = FilterOperationHelper.getOperationsForType(DataType.createBoolean(), true);
			Assert.Equal(new object[] { FilterExprOpKindOption.createOp(FilterExprOpKind.createExistOp(BooleanOpKind.createIsTrue())),
				FilterExprOpKindOption.createOp(FilterExprOpKind.createExistOp(BooleanOpKind.createIsFalse())) }, exist);
			Assert.Equal(0, FilterOperationHelper.getNumArgs(((FilterExprOpKindOption)exist[1]).asOp()));
		}

		// The command line starts from the default arguments: -u turns user mode on and -l takes the
		// next argument as the language; an unknown switch makes the whole line invalid.
		[Fact]
		public void theCommandLineSetsOptionsAndRejectsAnUnknownSwitch()
		{
			AppArgs args = AppArgsParser.tryParse(new string[] { "-u", "-l", "en" }, AppArgsParser.DEFAULT_ARGS);
			Assert.NotNull(args);
			Assert.True(args.getUserMode());
			Assert.Equal("en", args.tryGetLang());
			Assert.False(AppArgsParser.DEFAULT_ARGS.getUserMode());
			Assert.Null(AppArgsParser.tryParse(new string[] { "-u", "-unknown" }, AppArgsParser.DEFAULT_ARGS));
		}

		private static TreeViewNode node(string id, TreeViewNodes children)
		{
			return TreeViewNode.create(id, id, EditableOption.createNo(), genrap.ui.appLogic.resources.IconsFunc.BULLET,
				genrap.ui.appLogic.resources.IconsFunc.BULLET, null, null, TreeChildren.createChildren(children));
		}

		// A shift-click range in a two-level tree runs from the anchor leaf to the clicked one among its
		// siblings; a shift-click on a leaf under another parent than the anchor selects just that leaf.
		[Fact]
		public void aRangePickUnderAnotherParentSelectsJustTheClickedLeaf()
		{
			ocean.models.SimpleModel treeSM = new ocean.models.SimpleModel(MultiSelTreeView.create(TreeNodesPtr.EMPTY, TreeViewNodes.EMPTY
				.add(node("a", TreeViewNodes.EMPTY.add(node("x", TreeViewNodes.EMPTY)).add(node("y", TreeViewNodes.EMPTY))))
				.add(node("b", TreeViewNodes.EMPTY.add(node("z", TreeViewNodes.EMPTY)))), false, TreeNodePtrSet.EMPTY));
			TwoLevelMultiTree tree = new TwoLevelMultiTree(treeSM, null);
			tree.selectAsSingle(TreeNodePtr.EMPTY.add("a").add("x"));
			tree.selectAsRange(TreeNodePtr.EMPTY.add("a").add("y"));
			Assert.Equal(2, ((MultiSelTreeView)treeSM.get()).getNodesPtr().size());

			tree.selectAsRange(TreeNodePtr.EMPTY.add("b").add("z"));
			Assert.True(((MultiSelTreeView)treeSM.get()).getNodesPtr().eq(TreeNodesPtr.EMPTY.add(TreeNodePtr.EMPTY.add("b").add("z"))));
		}

		private class WizardsPosts : WizardsSetupExtCmds.AccIntfFunc
		{
			public readonly System.Collections.Generic.List<WizardsSetupExtCmd> cmds = new System.Collections.Generic.List<WizardsSetupExtCmd>();
			public void post(WizardsSetupExtCmd cmd) { cmds.Add(cmd); }
		}

		// OK in the wizards setup with two empty sizes keeps the dialog open and posts nothing, and the
		// two not-given errors are shown once each.
		[Fact]
		public void wizardsSetupOkWithEmptySizesShowsEachErrorOnce()
		{
			WizardsSetupDialogState state = WizardsSetupDialogState.create("", "", "400", "300");
			WizardsPosts posts = new WizardsPosts();
			new WizardsSetupCommandInvoker(50, 50).closeCmd(state, DialogResult.createOK(), posts);
			Assert.Empty(posts.cmds);
			Assert.Equal(2, WizardsSetupCommandInvoker.getUI(state).getErrStat().asErrors().size());
		}

		private class PageSetupPosts : PageSetupExtCmds.AccIntfFunc
		{
			public readonly System.Collections.Generic.List<PageSetupExtCmd> cmds = new System.Collections.Generic.List<PageSetupExtCmd>();
			public void post(PageSetupExtCmd cmd) { cmds.Add(cmd); }
		}

		// OK in the page setup while the width is empty (so OK is disabled) posts nothing.
		[Fact]
		public void pageSetupOkWithAnEmptyWidthPostsNothing()
		{
			PageSetupDialogState state = PageSetupDialogState.create(PageFormat.create(PageFormatKind.createCustom(), "Custom"), "", "29.7",
				RSPageOrient.createPortrait(), "1", "1", "1", "1", "1", "1", false, false, PageSetupErrors.EMPTY, false, PageFormatArray.EMPTY);
			PageSetupPosts posts = new PageSetupPosts();
			new PageSetupCommandInvoker('.').closeCmd(state, DialogResult.createOK(), posts);
			Assert.Empty(posts.cmds);
		}

		// The union column dialog, adding a column or editing one, over a data set with columns and one whose entity
		// has none, opens with a row (caption and column list) for each data set and closes with no column made.
		[Theory]
		[InlineData(false, false)]
		[InlineData(true, false)]
		[InlineData(false, true)]
		public void theUnionColumnDialogOpensOverADataSetWithoutColumns(bool emptyFirst, bool edit)
		{
			genrap.ui.framework.ImageSet images = genrap.ui.framework.FrameworkCreator.createImageSet(genrap.ui.host.resources.Images.getImages(), genrap.ui.host.resources.Images.getImages32x32(),
				genrap.ui.host.resources.Images.getCursors(), genrap.ui.host.resources.Images.getIcons(), genrap.ui.host.resources.Images.getAppImages(),
				genrap.ui.appLogic.main.IconMappingHelperFunc.convert(genrap.ui.host.resources.ExternalUILoader.loadExternalUIState().getIcons()));
			genrap.ui.compLib.@base.CompsFactory factory = genrap.ui.compLib.dotnet.intf.WinFormsCompsFactory.createCompsFactory(images, 1,
				genrap.ui.host.dotnet.fmtr.FmtrFactory.createSystemFontsMetrics().getFontMS(65536), 0);
			UnionEntity orders = UnionEntity.create("Orders", "Orders", UnionEntityColumns.EMPTY.add(UnionEntityColumn.create("Id", DataType.createInteger(), "INTEGER")));
			UnionEntity empty = UnionEntity.create("Empty", "Empty", UnionEntityColumns.EMPTY);
			UnionColumnResult column = UnionColumnResult.create(UnionColumn.create("Id", DataType.createInteger(), "INTEGER", false),
				UnionSelectedColumns.EMPTY.put(UnionSelectedColumn.create("Orders", "Orders", "Id", DataType.createInteger(), "INTEGER")));
			int combos = -1;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += delegate {
				foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
					if (f.Modal)
					{
						combos = 0;
						for (System.Collections.Generic.List<System.Windows.Forms.Control> all = new System.Collections.Generic.List<System.Windows.Forms.Control> { f }; all.Count > 0; all.RemoveAt(0))
						{
							if (all[0] is System.Windows.Forms.ComboBox) combos++;
							foreach (System.Windows.Forms.Control c in all[0].Controls) all.Add(c);
						}
						f.Close();
						break;
					}
			};
			timer.Start();
			try
			{
				UnionColumnResultType result = genrap.ui.appLogic.mgrs.dialogs.union.nianio.UnionColumnDialog.show(new genrap.ui.framework.ParentComp(), factory,
					new genrap.ui.lang.Dictionary(new ocean.models.SimpleModel(genrap.lang.DictLabels.create()).getModel()),
					emptyFirst ? new UnionEntity[] { empty, orders } : new UnionEntity[] { orders, empty }, edit ? new UnionColumnResult[] { column } : new UnionColumnResult[0],
					edit ? column : null, genrap.ufn.helpers.UFNHelpers.getEmptySchema(null));
				Assert.True(result.isNone());
				Assert.Equal(2, combos);
			}
			finally
			{
				timer.Stop();
			}
		}

		// In the multi data source step, naming the second source like the first and then editing its
		// ODBC name keeps both sources: the first is not overwritten.
		[Fact]
		public void multiDSRenameToATakenNameKeepsTheOtherSource()
		{
			DataSourceMultiDSStepCommandInvoker inv = new DataSourceMultiDSStepCommandInvoker();
			DataSourceMultiDSStepState state = DataSourceMultiDSStepState.create(MultiDataSourceInput.create(DataSources.EMPTY, SelectedDSOption.createNone(),
				SelectedODBCParamOption.createNone(), "", "", ODBCParameters.EMPTY, ODBCDriverKind.createDsn()),
				genrap.config.DatabaseServerOption.createNone(), DataSourceErrorTable.EMPTY, DsnFileChooserParams.create(""), true, false);
			state = inv.addDSButtonPressedCmd(state, "DS", null);
			state = inv.addDSButtonPressedCmd(state, "DS", null);
			state = inv.setDSNameCmd(state, "DS", null);
			state = inv.setODBCNameCmd(state, "other", false, null);
			DataSources sources = state.getInput().getDatasources();
			Assert.Equal(2, sources.size());
			Assert.Equal("DSN", sources.tryGet("DS").getBody().asOdbc().getName());
			Assert.Equal("other", sources.tryGet("DS1").getBody().asOdbc().getName());
		}
	}
}
