/*
 * Holds shared dialog constants: sizes, insets, fill and gradient colors, and preview tiling. The
 * const members are compile-time values copied into every caller, so changing one requires
 * rebuilding its users. The static readonly members are objects created by factory calls when the
 * type is first initialized.
 */
using System;
using genrap.ui.lang;
using genrap.ui.framework.types;
using genrap.renderschema;
using genrap.reportschema.@base;

namespace genrap.ui.appLogic.mgrs.backgrounds.helpers
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface DialogConsts
	{
		const int COLOR_COMP_WIDTH = 76;
		static readonly genrap.ui.framework.types.Dim PREVIEW_SIZE = genrap.ui.framework.types.Dim.create(100, 100);
		/// <summary>
		/// The dialogs' standard content margins.
		/// </summary>
		static readonly genrap.ui.framework.types.Insets CONTENT_PANEL_INSETS = genrap.ui.appLogic.layouts.LayoutConstsFunc.MAIN_PANEL_MARGINS;
		/// <summary>
		/// Header insets are 3 on every side.
		/// </summary>
		static readonly genrap.ui.framework.types.Insets HEADER_INSETS = genrap.ui.framework.types.Insets.create(3, 3, 3, 3);
		static readonly genrap.ui.framework.types.CharGraphicUnit POSITIONING_NUM_CHARS = genrap.ui.framework.types.CharGraphicUnit.create(10);
		/// <summary>
		/// The grey fills are the standard light grey (192) and dark grey (64).
		/// </summary>
		static readonly genrap.renderschema.FillColor LIGHT_GRAY_FILL = genrap.renderschema.FillColor.createColor("#c0c0c0");
		static readonly genrap.renderschema.FillColor DARK_GRAY_FILL = genrap.renderschema.FillColor.createColor("#404040");
		/// <summary>
		/// White, the same value as TRANSPARENCY_EQUIVALENT, but wrapped as a FillColor.
		/// </summary>
		static readonly genrap.renderschema.FillColor NO_WALLPAPER_BACKGROUND_COLOR = genrap.renderschema.FillColor.createColor("#ffffff");
		const long SQUARE_EDGE_LENGTH = 10L;
		/// <summary>
		/// These raw hex strings can be const because string literals are compile-time constants;
		/// the FillColor and Color values come from method calls, so they must be static readonly.
		/// </summary>
		const System.String PREVIEW_BORDER_COLOR = "#000000";
		const System.String TRANSPARENCY_EQUIVALENT = "#ffffff";
		/// <summary>
		/// The default gradient runs from black in COLOR1 to white in COLOR2.
		/// </summary>
		static readonly genrap.reportschema.@base.Color DEFAULT_GRADIENT_COLOR1 = genrap.reportschema.@base.Color.createColor("#000000");
		static readonly genrap.reportschema.@base.Color DEFAULT_GRADIENT_COLOR2 = genrap.reportschema.@base.Color.createColor("#ffffff");
		static readonly genrap.reportschema.@base.Color NO_SELECTION_BACKGROUND_COLOR = genrap.reportschema.@base.Color.createColor("#d4d0c8");
		/// <summary>
		/// With the vertical count also 2, the preview holds 2 × 2 = 4 tiles.
		/// </summary>
		const long NUMBER_PREVIEW_TILES_HORIZ = 2L;
		const long NUMBER_PREVIEW_TILES_VERT = 2L;
	}
}
