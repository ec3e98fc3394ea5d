// Command handler of the background style dialog.
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.renderschema;
using genrap.ui.appLogic.mgrs.backgrounds.types;
using genrap.ui.appLogic.mgrs.backgrounds.helpers;
using genrap.ui.appLogic.helpers;
using genrap.ui.compLib.types;
using ocean.common;
using Rect = genrap.renderschema.Rect;
using LineStyle = genrap.renderschema.LineStyle;

namespace genrap.ui.appLogic.mgrs.backgrounds.nianio {
	[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/backgrounds/types/BackgroundStyleCmd+NianioMMFunc;")]
	public class BackgroundStyleDialogFunc : BackgroundStyleCmd.NianioMMFunc {
		public virtual BackgroundStyleState openCmd(BackgroundStyleState state, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			return state;
		}
		public virtual BackgroundStyleState setSolidFillCmd(BackgroundStyleState state, genrap.reportschema.@base.Color value, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			return state.setSolidFillColor(value);
		}
		public virtual BackgroundStyleState setGradientColor1Cmd(BackgroundStyleState state, genrap.reportschema.@base.Color value, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			return state.setGradientFillColor1(value);
		}
		public virtual BackgroundStyleState setGradientColor2Cmd(BackgroundStyleState state, genrap.reportschema.@base.Color value, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			return state.setGradientFillColor2(value);
		}
		/// <summary>
		/// A new path is pending until the dialog has tried to load it; the check is posted as an
		/// external command because the state never touches the file system.
		/// </summary>
		public virtual BackgroundStyleState setImageFilePathCmd(BackgroundStyleState state, string value, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			BackgroundStyleDialogFunc this_ = this;
			return this_.onNewPath(state, value, deliverer);
		}
		private BackgroundStyleState onNewPath(BackgroundStyleState state, string path, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			BackgroundStyleState r = state.setImageFilePath(path);
			r = r.setImageFilePathVerificationState(ImageFilePathVerificationState.createPending());
			deliverer.post(BackgroundStyleExtCmd.createCheckImageFilePathCorrectExtCmd(path));
			return r;
		}
		/// <summary>
		/// Only one file chooser at a time: a request while a browse is pending is ignored.
		/// </summary>
		public virtual BackgroundStyleState requestBrowseImageFilePath(BackgroundStyleState state, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			BackgroundStyleState r;
			if (state.getImageFilePathBrowseState().isPending()) {
				r = state;
			} else {
				deliverer.post(BackgroundStyleExtCmd.createBrowseImageFilePathExtCmd());
				r = state.setImageFilePathBrowseState(ImageFilePathBrowseState.createPending());
			}
			return r;
		}
		public virtual BackgroundStyleState setBrowseImageFilePathResult(BackgroundStyleState state, BrowseImageFilePathResult value, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			BackgroundStyleDialogFunc this_ = this;
			BackgroundStyleState r = state.setImageFilePathBrowseState(ImageFilePathBrowseState.createIdle());
			if (value.isCanceled()) {
			} else {
				if (value.isSelectedPath()) {
					r = this_.onNewPath(r, value.asSelectedPath(), deliverer);
				} else {
					throw Err.errM(value);
				}
			}
			return r;
		}
		/// <summary>
		/// A result for a path other than the current one is stale (the path was edited since the
		/// check was posted) and is ignored.
		/// </summary>
		public virtual BackgroundStyleState setVerifyImageFilePathResultCmd(BackgroundStyleState state, VerifyImageFilePathResult value, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			BackgroundStyleState r = state;
			if (value.isIncorrect()) {
				if (value.asIncorrect().Equals(state.getImageFilePath())) {
					r = state.setImage((RSImage)null);
					r = r.setImageFilePathVerificationState(ImageFilePathVerificationState.createIncorrect());
				}
			} else {
				if (value.isCorrect()) {
					CorrectImageFilePathVerificationResult correct = value.asCorrect();
					if (correct.getPath().Equals(state.getImageFilePath())) {
						r = state.setImage(correct.getImage());
						r = r.setImageFilePathVerificationState(ImageFilePathVerificationState.createOk());
					}
				} else {
					throw Err.errM(value);
				}
			}
			return r;
		}
		public virtual BackgroundStyleState setImagePositioningCmd(BackgroundStyleState state, ImagePositioning value, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			return state.setImagePositioning(value);
		}
		public virtual BackgroundStyleState setSelectedStyleCmd(BackgroundStyleState state, SelectedBackgroundStyle value, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			return state.setSelectedStyle(value);
		}
		/// <summary>
		/// Closing the window is handled like cancel: the dialog closes and no result is posted.
		/// </summary>
		public virtual BackgroundStyleState closeCmd(BackgroundStyleState state, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			deliverer.post(BackgroundStyleExtCmd.createCloseDialogExtCmd());
			return state;
		}
		public virtual BackgroundStyleState cancelPressedCmd(BackgroundStyleState state, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			deliverer.post(BackgroundStyleExtCmd.createCloseDialogExtCmd());
			return state;
		}
		/// <summary>
		/// OK does nothing while the state is not correct; otherwise the result is posted before
		/// the close command.
		/// </summary>
		public virtual BackgroundStyleState okPressedCmd(BackgroundStyleState state, BackgroundStyleExtCmds.AccIntfFunc deliverer) {
			if (BackgroundStyleDialogFunc.getCorrectness(state).getOkEnabled()) {
				deliverer.post(BackgroundStyleExtCmd.createCreateResultExtCmd(BackgroundStyleDialogFunc.getResult(state)));
				deliverer.post(BackgroundStyleExtCmd.createCloseDialogExtCmd());
			}
			return state;
		}
		private static BackgroundStyle getResult(BackgroundStyleState state) {
			SelectedBackgroundStyle selected = state.getSelectedStyle();
			BackgroundStyle r;
			if (selected.isSolidFill()) {
				r = BackgroundStyle.createSolidFill(state.getSolidFillColor());
			} else if (selected.isGradientFill()) {
				r = BackgroundStyle.mkGradientFill(BackgroundStyleDialogFunc.toColorString(state.getGradientFillColor1()), BackgroundStyleDialogFunc.toColorString(state.getGradientFillColor2()));
			} else if (selected.isWallpaper()) {
				r = BackgroundStyle.mkImageBackground(state.tryGetImage(), BackgroundStyleDialogFunc.toPositioning(state.getImagePositioning()));
			} else {
				throw Err.errM(selected);
			}
			return r;
		}
		private static Positioning toPositioning(ImagePositioning positioning) {
			Positioning r;
			if (positioning.isStretched())
				r = Positioning.createStretched();
			else if (positioning.isCentered())
				r = Positioning.createCentered();
			else if (positioning.isTiled())
				r = Positioning.createTiled();
			else
				throw Err.errM(positioning);
			return r;
		}
		/// <summary>
		/// Transparent is drawn and stored as its white equivalent.
		/// </summary>
		private static string toColorString(genrap.reportschema.@base.Color color) {
			string r;
			if (color.isTransparent())
				r = DialogConsts.TRANSPARENCY_EQUIVALENT;
			else if (color.isColor())
				r = color.asColor();
			else
				throw Err.errM(color);
			return r;
		}
		/// <summary>
		/// With no style selected there is nothing to return (a result always carries a style), so
		/// OK stays disabled. A wallpaper needs an image loaded from its path (or kept from the
		/// edited style) and no check still pending; solid and gradient fills are always accepted.
		/// </summary>
		private static BackgroundStyleDialogCorrectenss getCorrectness(BackgroundStyleState state) {
			SelectedBackgroundStyle selected = state.getSelectedStyle();
			BackgroundStyleDialogCorrectenss r;
			if (selected.isNone()) {
				r = BackgroundStyleDialogCorrectenss.create(BackgroundStyleDialogHeader.createDisplNoSelection(), false);
			} else if (selected.isSolidFill() || selected.isGradientFill()) {
				r = BackgroundStyleDialogCorrectenss.create(BackgroundStyleDialogHeader.createDisplPrompt(), true);
			} else if (selected.isWallpaper()) {
				if (state.tryGetImage() != null && !state.getImageFilePathVerificationState().isPending())
					r = BackgroundStyleDialogCorrectenss.create(BackgroundStyleDialogHeader.createDisplPrompt(), true);
				else if (state.getImageFilePath().Length == 0)
					r = BackgroundStyleDialogCorrectenss.create(BackgroundStyleDialogHeader.createDisplErrorNoImageFilePath(), false);
				else if (state.getImageFilePathVerificationState().isPending())
					r = BackgroundStyleDialogCorrectenss.create(BackgroundStyleDialogHeader.createDisplPrompt(), false);
				else
					r = BackgroundStyleDialogCorrectenss.create(BackgroundStyleDialogHeader.createDisplErrorImageFilePath(), false);
			} else {
				throw Err.errM(selected);
			}
			return r;
		}
		/// <summary>
		/// Builds the view input from the state, with the preview drawn at the given size.
		/// </summary>
		public static BackgroundStyleDialogInputs getUI(BackgroundStyleState state, genrap.ui.framework.types.Dim previewSize) {
			BackgroundStyleDialogCorrectenss correctness = BackgroundStyleDialogFunc.getCorrectness(state);
			BackgroundStyleDialogInputs r = BackgroundStyleDialogInputs.create(correctness.getHeader(),
				ColorHelper.convertColorToChoosedColor(state.getSolidFillColor()),
				ColorHelper.convertColorToChoosedColor(state.getGradientFillColor1()),
				ColorHelper.convertColorToChoosedColor(state.getGradientFillColor2()),
				state.getImageFilePath(), state.tryGetImage(), state.getImagePositioning(), state.getSelectedStyle(),
				correctness.getOkEnabled(), BackgroundStyleDialogFunc.getPreviewCmds(state, previewSize));
			return r;
		}
		/// <summary>
		/// The preview fills its whole area with the selected style and is framed by a border.
		/// Transparency shows as a grey checkerboard; a tiled wallpaper shows 2 by 2 tiles, and a
		/// centred one a single tile-sized image in the middle. The size is in pixels, the commands
		/// in the logical units (65536 per inch) the fill style view draws them in.
		/// </summary>
		private static DrawCmds getPreviewCmds(BackgroundStyleState state, genrap.ui.framework.types.Dim size) {
			long w = lpx(size.getW());
			long h = lpx(size.getH());
			Rect rect = Rect.create(0L, 0L, w, h);
			DrawCmds r = DrawCmds.EMPTY;
			SelectedBackgroundStyle selected = state.getSelectedStyle();
			if (selected.isNone()) {
				r = r.add(DrawCmd.mkBgRect(rect, DialogConsts.NO_SELECTION_BACKGROUND_COLOR.asColor()));
			} else if (selected.isSolidFill()) {
				genrap.reportschema.@base.Color color = state.getSolidFillColor();
				if (color.isTransparent())
					r = BackgroundStyleDialogFunc.addCheckerboard(r, w, h);
				else
					r = r.add(DrawCmd.mkBgRect(rect, BackgroundStyleDialogFunc.toColorString(color)));
			} else if (selected.isGradientFill()) {
				r = r.add(DrawCmd.mkBgFillRect(rect, FillColor.mkGradient(BackgroundStyleDialogFunc.toColorString(state.getGradientFillColor1()), BackgroundStyleDialogFunc.toColorString(state.getGradientFillColor2()), rect)));
			} else if (selected.isWallpaper()) {
				r = r.add(DrawCmd.mkBgFillRect(rect, DialogConsts.NO_WALLPAPER_BACKGROUND_COLOR));
				RSImage image = state.tryGetImage();
				if (image != null)
					r = BackgroundStyleDialogFunc.addWallpaper(r, image, state.getImagePositioning(), w, h);
			} else {
				throw Err.errM(selected);
			}
			string border = DialogConsts.PREVIEW_BORDER_COLOR;
			long px = lpx(1L);
			r = r.add(DrawCmd.mkLine(0L, 0L, w - px, 0L, LineStyle.createSolid(), px, border));
			r = r.add(DrawCmd.mkLine(w - px, 0L, w - px, h - px, LineStyle.createSolid(), px, border));
			r = r.add(DrawCmd.mkLine(w - px, h - px, 0L, h - px, LineStyle.createSolid(), px, border));
			r = r.add(DrawCmd.mkLine(0L, h - px, 0L, 0L, LineStyle.createSolid(), px, border));
			return r;
		}
		private static long lpx(long px) {
			return LengthHelper.px2logpx((double) px, 65536d);
		}
		private static DrawCmds addCheckerboard(DrawCmds cmds, long w, long h) {
			long edge = lpx(DialogConsts.SQUARE_EDGE_LENGTH);
			DrawCmds r = cmds;
			for (long y = 0L; y < h; y += edge) {
				for (long x = 0L; x < w; x += edge) {
					FillColor fill = ((x / edge + y / edge) % 2L == 0L) ? DialogConsts.LIGHT_GRAY_FILL : DialogConsts.DARK_GRAY_FILL;
					r = r.add(DrawCmd.mkBgFillRect(Rect.create(x, y, System.Math.Min(edge, w - x), System.Math.Min(edge, h - y)), fill));
				}
			}
			return r;
		}
		private static DrawCmds addWallpaper(DrawCmds cmds, RSImage image, ImagePositioning positioning, long w, long h) {
			long tileW = w / DialogConsts.NUMBER_PREVIEW_TILES_HORIZ;
			long tileH = h / DialogConsts.NUMBER_PREVIEW_TILES_VERT;
			DrawCmds r = cmds;
			if (positioning.isStretched()) {
				r = r.add(DrawCmd.mkImage(0L, 0L, image.getHeigth(), image.getWidth(), h, w, image.getData()));
			} else if (positioning.isCentered()) {
				r = r.add(DrawCmd.mkImage((w - tileW) / 2L, (h - tileH) / 2L, image.getHeigth(), image.getWidth(), tileH, tileW, image.getData()));
			} else if (positioning.isTiled()) {
				for (long j = 0L; j < DialogConsts.NUMBER_PREVIEW_TILES_VERT; j++)
					for (long i = 0L; i < DialogConsts.NUMBER_PREVIEW_TILES_HORIZ; i++)
						r = r.add(DrawCmd.mkImage(i * tileW, j * tileH, image.getHeigth(), image.getWidth(), tileH, tileW, image.getData()));
			} else {
				throw Err.errM(positioning);
			}
			return r;
		}
	}
}
