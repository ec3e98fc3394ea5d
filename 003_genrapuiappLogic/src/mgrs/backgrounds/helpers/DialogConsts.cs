using System;
using genrap.ui.lang;
using genrap.ui.framework.types;
using genrap.renderschema;
using genrap.reportschema.@base;

namespace genrap.ui.appLogic.mgrs.backgrounds.helpers
{
	/// <summary>
	/// Shared layout and colour constants for the background-style dialogs.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface DialogConsts
	{
		/// <summary>
		/// Width of the colour component.
		/// </summary>
		const int COLOR_COMP_WIDTH = 76;
		/// <summary>
		/// Preview area size, 100 by 100.
		/// </summary>
		static readonly genrap.ui.framework.types.Dim PREVIEW_SIZE = new genrap.ui.framework.types.Dim(100, 100);
		/// <summary>
		/// The right and bottom insets are attached to the right and bottom edges. The left and top
		/// ones carry no edge choice.
		/// </summary>
		static readonly genrap.ui.framework.types.Insets CONTENT_PANEL_INSETS = new genrap.ui.framework.types.Insets(new genrap.ui.framework.types.Inset(-1, (genrap.ui.framework.types.EdgeChoice[])null), new genrap.ui.framework.types.Inset(-1, (genrap.ui.framework.types.EdgeChoice[])null), new genrap.ui.framework.types.Inset(-1, genrap.ui.framework.types.EdgeChoice.RIGHT, genrap.ui.framework.types.EdgeChoice.BOTTOM), new genrap.ui.framework.types.Inset(-1, genrap.ui.framework.types.EdgeChoice.RIGHT, genrap.ui.framework.types.EdgeChoice.BOTTOM));
		/// <summary>
		/// Header insets are 3 on every side except the larger second component of the left (24)
		/// and top (32) entries.
		/// </summary>
		static readonly genrap.ui.framework.types.Insets HEADER_INSETS = new genrap.ui.framework.types.Insets(new genrap.ui.framework.types.Inset(new genrap.ui.framework.types.Dist(3, 24, 3, 3, -1)), new genrap.ui.framework.types.Inset(new genrap.ui.framework.types.Dist(3, 32, 3, 3, -1)), new genrap.ui.framework.types.Inset(new genrap.ui.framework.types.Dist(3, 3, 3, 3, -1), genrap.ui.framework.types.EdgeChoice.RIGHT, genrap.ui.framework.types.EdgeChoice.BOTTOM), new genrap.ui.framework.types.Inset(new genrap.ui.framework.types.Dist(3, 3, 3, 3, -1), genrap.ui.framework.types.EdgeChoice.RIGHT, genrap.ui.framework.types.EdgeChoice.BOTTOM));
		/// <summary>
		/// Positioning fields are sized in character units, 10 characters wide.
		/// </summary>
		static readonly genrap.ui.framework.types.CharGraphicUnit POSITIONING_NUM_CHARS = new genrap.ui.framework.types.CharGraphicUnit(10.0);
		/// <summary>
		/// The grey fills are built from display-safe colours converted to report colours.
		/// </summary>
		static readonly genrap.renderschema.FillColor LIGHT_GRAY_FILL = new genrap.renderschema.FillColor(new genrap.renderschema.FillColorChoiceHelper(new genrap.renderschema.ColorSystem(0, -1), -1), genrap.reportschema.rtf.RtfUtils.createColor(genrap.ui.framework.DisplaySafeColor.lightGray()));
		static readonly genrap.renderschema.FillColor DARK_GRAY_FILL = new genrap.renderschema.FillColor(new genrap.renderschema.FillColorChoiceHelper(new genrap.renderschema.ColorSystem(0, -1), -1), genrap.reportschema.rtf.RtfUtils.createColor(genrap.ui.framework.DisplaySafeColor.darkGray()));
		/// <summary>
		/// White is used when no wallpaper is set.
		/// </summary>
		static readonly genrap.renderschema.FillColor NO_WALLPAPER_BACKGROUND_COLOR = new genrap.renderschema.FillColor(new genrap.renderschema.FillColorChoiceHelper(new genrap.renderschema.ColorSystem(0, -1), -1), new genrap.reportschema.@base.Color("#ffffff"));
		const long SQUARE_EDGE_LENGTH = 10L;
		const System.String PREVIEW_BORDER_COLOR = "#000000";
		/// <summary>
		/// White stands in for transparency. It is the same value as the no-wallpaper colour, so
		/// changing one alone makes them differ.
		/// </summary>
		const System.String TRANSPARENCY_EQUIVALENT = "#ffffff";
		/// <summary>
		/// The default gradient runs from black to white.
		/// </summary>
		static readonly genrap.reportschema.@base.Color DEFAULT_GRADIENT_COLOR1 = new genrap.reportschema.@base.Color("#000000");
		static readonly genrap.reportschema.@base.Color DEFAULT_GRADIENT_COLOR2 = new genrap.reportschema.@base.Color("#ffffff");
		static readonly genrap.reportschema.@base.Color NO_SELECTION_BACKGROUND_COLOR = new genrap.reportschema.@base.Color("#d4d0c8");
		/// <summary>
		/// The preview shows 2 by 2 tiles, 4 in all.
		/// </summary>
		const long NUMBER_PREVIEW_TILES_HORIZ = 2L;
		const long NUMBER_PREVIEW_TILES_VERT = 2L;
	}
}
