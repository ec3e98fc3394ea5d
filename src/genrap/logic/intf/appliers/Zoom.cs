/*
 * Represents a zoom setting as one of three variants held in an integer tag: 0 is a normal zoom
 * carrying a boxed double, and 1 (page width) and 2 (all page) carry no payload. The factories
 * build a fresh instance for each normal zoom but return shared singletons for the other two.
 * Every query, match and ToString branch tests the tag in the same order. Equality compares the
 * tag and the payload, and the hash is computed once and cached in a field where zero means not
 * yet computed.
 */
using java.lang;
namespace genrap.logic.intf.appliers {
	using System;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.io;

	using SchemaException=schema.runtime.err.SchemaException;
	using ocean.common;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Zoom : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared singletons for the two payload-free modes.
		/// </summary>
		private static readonly genrap.logic.intf.appliers.Zoom CONST_PAGEWIDTH = new Zoom(1);
		private static readonly genrap.logic.intf.appliers.Zoom CONST_ALLPAGE = new Zoom(2);
		/// <summary>
		/// Set only by the constructors; value is non-null only for variant 0.
		/// </summary>
		private int variant;
		private System.Object value;
		private const int TYPE_HASH = 2791411;
		private int hash;
		
		private Zoom(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// ensure rejects a null payload, so an instance built here always holds a value.
		/// </summary>
		private Zoom(int variant, System.Object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static genrap.logic.intf.appliers.Zoom createNormal(double value) {
			// Boxing as java.lang.Double makes equality follow Double.equals, where NaN equals
			// NaN, unlike the == used in ViewportDim.
			return new genrap.logic.intf.appliers.Zoom(0, new java.lang.Double(value));
		}
		
		public static genrap.logic.intf.appliers.Zoom createPageWidth() {
			return CONST_PAGEWIDTH;
		}
		
		public static genrap.logic.intf.appliers.Zoom createAllPage() {
			return CONST_ALLPAGE;
		}

		public virtual bool isNormal() {
			return variant == 0;
		}
		
		/// <summary>
		/// Fails through ensure for page width or all page, which have no double to return.
		/// </summary>
		public virtual double asNormal() {
			SchemaException.ensure(this.isNormal());
			return ((java.lang.Double)value).doubleValue();
		}
		
		public virtual bool isPageWidth() {
			return variant == 1;
		}
		
		public virtual bool isAllPage() {
			return variant == 2;
		}
		
		/// <summary>
		/// Accepts the three known tags without doing anything; any other tag value raises Err.errM
		/// with this instance.
		/// </summary>
		public virtual void match() {
			if (this.isNormal()) {
			}
			else {
				if (this.isPageWidth()) {
				}
				else {
					if (this.isAllPage()) {
					}
					else {
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}
		
		/// <summary>
		/// Only normal has a payload to read. The other modes are just recognised.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isNormal()) {
				this.asNormal();
			}
			else {
				if (this.isPageWidth()) {
				}
				else {
					if (this.isAllPage()) {
					}
					else {
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}
		
		public override System.String ToString() {
			if (this.isNormal()) {
				return new java.lang.StringBuffer().append("normal(").append(this.asNormal()).append(")").ToString();
			}
			else {
				if (this.isPageWidth()) {
					return "pageWidth";
				}
				else {
					if (this.isAllPage()) {
						return "allPage";
					}
					else {
						throw SchemaException.err();
					}
				}
			}
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.Zoom obj) {
			// The payload-free modes have null values on both sides, so the tag alone decides. For
			// two normal zooms the boxed doubles decide, so calling createNormal(1.5) twice gives
			// distinct instances that are still equal.
			return obj != null && (this == obj || (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))));
		}
		
		public override bool Equals(System.Object obj) {
			return obj is genrap.logic.intf.appliers.Zoom && this.eq((genrap.logic.intf.appliers.Zoom)obj);
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				// Seeds are 1601, 1523 and 1447 for variants 0, 1 and 2.
				int hash = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					System.Object o = this.value;
					hash ^= (System.Int32)(o is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
				}
				else {
					hash ^= TYPE_HASH;
				}
				// A zero result would look uncomputed on the next call, so it is stored as
				// TYPE_HASH instead.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			// The copy shares the value reference and keeps any cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
