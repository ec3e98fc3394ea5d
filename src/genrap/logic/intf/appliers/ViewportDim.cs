/*
 * Holds an immutable width, height and zoom triple: create and the three set methods each build a
 * new instance, and no method changes a field after construction. Equality compares all three
 * fields with plain ==, one private helper per field, and ToString prints them as {w=..., h=...,
 * zoom=...}.
 */
using java.lang;
namespace genrap.logic.intf.appliers {
	using System;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.io;

	using SchemaException=schema.runtime.err.SchemaException;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ViewportDim : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -398511646;
		private int hash;
		/// <summary>
		/// Width and height are longs and may take any value, zero and negative included, since
		/// create rejects none.
		/// </summary>
		private readonly long w;
		private readonly long h;
		private readonly double zoom;
		
		private ViewportDim(long w, long h, double zoom) {
			this.hash = 0;
			this.w = w;
			this.h = h;
			this.zoom = zoom;
		}
		
		public static genrap.logic.intf.appliers.ViewportDim create(long w, long h, double zoom) {
			// These checks always pass: no value of w, h or zoom is rejected.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.ViewportDim(w, h, zoom);
		}
		
		public virtual long getW() {
			return this.w;
		}
		
		public virtual long getH() {
			return this.h;
		}
		
		public virtual double getZoom() {
			return this.zoom;
		}
		
		/// <summary>
		/// Returns a new instance. The receiver is never changed.
		/// </summary>
		public virtual genrap.logic.intf.appliers.ViewportDim setW(long w) {
			// Copies h and zoom from the receiver and replaces only w; setH and setZoom follow the
			// same pattern for their own field.
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.ViewportDim(w, this.h, this.zoom);
		}
		
		public virtual genrap.logic.intf.appliers.ViewportDim setH(long h) {
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.ViewportDim(this.w, h, this.zoom);
		}
		
		public virtual genrap.logic.intf.appliers.ViewportDim setZoom(double zoom) {
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.ViewportDim(this.w, this.h, zoom);
		}
		
		public override bool Equals(System.Object obj) {
			return obj is genrap.logic.intf.appliers.ViewportDim && this.eq((genrap.logic.intf.appliers.ViewportDim)obj);
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.ViewportDim obj) {
			// The reference check comes first, so an instance compared with itself is equal even
			// when its zoom is NaN.
			return obj != null && (this == obj || (genrap.logic.intf.appliers.ViewportDim.eqW(this, obj) && genrap.logic.intf.appliers.ViewportDim.eqH(this, obj) && genrap.logic.intf.appliers.ViewportDim.eqZoom(this, obj)));
		}
		
		private static bool eqW(genrap.logic.intf.appliers.ViewportDim o1, genrap.logic.intf.appliers.ViewportDim o2) {
			long x = o1.getW();
			long y = o2.getW();
			return x == y;
		}
		
		private static bool eqH(genrap.logic.intf.appliers.ViewportDim o1, genrap.logic.intf.appliers.ViewportDim o2) {
			long x = o1.getH();
			long y = o2.getH();
			return x == y;
		}
		
		private static bool eqZoom(genrap.logic.intf.appliers.ViewportDim o1, genrap.logic.intf.appliers.ViewportDim o2) {
			double x = o1.getZoom();
			double y = o2.getZoom();
			// A plain == on doubles, so NaN zooms are never equal and 0.0 equals -0.0.
			return x == y;
		}
		
		public override System.String ToString() {
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("w=");
			buf.append(this.getW());
			buf.append(", ");
			buf.append("h=");
			buf.append(this.getH());
			buf.append(", ");
			buf.append("zoom=");
			// Appended in number form, so create(800, 600, 1.5) prints {w=800, h=600, zoom=1.5}.
			buf.append(this.getZoom());
			buf.append("}");
			return buf.ToString();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
