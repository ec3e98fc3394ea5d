/*
 * Holds one of two viewport states in a single tagged object: a ViewportDim when hidden (variant
 * 0) or a Viewport when shown (variant 1), both kept in the same Object field. The create and mk
 * factories are the only way to build one, and they fix the tag together with the payload. Callers
 * test the tag with isHidden or isShown before calling the matching asHidden or asShown cast.
 * Equality and the lazily cached hash both combine the tag and the payload.
 */
namespace genrap.logic.intf.appliers {
	using System;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using System.Text;
	using java.io;

	using genrap.logic.intf.types;
	using genrap.renderschema;
	using genrap.reportschema;
	using SchemaException=schema.runtime.err.SchemaException;
	using ocean.common;
	using schema.runtime.datatypes;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ViewportDoc : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Tag picked by the factories: 0 means value is a ViewportDim, 1 means it is a Viewport.
		/// </summary>
		private int variant;
		private System.Object value;
		private const int TYPE_HASH = -398511470;
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Private, so the tag and payload type always match the factory used; a null payload is
		/// checked with SchemaException.ensure.
		/// </summary>
		private ViewportDoc(int variant, System.Object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static genrap.logic.intf.appliers.ViewportDoc createHidden(genrap.logic.intf.appliers.ViewportDim value) {
			return new genrap.logic.intf.appliers.ViewportDoc(0, value);
		}
		
		public static genrap.logic.intf.appliers.ViewportDoc createShown(genrap.logic.intf.appliers.Viewport value) {
			return new genrap.logic.intf.appliers.ViewportDoc(1, value);
		}
		
		/// <summary>
		/// Convenience factory that builds the ViewportDim from its raw width, height and zoom.
		/// </summary>
		public static genrap.logic.intf.appliers.ViewportDoc mkHidden(long w, long h, double zoom) {
			return genrap.logic.intf.appliers.ViewportDoc.createHidden(genrap.logic.intf.appliers.ViewportDim.create(w, h, zoom));
		}
		
		/// <summary>
		/// Passes every argument in order to Viewport.create and tags the result as shown.
		/// </summary>
		public static genrap.logic.intf.appliers.ViewportDoc mkShown(long logX, long logY, long logW, long logH, int firstPageNo, double zoom, genrap.logic.intf.appliers.ZoomVariant zoomVariant, long logXGap, long logYGap, int visiblePages, genrap.renderschema.RenderDoc renderView, genrap.logic.intf.types.CaretOption caret, genrap.logic.intf.types.MouseCursor mouseCursor, int caretPage, bool goToCaret, bool updateViewportWindow, genrap.logic.intf.types.Pnt rewindOrNull, genrap.logic.intf.appliers.ViewportActionsEnabled enabled, genrap.reportschema.RSHTabPosStyle tabsOrNull) {
			return genrap.logic.intf.appliers.ViewportDoc.createShown(genrap.logic.intf.appliers.Viewport.create(logX, logY, logW, logH, firstPageNo, zoom, zoomVariant, logXGap, logYGap, visiblePages, renderView, caret, mouseCursor, caretPage, goToCaret, updateViewportWindow, rewindOrNull, enabled, tabsOrNull));
		}

		public virtual bool isHidden() {
			return variant == 0;
		}
		
		/// <summary>
		/// The tag is checked with SchemaException.ensure before the cast, so call this only after
		/// isHidden returns true.
		/// </summary>
		public virtual genrap.logic.intf.appliers.ViewportDim asHidden() {
			SchemaException.ensure(this.isHidden());
			return (genrap.logic.intf.appliers.ViewportDim)value;
		}
		
		public virtual bool isShown() {
			return variant == 1;
		}
		
		public virtual genrap.logic.intf.appliers.Viewport asShown() {
			SchemaException.ensure(this.isShown());
			return (genrap.logic.intf.appliers.Viewport)value;
		}
		
		/// <summary>
		/// Returns without doing anything for either known tag; any other tag value reaches
		/// ocean.common.Err.errM.
		/// </summary>
		public virtual void match() {
			if (this.isHidden()) {
			}
			else {
				if (this.isShown()) {
				}
				else {
					throw ocean.common.Err.errM(this);
				}
			}
		}
		
		/// <summary>
		/// Like match, but also runs the checked accessor for the current tag.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isHidden()) {
				this.asHidden();
			}
			else {
				if (this.isShown()) {
					this.asShown();
				}
				else {
					throw ocean.common.Err.errM(this);
				}
			}
		}
		
		public override System.String ToString() {
			if (this.isHidden()) {
				return new System.Text.StringBuilder().Append("hidden(").Append((System.Object)this.asHidden()).Append(")").ToString();
			}
			else {
				if (this.isShown()) {
					return new System.Text.StringBuilder().Append("shown(").Append((System.Object)this.asShown()).Append(")").ToString();
				}
				else {
					throw SchemaException.err();
				}
			}
		}
		
		/// <summary>
		/// Two instances are equal only if they have the same tag and their payloads are equal by
		/// Equals; the same reference is equal at once.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.appliers.ViewportDoc obj) {
			return obj != null && (this == obj || (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))));
		}
		
		public override bool Equals(System.Object obj) {
			return obj is genrap.logic.intf.appliers.ViewportDoc && this.eq((genrap.logic.intf.appliers.ViewportDoc)obj);
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				// The tag alone gives the seed: variant 0 yields 1601 and variant 1 yields
				// 1*(1-79)+1601 = 1523. The payload hash is then XORed in.
				int hash = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					System.Object o = this.value;
					hash ^= (System.Int32)(o is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
				}
				else {
					hash ^= TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH, because 0 marks the cache as empty and
				// would otherwise force a recompute on every call.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			// Runs the vjsharp ObjectImpl.clone hook on this object before the base shallow copy
			// is returned.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
