/*
 * Holds an immutable snapshot of a paged view: a logical rectangle (logX, logY, logW, logH), zoom
 * and page layout, the rendered document, caret and mouse cursor state, an optional rewind point,
 * the enabled actions and optional tab positions. Instances come only from create, which checks
 * the required references and then calls the private constructor. Each setX method returns a new
 * Viewport with one field replaced and every other field carried over from this one, so an
 * existing instance's fields never change. eq walks every field through the getters in declaration
 * order, and ToString prints the same fields in the same order.
 */
using System;

namespace genrap.logic.intf.appliers
{
	/// <summary>
	/// Field order has to stay in step across the constructor's parameter list, the argument lists
	/// of create and every setter, and the sequences in eq and ToString. Adding or removing a field
	/// means editing all of them, or a setter can silently pass a value into the wrong slot.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Viewport : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Only zoomVariant, renderView, caret, mouseCursor and enabled are checked, and each must
		/// be non-null to satisfy SchemaException.ensure. The ensure(true) calls pass
		/// unconditionally, so numeric and boolean arguments accept any value, including a zero or
		/// negative width or page number. rewindOrNull and tabsOrNull are stored unchecked and may
		/// be null.
		/// </summary>
		public static Viewport create(long logX, long logY, long logW, long logH, int firstPageNo, double zoom, ZoomVariant zoomVariant, long logXGap, long logYGap, int visiblePages, genrap.renderschema.RenderDoc renderView, genrap.logic.intf.types.CaretOption caret, genrap.logic.intf.types.MouseCursor mouseCursor, int caretPage, bool goToCaret, bool updateViewportWindow, genrap.logic.intf.types.Pnt rewindOrNull, ViewportActionsEnabled enabled, genrap.reportschema.RSHTabPosStyle tabsOrNull)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(zoomVariant != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(renderView != null);
			schema.runtime.err.SchemaException.ensure(caret != null);
			schema.runtime.err.SchemaException.ensure(mouseCursor != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(enabled != null);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewindOrNull, enabled, tabsOrNull);
		}
		
		public virtual long getLogX()
		{
			return logX;
		}
		
		public virtual long getLogY()
		{
			return logY;
		}
		
		public virtual long getLogW()
		{
			return logW;
		}
		
		public virtual long getLogH()
		{
			return logH;
		}
		
		public virtual int getFirstPageNo()
		{
			return firstPageNo;
		}
		
		public virtual double getZoom()
		{
			return zoom;
		}
		
		public virtual ZoomVariant getZoomVariant()
		{
			return zoomVariant;
		}
		
		public virtual long getLogXGap()
		{
			return logXGap;
		}
		
		public virtual long getLogYGap()
		{
			return logYGap;
		}
		
		public virtual int getVisiblePages()
		{
			return visiblePages;
		}
		
		public virtual genrap.renderschema.RenderDoc getRenderView()
		{
			return renderView;
		}
		
		public virtual genrap.logic.intf.types.CaretOption getCaret()
		{
			return caret;
		}
		
		public virtual genrap.logic.intf.types.MouseCursor getMouseCursor()
		{
			return mouseCursor;
		}
		
		public virtual int getCaretPage()
		{
			return caretPage;
		}
		
		public virtual bool getGoToCaret()
		{
			return goToCaret;
		}
		
		public virtual bool getUpdateViewportWindow()
		{
			return updateViewportWindow;
		}
		
		/// <summary>
		/// Returns null when no rewind point was set, so callers must test the result before using
		/// it.
		/// </summary>
		public virtual genrap.logic.intf.types.Pnt tryGetRewind()
		{
			return rewind;
		}
		
		public virtual ViewportActionsEnabled getEnabled()
		{
			return enabled;
		}
		
		/// <summary>
		/// Returns null when no tab positions were set, so callers must test the result before
		/// using it.
		/// </summary>
		public virtual genrap.reportschema.RSHTabPosStyle tryGetTabs()
		{
			return tabs;
		}
		
