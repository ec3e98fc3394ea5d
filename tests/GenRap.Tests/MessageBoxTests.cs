using System;
using genrap.ui.framework;
using Xunit;

// The program runs its static set-up and its UI work on one thread; under Mono the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GenRap.Tests
{
	public class MessageBoxTests
	{
		// A message box disposes its panel from the background operation after the box is gone
		// (CustomMsgBox.showModal): a container whose control is disposed runs the call at once.
		[Fact]
		public void aPanelIsDisposedFromAnotherThreadAfterItsControlIsGone()
		{
			Panel panel = FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout());
			System.Windows.Forms.Control ctrl = FrameworkGetter.getNativeComp(panel.getHandle().getComp());
			Assert.NotEqual(IntPtr.Zero, ctrl.Handle);
			ctrl.Dispose();
			System.Threading.Thread t = new System.Threading.Thread(() => panel.getHandle().dispose());
			t.IsBackground = true;
			t.Start();
			Assert.True(t.Join(10000));
		}

		// The filter dialog's rows sit in a scroll panel (FilterExpresionDialog): resized in its parent, it stretches
		// a view that fits over the whole visible area, under Mono too.
		[Fact]
		public void aScrollPanelStretchesItsViewOverItsArea()
		{
			Panel view = FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout());
			System.Windows.Forms.Control sp = FrameworkGetter.getNativeComp(genrap.ui.compLib.dotnet.comps.ScrollPanel.create(view.getHandle(), 530, 295, false).getComp());
			new System.Windows.Forms.Form().Controls.Add(sp);
			sp.Size = new System.Drawing.Size(300, 200);
			Assert.Equal(new System.Drawing.Size(300, 200), FrameworkGetter.getNativeComp(view.getHandle().getComp()).Size);
		}

		// A rich text box follows its editable model: read-only while the model holds false,
		// editable once it turns true.
		[Fact]
		public void aRichTextBoxFollowsItsEditableModel()
		{
			ocean.models.SimpleModel text = new ocean.models.SimpleModel("a");
			ocean.models.SimpleModel editable = new ocean.models.SimpleModel(java.lang.Boolean.FALSE);
			genrap.ui.compLib.@base.TextBoxHandle box = genrap.ui.compLib.dotnet.comps.TextBox.createRich(genrap.ui.framework.types.RowGraphicUnit.create(3),
				genrap.ui.framework.types.CharGraphicUnit.create(10), text.getModel(), text.getSetter(), new ocean.models.ConstModel(java.lang.Boolean.TRUE),
				null, null, false, editable.getModel(), false);
			System.Windows.Forms.TextBoxBase ctrl = (System.Windows.Forms.TextBoxBase)FrameworkGetter.getNativeComp(box.getHandle().getComp());
			Assert.True(ctrl.ReadOnly);
			editable.set(java.lang.Boolean.TRUE);
			Assert.False(ctrl.ReadOnly);
		}

		// The colour combo's chooser (ColorCombo: 40 base colours in 8 columns, 3 user colours):
		// Down moves a whole row of 8, and End in the user row stops on its last colour.
		[Fact]
		public void theColourChooserMovesByItsColumnsAndEndStopsOnTheLastUserColour()
		{
			genrap.ui.compLib.types.RGBColor black = genrap.ui.compLib.types.RGBColor.create(0, 0, 0);
			genrap.ui.compLib.types.SSFont font = genrap.ui.compLib.types.SSFont.create(false, false, "DejaVu Sans", 11, 1, black);
			genrap.ui.compLib.types.RGBColors user = genrap.ui.compLib.types.RGBColors.EMPTY.add(genrap.ui.compLib.types.RGBColor.create(1, 2, 3))
				.add(genrap.ui.compLib.types.RGBColor.create(4, 5, 6)).add(genrap.ui.compLib.types.RGBColor.create(7, 8, 9));
			genrap.ui.compLib.types.ColorChooserState state = genrap.ui.compLib.@base.comps.colorChooser.factory.ColorChooserFactory.createInitialState(
				genrap.ui.compLib.types.ChoosedColorOption.createNone(), user, 8, genrap.ui.appLogic.helpers.ColorHelper.getBaseRGBColors(),
				genrap.ui.compLib.types.RGBColorOption.createNone(), genrap.ui.compLib.types.CCLabel.create("Default", font),
				genrap.ui.compLib.types.CCLabel.create("More", font), new genrap.ui.host.dotnet.fmtr.impl.FontsMetricsImpl().getFontMS(65536),
				genrap.ui.compLib.types.RGBAColor.create(0, 0, 255, 90), genrap.ui.compLib.types.RGBColor.create(255, 255, 255), font).getState();
			genrap.ui.compLib.@base.comps.colorChooser.impl.ColorChooserLogic logic = new genrap.ui.compLib.@base.comps.colorChooser.impl.ColorChooserLogic();
			genrap.ui.compLib.types.CCSelection down = logic.invoke(state.setSelection(genrap.ui.compLib.types.CCSelection.createBase(0)),
				genrap.ui.compLib.types.CCLogicCmd.createMoveSelectionDown(), null).getSelection();
			Assert.True(down.isBase() && down.asBase() == 8, down.ToString());
			genrap.ui.compLib.types.CCSelection end = logic.invoke(state.setSelection(genrap.ui.compLib.types.CCSelection.createUser(0)),
				genrap.ui.compLib.types.CCLogicCmd.createMoveSelectionEnd(), null).getSelection();
			Assert.True(end.isUser() && end.asUser() == 2, end.ToString());
		}
	}
}
