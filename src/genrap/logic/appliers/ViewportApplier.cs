/*
 * Keeps a viewport document that is either hidden, holding only logical width, height and zoom, or
 * shown, holding a full `Viewport`. The nested MM applies scrolling, resizing, zooming, page
 * navigation, caret rewind and logic updates to it. Most shown-state changes run through
 * `updateViewAndVW`. That step first reapplies the stored zoom variant, then recomputes the
 * margins and clamps the scroll position, and last recomputes the window of pages to render.
 * `changeShown` then recomputes which actions are enabled and wraps the result. While the document
 * is hidden, most commands are ignored: `setViewSize` still records the size, and `show` rebuilds
 * a shown viewport from `EMPTY_VIEWPORT` using the kept size and zoom.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.renderschema;
using genrap.reportschema.@base;
using genrap.logic.intf.types;
using genrap.logic.intf.appliers;
using genrap.logic.appliers.helpers;
using ocean.common;

namespace genrap.logic.appliers
{
	public class ViewportApplier
	{
		private static readonly RenderDocPage emptyPage;
		// The viewport before anything is laid out: origin, zoom 1, no pages, no caret, nothing enabled.
		private static readonly Viewport EMPTY_VIEWPORT = Viewport.create(0, 0, 0, 0, 0, 1.0, ZoomVariant.createNormal(), 0, 0, 0, RenderDoc.create(RenderDocPages.EMPTY, RenderDocDim.create(0, 0, RenderPageOrient.createPortrait(), RenderPageMargin.create(0, 0, 0, 0), 65536d), 0, 0), CaretOption.createNone(), MouseCursor.createArrow(), 0, false, false, null, ViewportActionsEnabled.create(false, false, false, false), null);
		/// <summary>
		/// Either hidden or shown while the applier is in use, and set to null by `dispose`. Each
		/// MM method reads it and replaces it with a new document.
		/// </summary>
		private ViewportDoc doc;
		public ViewportApplier(ViewportDoc doc)
		{
			this.doc = doc;
		}

		public virtual ViewportCmd.MMIntf getMM()
		{
			return createViewportMM();
		}

		/// <summary>
		/// Clears the field before returning it. `Err.ensure` fails if the document was already
		/// null, so a second `dispose` does not pass.
		/// </summary>
		public virtual ViewportDoc dispose()
		{
			ViewportDoc temp_ViewportDoc;
			temp_ViewportDoc = doc;
			doc = null;
			Err.ensure(((object)temp_ViewportDoc != null) ? true : false);
			ViewportDoc temp_ViewportDoc2;
			temp_ViewportDoc2 = temp_ViewportDoc;
			return temp_ViewportDoc2;
		}

		private ViewportCmd.MMIntf createViewportMM()
		{
			return new ViewportApplier.ViewportMM(this);
		}

		private static Viewport updateEnabled(Viewport viewport)
		{
			Viewport temp_Viewport;
			temp_Viewport = ViewportActionsFunc.updateActionsEnabled(viewport);
			return temp_Viewport;
		}

		/// <summary>
		/// Shown updates store their result through this method, so the enabled actions are
		/// recomputed from the final viewport; `setRewind` and `show` store without it.
		/// </summary>
		private static ViewportDoc changeShown(Viewport viewport)
		{
			viewport = ViewportApplier.updateEnabled(viewport);
			ViewportDoc temp_ViewportDoc;
			temp_ViewportDoc = ViewportDoc.createShown(viewport);
			return temp_ViewportDoc;
		}

		private static ViewportDoc createHidden(ViewportDim dim)
		{
			ViewportDoc temp_ViewportDoc;
			temp_ViewportDoc = ViewportDoc.createHidden(dim);
			return temp_ViewportDoc;
		}

		[JavaInterfaces("1;genrap/logic/intf/appliers/ViewportCmd+MMIntf;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class ViewportMM : ViewportCmd.MMIntf
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private ViewportApplier outer;
			/// <summary>
			/// Hidden documents ignore the call. A negative `x` fails `Err.ensure`, and a value
			/// past the right edge is pulled back by `updatePosition`.
			/// </summary>
			public virtual void setLogX(long x)
			{
				ViewportMM temp_mm;
				temp_mm = this;
				if (outer.doc.isHidden())
				{
				}
				else
				{
					Err.ensure((x >= 0L) ? true : false);
					outer.doc = ViewportApplier.changeShown(temp_mm.updateViewAndVW(outer.doc.asShown().setLogX(x), false, false));
				}
			}

			public virtual void setLogY(long y)
			{
				ViewportMM temp_mm;
				temp_mm = this;
				if (outer.doc.isHidden())
				{
				}
				else
				{
					Err.ensure((y >= 0L) ? true : false);
					outer.doc = ViewportApplier.changeShown(temp_mm.updateViewAndVW(outer.doc.asShown().setLogY(y), false, false));
				}
			}

			/// <summary>
			/// Converts device pixels to logical units by first dividing by the zoom, then calling
			/// `px2logpx`. For example, 800 px at zoom 2 passes 400 to `px2logpx`. The hidden
			/// branch uses a fixed 65536.0 DPI argument, while the shown branch uses the DPI of the
			/// current render document.
			/// </summary>
			public virtual void setViewSize(int wPx, int hPx)
			{
				ViewportMM temp_mm;
				temp_mm = this;
				Err.ensure((wPx >= 0) ? true : false);
				Err.ensure((hPx >= 0) ? true : false);
				if (outer.doc.isHidden())
				{
					long temp_long;
					temp_long = LengthHelper.px2logpx((double)wPx / outer.doc.asHidden().getZoom(), 65536.0);
					long temp_long2;
					temp_long2 = LengthHelper.px2logpx((double)hPx / outer.doc.asHidden().getZoom(), 65536.0);
					outer.doc = ViewportApplier.createHidden(outer.doc.asHidden().setW(temp_long).setH(temp_long2));
				}
				else
				{
					if (outer.doc.isShown())
					{
						Viewport temp_Viewport;
						temp_Viewport = outer.doc.asShown();
						double temp_double;
						temp_double = temp_Viewport.getRenderView().getDim().getLogPxDpi();
						long temp_long3;
						temp_long3 = LengthHelper.px2logpx((double)wPx / temp_Viewport.getZoom(), temp_double);
						long temp_long4;
						temp_long4 = LengthHelper.px2logpx((double)hPx / temp_Viewport.getZoom(), temp_double);
						outer.doc = ViewportApplier.changeShown(temp_mm.updateViewAndVW(temp_Viewport.setLogW(temp_long3).setLogH(temp_long4), false, false));
					}
					else
					{
						throw Err.err();
					}
				}
			}

			/// <summary>
			/// Zoom runs first because it rescales `logW` and `logH`. The margins and the position
			/// clamp then use the new size, and the page window uses the final `logY`.
			/// </summary>
			private Viewport updateViewAndVW(Viewport v, bool goToCaret, bool searchingCaret)
			{
				ViewportMM temp_mm;
				temp_mm = this;
				v = temp_mm.updateZoom(v, v.getZoomVariant());
				v = temp_mm.updateView(v);
				Viewport temp_Viewport;
				temp_Viewport = temp_mm.updateViewportWindow(v, goToCaret, searchingCaret);
				return temp_Viewport;
			}

			private Viewport updateView(Viewport v)
			{
				ViewportMM temp_mm;
				temp_mm = this;
				v = temp_mm.updateMargin(v);
				Viewport temp_Viewport;
				temp_Viewport = temp_mm.updatePosition(v);
				return temp_Viewport;
			}

			/// <summary>
			/// Turns the stored variant into a `Zoom`. For the normal variant it reuses the current
			/// zoom value, so the rescale factor is 1 and the size stays the same; a variant that
			/// is none of the three fails with `Err.errM`.
			/// </summary>
			private Viewport updateZoom(Viewport v, ZoomVariant zoom)
			{
				ViewportMM temp_mm;
				temp_mm = this;
				Viewport temp_Viewport;
				if (zoom.isNormal())
				{
					temp_Viewport = temp_mm.updateZoom(v, Zoom.createNormal(v.getZoom()));
				}
				else
				{
					if (zoom.isPageWidth())
					{
						temp_Viewport = temp_mm.updateZoom(v, Zoom.createPageWidth());
					}
					else
					{
						if (zoom.isAllPage())
						{
							temp_Viewport = temp_mm.updateZoom(v, Zoom.createAllPage());
						}
						else
						{
							throw Err.errM(zoom);
						}
					}
				}
				return temp_Viewport;
			}

			/// <summary>
			/// Computes the new zoom and rescales `logW` and `logH` by the old zoom divided by the
			/// new one, so the device-pixel size is unchanged. Page width: with logW 1000, zoom 1,
			/// page width 800 and margin 100, the zoom becomes 1000 / (800 + 200) = 1.0. All page
			/// takes the smaller of the height fit and the width fit.
			/// </summary>
			private Viewport updateZoom(Viewport v, Zoom zoom)
			{
				double temp_double;
				if (zoom.isNormal())
				{
					v = v.setZoomVariant(ZoomVariant.createNormal());
					temp_double = zoom.asNormal();
				}
				else
				{
					if (zoom.isPageWidth())
					{
						v = v.setZoomVariant(ZoomVariant.createPageWidth());
						double temp_double2;
						temp_double2 = (double)v.getLogW() * v.getZoom();
						long temp_long;
						temp_long = v.getRenderView().getDim().getPageWidth();
						long temp_long2;
						temp_long2 = 2L * Config.VIEWPORT_MARGIN;
						temp_double = temp_double2 / (double)(temp_long + temp_long2);
					}
					else
					{
						if (zoom.isAllPage())
						{
							v = v.setZoomVariant(ZoomVariant.createAllPage());
							long temp_long3;
							temp_long3 = v.getRenderView().getDim().getPageHeight();
							long temp_long4;
							temp_long4 = 2L * Config.VIEWPORT_MARGIN;
							long temp_long5;
							temp_long5 = temp_long3 + temp_long4;
							long temp_long6;
							temp_long6 = v.getRenderView().getDim().getPageWidth();
							long temp_long7;
							temp_long7 = 2L * Config.VIEWPORT_MARGIN;
							long temp_long8;
							temp_long8 = temp_long6 + temp_long7;
							double temp_double3;
							temp_double3 = (double)v.getLogH() * v.getZoom() / (double)temp_long5;
							double temp_double4;
							temp_double4 = (double)v.getLogW() * v.getZoom() / (double)temp_long8;
							temp_double = MathHelper.min(temp_double3, temp_double4);
						}
						else
						{
							throw Err.errM(zoom);
						}
					}
				}
				Viewport temp_Viewport3;
				// A computed zoom of exactly 0 leaves the zoom and size as they were, though the
				// variant was already updated above. A negative zoom fails `Err.ensure`.
				if (temp_double == 0.0)
				{
					temp_Viewport3 = v;
				}
				else
				{
					Err.ensure((temp_double > 0.0) ? true : false);
					long temp_long9;
					temp_long9 = Utilities.doubleToLong((double)v.getLogW() * v.getZoom() / temp_double);
					long temp_long10;
					temp_long10 = Utilities.doubleToLong((double)v.getLogH() * v.getZoom() / temp_double);
					temp_Viewport3 = v.setZoom(temp_double).setLogW(temp_long9).setLogH(temp_long10);
				}
				return temp_Viewport3;
			}

			/// <summary>
			/// Runs the same steps as `updateViewAndVW`, but uses the explicit `zoom` instead of
			/// the stored variant and turns caret navigation off.
			/// </summary>
			public virtual void setZoom(Zoom zoom)
			{
				ViewportMM temp_mm;
				temp_mm = this;
				ViewportDoc temp_ViewportDoc;
				temp_ViewportDoc = outer.doc;
				if (temp_ViewportDoc.isHidden())
				{
				}
				else
				{
					if (temp_ViewportDoc.isShown())
					{
						Viewport temp_Viewport;
						temp_Viewport = temp_ViewportDoc.asShown();
						temp_Viewport = temp_mm.updateZoom(temp_Viewport, zoom);
						temp_Viewport = temp_mm.updateView(temp_Viewport);
						outer.doc = ViewportApplier.changeShown(temp_mm.updateViewportWindow(temp_Viewport, false, false));
					}
					else
					{
						throw Err.errM(temp_ViewportDoc);
					}
				}
			}

			/// <summary>
			/// Takes the size and zoom from either state and starts from `EMPTY_VIEWPORT`, so the
			/// render document, caret, cursor and actions are reset. The final `setZoom` call then
			/// runs on the now-shown document and applies `z`.
			/// </summary>
			public virtual void show(Zoom z)
			{
				long temp_long;
				long temp_long2;
				double temp_double;
				if (outer.doc.isHidden())
				{
					ViewportDim temp_ViewportDim;
					temp_ViewportDim = outer.doc.asHidden();
					temp_long = temp_ViewportDim.getW();
					temp_long2 = temp_ViewportDim.getH();
					temp_double = temp_ViewportDim.getZoom();
				}
				else
				{
					if (outer.doc.isShown())
					{
						Viewport temp_Viewport;
						temp_Viewport = outer.doc.asShown();
						temp_long = temp_Viewport.getLogW();
						temp_long2 = temp_Viewport.getLogH();
						temp_double = temp_Viewport.getZoom();
					}
					else
					{
						throw Err.err();
					}
				}
				Viewport temp_Viewport2;
				temp_Viewport2 = ViewportApplier.EMPTY_VIEWPORT.setZoom(temp_double).setLogW(temp_long).setLogH(temp_long2);
				outer.doc = ViewportDoc.createShown(temp_Viewport2);
				this.setZoom(z);
			}

			/// <summary>
			/// Keeps only logical width, height and zoom. A later `show` restores those three
			/// values and nothing else.
			/// </summary>
			public virtual void hide()
			{
				if (outer.doc.isHidden())
				{
				}
				else
				{
					if (outer.doc.isShown())
					{
						outer.doc = ViewportDoc.createHidden(ViewportDim.create(outer.doc.asShown().getLogW(), outer.doc.asShown().getLogH(), outer.doc.asShown().getZoom()));
					}
					else
					{
						throw Err.err();
					}
				}
			}

			/// <summary>
			/// `LogicConverter` copies the logic state into the viewport, and the caret's go-to and
			/// searching flags are then passed on to the page window step.
			/// </summary>
			public virtual void update(ELState logic)
			{
				ViewportMM temp_mm;
				temp_mm = this;
				if (outer.doc.isHidden())
				{
				}
				else
				{
					Viewport temp_Viewport;
					temp_Viewport = outer.doc.asShown();
					temp_Viewport = LogicConverter.convert(logic, temp_Viewport);
					RenderCaretState temp_RenderCaretState;
					temp_RenderCaretState = logic.getCaretState().getRcs();
					temp_Viewport = temp_mm.updateViewAndVW(temp_Viewport, temp_RenderCaretState.getGoToCaret(), temp_RenderCaretState.getSearching());
					outer.doc = ViewportApplier.changeShown(temp_Viewport);
				}
			}

			/// <summary>
			/// Pulls the view back so its right and bottom edges do not pass the content. The
			/// content width is the page width plus twice the X gap, and the content height is
			/// pages times page height plus twice the Y gap. Example: page width 1000 and gap 50
			/// give 1100; with logW 400 and logX 900 the right edge is 1300, so logX becomes 700.
			/// If the content is smaller than the view, the position becomes 0. The position is
			/// never moved forward.
			/// </summary>
			private Viewport updatePosition(Viewport view)
			{
				RenderDocDim temp_RenderDocDim;
				temp_RenderDocDim = view.getRenderView().getDim();
				long temp_long;
				temp_long = temp_RenderDocDim.getPageHeight();
				long temp_long2;
				temp_long2 = 2L * view.getLogXGap();
				long temp_long3;
				temp_long3 = temp_RenderDocDim.getPageWidth();
				long temp_long4;
				temp_long4 = temp_long2 + temp_long3;
				if (temp_long4 < view.getLogX() + view.getLogW() ^ false)
				{
					long temp_long5;
					temp_long5 = temp_long4 - view.getLogW();
					long temp_long6;
					temp_long6 = (temp_long5 >= 0L) ? temp_long5 : 0L;
					view = view.setLogX((temp_long6 >= 0L) ? temp_long6 : 0L);
				}
				long temp_long7;
				temp_long7 = 2L * view.getLogYGap();
				temp_long7 += temp_long * view.getRenderView().getPagesCount();
				if (temp_long7 < view.getLogY() + view.getLogH() ^ false)
				{
					long temp_long8;
					temp_long8 = temp_long7 - view.getLogH();
					long temp_long9;
					temp_long9 = (temp_long8 >= 0L) ? temp_long8 : 0L;
					view = view.setLogY((temp_long9 >= 0L) ? temp_long9 : 0L);
				}
				Viewport temp_Viewport;
				temp_Viewport = view;
				return temp_Viewport;
			}

			/// <summary>
			/// The first visible page is (logY − gap) / pageHeight, and the visible count is logH /
			/// pageHeight + 2. Example: page height 1000, gap 50, logY 2550 and logH 1500 give
			/// first page 2, count 3 and last page 4, with the last capped at pagesCount − 1. A
			/// page height of 0 or less only clears the update flag.
			/// </summary>
			private Viewport updateViewportWindow(Viewport view, bool goToCaret, bool searchingCaret)
			{
				RenderDoc temp_RenderDoc;
				temp_RenderDoc = view.getRenderView();
				long temp_long;
				temp_long = temp_RenderDoc.getDim().getPageHeight();
				view = view.setUpdateViewportWindow(false);
				int temp_int;
				temp_int = temp_RenderDoc.getFirstPage();
				int temp_int2;
				temp_int2 = temp_int + temp_RenderDoc.getPages().size() - 1;
				if (temp_long <= 0L)
				{
				}
				else
				{
					int temp_int3;
					temp_int3 = (int)((view.getLogY() - view.getLogYGap()) / temp_long);
					int temp_int4;
					temp_int4 = temp_int3;
					// When go-to-caret is requested, the caret is not being searched for, and the
					// caret page lies outside the current window, the window starts at the caret
					// page instead.
					if (goToCaret && !searchingCaret && (view.getCaretPage() < temp_int3 || view.getCaretPage() >= temp_int3 + view.getVisiblePages()))
					{
						temp_int4 = view.getCaretPage();
					}
					int temp_int5;
					temp_int5 = (int)(view.getLogH() / temp_long + 2L);
					int temp_int6;
					temp_int6 = (int)((view.getLogY() - view.getLogYGap() + view.getLogH()) / temp_long);
					temp_int6 = MathHelper.min(temp_int6, temp_RenderDoc.getPagesCount() - 1);
					// The range reaching before the first loaded page or after the last loaded one
					// marks the window for update.
					if (temp_int3 < temp_int | temp_int6 > temp_int2)
					{
						view = view.setUpdateViewportWindow(true);
					}
					// Any difference from the stored first page, count or go-to-caret flag stores
					// the new values and marks the window for update.
					if (view.getFirstPageNo() != temp_int3 | view.getFirstPageNo() != temp_int4 | view.getVisiblePages() != temp_int5 | view.getGoToCaret() != goToCaret)
					{
						view = view.setFirstPageNo(temp_int4);
						view = view.setVisiblePages(temp_int5);
						view = view.setGoToCaret(goToCaret);
						view = view.setUpdateViewportWindow(true);
					}
				}
				Viewport temp_Viewport;
				temp_Viewport = view;
				return temp_Viewport;
			}

			private Viewport updateMargin(Viewport v)
			{
				v = v.setLogXGap(MarginHelper.getXGap(v));
				Viewport temp_Viewport;
				temp_Viewport = v.setLogYGap(MarginHelper.getYGap(v));
				return temp_Viewport;
			}

			/// <summary>
			/// Hidden documents ignore the call, and a document that is neither hidden nor shown
			/// fails with `Err.errM`.
			/// </summary>
			public virtual void setUserPage(int value)
			{
				ViewportMM temp_mm;
				temp_mm = this;
				if (outer.doc.isHidden())
				{
				}
				else
				{
					if (outer.doc.isShown())
					{
						Viewport temp_Viewport;
						temp_Viewport = outer.doc.asShown();
						// The page number becomes a Y offset; a negative page number is taken as
						// page 0, and updatePosition clamps values past the end.
						temp_Viewport = temp_Viewport.setLogY(((value >= 0) ? value : 0) * temp_Viewport.getRenderView().getDim().getPageHeight() + temp_Viewport.getLogYGap());
						outer.doc = ViewportApplier.changeShown(temp_mm.updateViewAndVW(temp_Viewport, false, false));
					}
					else
					{
						throw Err.errM(outer.doc);
					}
				}
			}

			/// <summary>
			/// Moves relative to the first visible page. Example: first page 3 with `value` −5
			/// gives −2, which `setUserPage` treats as page 0.
			/// </summary>
			public virtual void incPageNo(int value)
			{
				if (outer.doc.isHidden())
				{
				}
				else
				{
					if (outer.doc.isShown())
					{
						this.setUserPage(outer.doc.asShown().getFirstPageNo() + value);
					}
					else
					{
						throw Err.errM(outer.doc);
					}
				}
			}

			/// <summary>
			/// Only the rewind point changes. The result is wrapped directly, without
			/// `changeShown`, so the enabled actions are not recomputed; a hidden document is
			/// stored back as it was.
			/// </summary>
			public virtual void setRewind(PntOption pntOption)
			{
				ViewportDoc temp_ViewportDoc;
				temp_ViewportDoc = outer.doc;
				if (temp_ViewportDoc.isHidden())
				{
				}
				else
				{
					if (temp_ViewportDoc.isShown())
					{
						Viewport temp_Viewport;
						temp_Viewport = temp_ViewportDoc.asShown();
						temp_Viewport = temp_Viewport.setRewind(pntOption.tryGetPnt());
						temp_ViewportDoc = ViewportDoc.createShown(temp_Viewport);
					}
					else
					{
						throw Err.errM(temp_ViewportDoc);
					}
				}
				outer.doc = temp_ViewportDoc;
			}

			public ViewportMM(ViewportApplier a)
			{
				outer = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
			}
		}
	}
}