		/// <summary>
		/// Copies every field of this instance into a new Viewport and replaces only logX. This
		/// instance is left unchanged, so callers must keep the returned value. A chain such as
		/// v.setLogX(10).setLogY(20) builds two new objects, and the first is dropped once the
		/// second exists. The other primitive setters below work the same way.
		/// </summary>
		public virtual genrap.logic.intf.appliers.Viewport setLogX(long logX)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setLogY(long logY)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setLogW(long logW)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setLogH(long logH)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setFirstPageNo(int firstPageNo)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		/// <summary>
		/// Accepts any double, including zero, negative values and NaN. No range check happens here
		/// or in create.
		/// </summary>
		public virtual genrap.logic.intf.appliers.Viewport setZoom(double zoom)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		/// <summary>
		/// Repeats the null check from create, so no path through this class gives a Viewport a
		/// null zoomVariant. setRenderView, setCaret, setMouseCursor and setEnabled guard their
		/// fields the same way.
		/// </summary>
		public virtual genrap.logic.intf.appliers.Viewport setZoomVariant(ZoomVariant zoomVariant)
		{
			schema.runtime.err.SchemaException.ensure(zoomVariant != null);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setLogXGap(long logXGap)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setLogYGap(long logYGap)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setVisiblePages(int visiblePages)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setRenderView(genrap.renderschema.RenderDoc renderView)
		{
			schema.runtime.err.SchemaException.ensure(renderView != null);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setCaret(genrap.logic.intf.types.CaretOption caret)
		{
			schema.runtime.err.SchemaException.ensure(caret != null);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setMouseCursor(genrap.logic.intf.types.MouseCursor mouseCursor)
		{
			schema.runtime.err.SchemaException.ensure(mouseCursor != null);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setCaretPage(int caretPage)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setGoToCaret(bool goToCaret)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setUpdateViewportWindow(bool updateViewportWindow)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		/// <summary>
		/// No null check: passing null clears the rewind point, and tryGetRewind then returns null.
		/// </summary>
		public virtual genrap.logic.intf.appliers.Viewport setRewind(genrap.logic.intf.types.Pnt rewindOrNull)
		{
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewindOrNull, enabled, tabs);
		}
		
		public virtual genrap.logic.intf.appliers.Viewport setEnabled(ViewportActionsEnabled enabled)
		{
			schema.runtime.err.SchemaException.ensure(enabled != null);
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabs);
		}
		
		/// <summary>
		/// No null check: passing null clears the tab positions, and tryGetTabs then returns null.
		/// </summary>
		public virtual genrap.logic.intf.appliers.Viewport setTabs(genrap.reportschema.RSHTabPosStyle tabsOrNull)
		{
			return new genrap.logic.intf.appliers.Viewport(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewind, enabled, tabsOrNull);
		}
		
		/// <summary>
		/// The is test is false for null and for other types, so Equals(null) returns false without
		/// reaching eq. A Viewport argument goes on to the typed eq.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is genrap.logic.intf.appliers.Viewport && eq((genrap.logic.intf.appliers.Viewport) obj);
		}
		
		/// <summary>
		/// Cheap cases come first: null gives false, and the same reference gives true. Then each
		/// field comparer runs in declaration order, and the first mismatch returns false without
		/// fetching the later fields. Fields are read through the virtual getters, so a subclass
		/// that overrides a getter changes what is compared.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.appliers.Viewport obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!eqLogX(this, obj))
				return false;
			if (!eqLogY(this, obj))
				return false;
			if (!eqLogW(this, obj))
				return false;
			if (!eqLogH(this, obj))
				return false;
			if (!eqFirstPageNo(this, obj))
				return false;
			if (!eqZoom(this, obj))
				return false;
			if (!eqZoomVariant(this, obj))
				return false;
			if (!eqLogXGap(this, obj))
				return false;
			if (!eqLogYGap(this, obj))
				return false;
			if (!eqVisiblePages(this, obj))
				return false;
			if (!eqRenderView(this, obj))
				return false;
			if (!eqCaret(this, obj))
				return false;
			if (!eqMouseCursor(this, obj))
				return false;
			if (!eqCaretPage(this, obj))
				return false;
			if (!eqGoToCaret(this, obj))
				return false;
			if (!eqUpdateViewportWindow(this, obj))
				return false;
			if (!eqRewind(this, obj))
				return false;
			if (!eqEnabled(this, obj))
				return false;
			if (!eqTabs(this, obj))
				return false;
			return true;
		}
		
		
		/// <summary>
		/// Plain value comparison. eqLogY, eqLogW, eqLogH, eqFirstPageNo, eqLogXGap, eqLogYGap,
		/// eqVisiblePages, eqCaretPage, eqGoToCaret and eqUpdateViewportWindow follow the same
		/// pattern for their fields.
		/// </summary>
		private static bool eqLogX(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			long value_Renamed = o1.getLogX();
			long value2_Renamed = o2.getLogX();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqLogY(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			long value_Renamed = o1.getLogY();
			long value2_Renamed = o2.getLogY();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqLogW(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			long value_Renamed = o1.getLogW();
			long value2_Renamed = o2.getLogW();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqLogH(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			long value_Renamed = o1.getLogH();
			long value2_Renamed = o2.getLogH();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqFirstPageNo(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			int value_Renamed = o1.getFirstPageNo();
			int value2_Renamed = o2.getFirstPageNo();
			return value_Renamed == value2_Renamed;
		}

		
		/// <summary>
		/// Compares doubles with ==, so 0.0 and -0.0 count as equal, while NaN never equals NaN.
		/// Two distinct Viewports that both hold a NaN zoom are therefore unequal, but eq still
		/// reports the very same instance as equal through its reference check.
		/// </summary>
		private static bool eqZoom(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			double value_Renamed = o1.getZoom();
			double value2_Renamed = o2.getZoom();
			return value_Renamed == value2_Renamed;
		}

		
		/// <summary>
		/// Null-aware comparison: two nulls are equal, exactly one null is unequal, and otherwise
		/// ZoomVariant.eq decides. The casts to System.Object make the null tests plain reference
		/// checks that ignore any == operator the type might declare. The same shape is used for
		/// renderView, caret, mouseCursor, rewind, enabled and tabs.
		/// </summary>
		private static bool eqZoomVariant(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			ZoomVariant value_Renamed = o1.getZoomVariant();
			ZoomVariant value2_Renamed = o2.getZoomVariant();
			if ((System.Object) value_Renamed == null)
			{
				if ((System.Object) value2_Renamed != null)
					return false;
			}
			 else if ((System.Object) value2_Renamed == null || !value_Renamed.eq(value2_Renamed))
				 return false;
			return true;
		}

		
		private static bool eqLogXGap(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			long value_Renamed = o1.getLogXGap();
			long value2_Renamed = o2.getLogXGap();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqLogYGap(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			long value_Renamed = o1.getLogYGap();
			long value2_Renamed = o2.getLogYGap();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqVisiblePages(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			int value_Renamed = o1.getVisiblePages();
			int value2_Renamed = o2.getVisiblePages();
			return value_Renamed == value2_Renamed;
		}

		
		/// <summary>
		/// Delegates to RenderDoc.eq, so two Viewports holding different RenderDoc objects can
		/// still be equal if that method says the documents match.
		/// </summary>
		private static bool eqRenderView(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			genrap.renderschema.RenderDoc value_Renamed = o1.getRenderView();
			genrap.renderschema.RenderDoc value2_Renamed = o2.getRenderView();
			if ((System.Object) value_Renamed == null)
			{
				if ((System.Object) value2_Renamed != null)
					return false;
			}
			 else if ((System.Object) value2_Renamed == null || !value_Renamed.eq(value2_Renamed))
				 return false;
			return true;
		}

		
		private static bool eqCaret(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			genrap.logic.intf.types.CaretOption value_Renamed = o1.getCaret();
			genrap.logic.intf.types.CaretOption value2_Renamed = o2.getCaret();
			if ((System.Object) value_Renamed == null)
			{
				if ((System.Object) value2_Renamed != null)
					return false;
			}
			 else if ((System.Object) value2_Renamed == null || !value_Renamed.eq(value2_Renamed))
				 return false;
			return true;
		}

		
		private static bool eqMouseCursor(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			genrap.logic.intf.types.MouseCursor value_Renamed = o1.getMouseCursor();
			genrap.logic.intf.types.MouseCursor value2_Renamed = o2.getMouseCursor();
			if ((System.Object) value_Renamed == null)
			{
				if ((System.Object) value2_Renamed != null)
					return false;
			}
			 else if ((System.Object) value2_Renamed == null || !value_Renamed.eq(value2_Renamed))
				 return false;
			return true;
		}

		
		private static bool eqCaretPage(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			int value_Renamed = o1.getCaretPage();
			int value2_Renamed = o2.getCaretPage();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqGoToCaret(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			bool value_Renamed = o1.getGoToCaret();
			bool value2_Renamed = o2.getGoToCaret();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqUpdateViewportWindow(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			bool value_Renamed = o1.getUpdateViewportWindow();
			bool value2_Renamed = o2.getUpdateViewportWindow();
			return value_Renamed == value2_Renamed;
		}

		
		/// <summary>
		/// Rewind is optional, so this null branch is the common path: two Viewports without a
		/// rewind point are equal here, and one without differs from any that has one.
		/// </summary>
		private static bool eqRewind(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			genrap.logic.intf.types.Pnt value_Renamed = o1.tryGetRewind();
			genrap.logic.intf.types.Pnt value2_Renamed = o2.tryGetRewind();
			if ((System.Object) value_Renamed == null)
			{
				if ((System.Object) value2_Renamed != null)
					return false;
			}
			 else if ((System.Object) value2_Renamed == null || !value_Renamed.eq(value2_Renamed))
				 return false;
			return true;
		}

		
		private static bool eqEnabled(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			ViewportActionsEnabled value_Renamed = o1.getEnabled();
			ViewportActionsEnabled value2_Renamed = o2.getEnabled();
			if ((System.Object) value_Renamed == null)
			{
				if ((System.Object) value2_Renamed != null)
					return false;
			}
			 else if ((System.Object) value2_Renamed == null || !value_Renamed.eq(value2_Renamed))
				 return false;
			return true;
		}

		
		/// <summary>
		/// Tabs are optional, like rewind, so two nulls compare equal and a null against a set
		/// value compares unequal.
		/// </summary>
		private static bool eqTabs(genrap.logic.intf.appliers.Viewport o1, genrap.logic.intf.appliers.Viewport o2)
		{
			genrap.reportschema.RSHTabPosStyle value_Renamed = o1.tryGetTabs();
			genrap.reportschema.RSHTabPosStyle value2_Renamed = o2.tryGetTabs();
			if ((System.Object) value_Renamed == null)
			{
				if ((System.Object) value2_Renamed != null)
					return false;
			}
			 else if ((System.Object) value2_Renamed == null || !value_Renamed.eq(value2_Renamed))
				 return false;
			return true;
		}
		
		/// <summary>
		/// Output has the form {logX=..., logY=..., ..., tabs=...}, following field order and
		/// separated by ", ". The casts to System.Object select StringBuffer's Object overload,
		/// which writes null for an absent rewind or tabs and otherwise the value's own ToString
		/// text.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer builder = new java.lang.StringBuffer();
			builder.append("{");
			builder.append("logX=");
			builder.append(getLogX());
			builder.append(", ");
			builder.append("logY=");
			builder.append(getLogY());
			builder.append(", ");
			builder.append("logW=");
			builder.append(getLogW());
			builder.append(", ");
			builder.append("logH=");
			builder.append(getLogH());
			builder.append(", ");
			builder.append("firstPageNo=");
			builder.append(getFirstPageNo());
			builder.append(", ");
			builder.append("zoom=");
			builder.append(getZoom());
			builder.append(", ");
			builder.append("zoomVariant=");
			builder.append((System.Object) getZoomVariant());
			builder.append(", ");
			builder.append("logXGap=");
			builder.append(getLogXGap());
			builder.append(", ");
			builder.append("logYGap=");
			builder.append(getLogYGap());
			builder.append(", ");
			builder.append("visiblePages=");
			builder.append(getVisiblePages());
			builder.append(", ");
			builder.append("renderView=");
			builder.append((System.Object) getRenderView());
			builder.append(", ");
			builder.append("caret=");
			builder.append((System.Object) getCaret());
			builder.append(", ");
			builder.append("mouseCursor=");
			builder.append((System.Object) getMouseCursor());
			builder.append(", ");
			builder.append("caretPage=");
			builder.append(getCaretPage());
			builder.append(", ");
			builder.append("goToCaret=");
			builder.append(getGoToCaret());
			builder.append(", ");
			builder.append("updateViewportWindow=");
			builder.append(getUpdateViewportWindow());
			builder.append(", ");
			builder.append("rewind=");
			builder.append((System.Object) tryGetRewind());
			builder.append(", ");
			builder.append("enabled=");
			builder.append((System.Object) getEnabled());
			builder.append(", ");
			builder.append("tabs=");
			builder.append((System.Object) tryGetTabs());
			builder.append("}");
			return builder.ToString();
		}
		
		/// <summary>
		/// Returns the shallow copy made by base.MemberwiseClone. Numbers and flags are copied,
		/// while renderView, caret, mouseCursor and the other referenced objects are shared with
		/// this instance.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Stores the arguments without any checks. Validation lives in create and the setters,
		/// which are the only callers because the constructor is private.
		/// </summary>
		private Viewport(long logX, long logY, long logW, long logH, int firstPageNo, double zoom, ZoomVariant zoomVariant, long logXGap, long logYGap, int visiblePages, genrap.renderschema.RenderDoc renderView, genrap.logic.intf.types.CaretOption caret, genrap.logic.intf.types.MouseCursor mouseCursor, int caretPage, bool goToCaret, bool updateViewportWindow, genrap.logic.intf.types.Pnt rewind, ViewportActionsEnabled enabled, genrap.reportschema.RSHTabPosStyle tabs)
		{
			hash = 0;
			this.logX = logX;
			this.logY = logY;
			this.logW = logW;
			this.logH = logH;
			this.firstPageNo = firstPageNo;
			this.zoom = zoom;
			this.zoomVariant = zoomVariant;
			this.logXGap = logXGap;
			this.logYGap = logYGap;
			this.visiblePages = visiblePages;
			this.renderView = renderView;
			this.caret = caret;
			this.mouseCursor = mouseCursor;
			this.caretPage = caretPage;
			this.goToCaret = goToCaret;
			this.updateViewportWindow = updateViewportWindow;
			this.rewind = rewind;
			this.enabled = enabled;
			this.tabs = tabs;
		}
		
		private const int TYPE_HASH = 1261329606;
		private int hash;
		
		/// <summary>
		/// All value fields are readonly and set once in the constructor. A change is made only by
		/// building a new instance through a setter.
		/// </summary>
		private readonly long logX;
		private readonly long logY;
		
		private readonly long logW;
		private readonly long logH;

		private readonly int firstPageNo;
		private readonly double zoom;
		private readonly ZoomVariant zoomVariant;
		
		private readonly long logXGap;
		private readonly long logYGap;
		private readonly int visiblePages;
		
		private readonly genrap.renderschema.RenderDoc renderView;
		
		private readonly genrap.logic.intf.types.CaretOption caret;
		private readonly genrap.logic.intf.types.MouseCursor mouseCursor;
		
		private readonly int caretPage;
		private readonly bool goToCaret;
		private readonly bool updateViewportWindow;
		
		/// <summary>
		/// rewind and tabs are the only reference fields that may hold null, because create and the
		/// setters reject null for the others.
		/// </summary>
		private readonly genrap.logic.intf.types.Pnt rewind;
		
		private readonly ViewportActionsEnabled enabled;
		
		private readonly genrap.reportschema.RSHTabPosStyle tabs;
	}
}
