/*
 * Builds a labelled panel of line-style controls (color, thickness and style, or only thickness
 * and style) from control handles supplied by the caller. Each static factory makes a new
 * instance, calls a createMainPanel overload that adds label/control pairs and records which
 * control gets the initial focus, and only then wraps the panel handle with that focus transfer,
 * so the panel must be built before the field is read.
 */
namespace genrap.ui.appLogic.mgrs.charts
{
    using System.Runtime.CompilerServices;
    
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    

	using ocean.common;
	using ocean.models;
	using genrap.ui.framework;
	using genrap.lang.helpers;
	using genrap.ui.lang;
	using genrap.ui.compLib.@base;
	using genrap.ui.appLogic.helpers;
	using genrap.ui.appLogic.layouts;
	using genrap.ui.framework.types;

	/**
	 *  Klasa trzymaj¹ca pojedynczy panel dialog boxa, u¿ywana w Edycji w³aœciwoœci osi oraz chart'ów
	 */
	public class LineStyleDialog
	{
		private readonly CompsFactory cFactory;
		private readonly Dictionary dictionary; 

		/// <summary>
		/// Starts as the empty procedure and is overwritten by whichever createMainPanel overload
		/// runs; the static factories read it right after building the panel.
		/// </summary>
		private Proc initialFocusTransfer;
		
		public LineStyleDialog(CompsFactory cFactory, Dictionary dictionary)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;

			initialFocusTransfer = CompsHelper.EMPTY_PROC;
		}

		private Panel createMainPanel(CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel)
		{
			Panel mainPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0,0,0,10), new UniLayout(2,3,5,5));
			CompHandle thicknessHandle = thicknessPanel;
			// Controls go in as label/control pairs, so the color row comes first, then thickness,
			// then style.
			CompsHelper.addToPanel(mainPanel,createTextLabel(cFactory,dictionary.get(LabelDictLabelKeys.getColorName())));
			CompHandle colorHandle = colorPanel;
			// The color control is the first control in this panel, so it receives the initial
			// focus.
			initialFocusTransfer = colorHandle.getFocusTransfer();
			CompsHelper.addToPanel(mainPanel, colorHandle);
			CompsHelper.addToPanel(mainPanel, createTextLabel(cFactory,dictionary.get(LabelDictLabelKeys.getThickName())));
			CompsHelper.addToPanel(mainPanel, thicknessHandle);
			CompsHelper.addToPanel(mainPanel,createTextLabel(cFactory,dictionary.get(LabelDictLabelKeys.getStyleName())));
			CompHandle lineStyleHandle = lineStylePanel;
			CompsHelper.addToPanel(mainPanel,lineStyleHandle);
			return mainPanel;
		}

		//bez wyboru koloru
		private Panel createMainPanel(CompHandle thicknessPanel, CompHandle lineStylePanel)
		{
			Panel mainPanel = FrameworkCreator.createPanelWithInsets(Insets.create(0,0,0,10), new UniLayout(2,3,5,5));
			
			CompHandle thicknessHandle = thicknessPanel;		
			// With no color row, the thickness control is the first control and takes the initial
			// focus.
			initialFocusTransfer = thicknessHandle.getFocusTransfer();

			CompsHelper.addToPanel(mainPanel,createTextLabel(cFactory,dictionary.get(LabelDictLabelKeys.getThickName())));
			CompsHelper.addToPanel(mainPanel, thicknessHandle);
			CompsHelper.addToPanel(mainPanel,createTextLabel(cFactory,dictionary.get(LabelDictLabelKeys.getStyleName())));
			CompHandle lineStyleHandle = lineStylePanel;
			CompsHelper.addToPanel(mainPanel,lineStyleHandle);
			return mainPanel;

		}

		public static CompHandle createLineStylePanel(CompsFactory cFactory, Dictionary dictionary,CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel)
		{
			LineStyleDialog lsd = new LineStyleDialog(cFactory,dictionary);
			Panel mainPanel = lsd.createMainPanel(thicknessPanel,colorPanel, lineStylePanel);
			// The returned handle passes focus to the control chosen in createMainPanel, not to
			// the panel itself.
			return CompHandleHelper.createHandleWithFocusTransfer(mainPanel.getHandle(), lsd.initialFocusTransfer);
		}
		
		/// <summary>
		/// Builds the same color, thickness and style layout as createLineStylePanel.
		/// </summary>
		public static CompHandle createSerieLineStylePanel(CompsFactory cFactory, Dictionary dictionary,CompHandle thicknessPanel, CompHandle colorPanel, CompHandle lineStylePanel)
		{
			LineStyleDialog lsd = new LineStyleDialog(cFactory,dictionary);
			Panel mainPanel = lsd.createMainPanel(thicknessPanel, colorPanel, lineStylePanel);
			return CompHandleHelper.createHandleWithFocusTransfer(mainPanel.getHandle(), lsd.initialFocusTransfer);
		}

		/// <summary>
		/// Leaves out the color row, so focus starts on thickness.
		/// </summary>
		public static CompHandle createSerieLineStylePanelWithoutColor(CompsFactory cFactory, Dictionary dictionary,CompHandle thicknessPanel, CompHandle lineStylePanel)
		{
			LineStyleDialog lsd = new LineStyleDialog(cFactory,dictionary);
			Panel mainPanel = lsd.createMainPanel(thicknessPanel, lineStylePanel);
			return CompHandleHelper.createHandleWithFocusTransfer(mainPanel.getHandle(),lsd.initialFocusTransfer);
		}
		
		private static CompHandle createTextLabel(CompsFactory cFactory, Model textM)
		{
			return cFactory.createTextLabel(textM);
		}
	}
}
