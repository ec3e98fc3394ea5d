/*
 * Represents one of three chart error kinds as a tagged value: axe (variant 0), serie (variant 1)
 * and condSel (variant 2), which carries a CondSelName. The axe and serie instances are shared
 * constants, while each condSel call builds a new instance. Callers test the kind with the is
 * methods and read the payload through asCondSel, which fails unless the variant is condSel.
 * Equality compares the variant and then the payload.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using genrap.odl.intf.types.datatypes;
using ocean.common;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using System;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ChartError : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -539877142;
		private int hash;
		/// <summary>
		/// Shared instances for the variants without a payload, so createAxe and createSerie always
		/// return the same objects.
		/// </summary>
		private static readonly genrap.reportschema.ChartError CONST_AXE = new genrap.reportschema.ChartError(0);
		private static readonly genrap.reportschema.ChartError CONST_SERIE = new genrap.reportschema.ChartError(1);
		private readonly System.Int32 variant;
		private readonly System.Object value;
		private ChartError(System.Int32 variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Used for variants that carry a payload, and refuses a null value.
		/// </summary>
		private ChartError(System.Int32 variant, System.Object value) {
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.reportschema.ChartError createAxe() {
			return genrap.reportschema.ChartError.CONST_AXE;
		}
		public static genrap.reportschema.ChartError createSerie() {
			return genrap.reportschema.ChartError.CONST_SERIE;
		}
		public static genrap.reportschema.ChartError createCondSel(genrap.reportschema.CondSelName value) {
			return new ChartError(2, value);
		}
		/// <summary>
		/// Convenience path that wraps a plain name in a CondSelName before building the condSel
		/// variant.
		/// </summary>
		public static genrap.reportschema.ChartError mkCondSel(System.String name) {
			return createCondSel(genrap.reportschema.CondSelName.create(name));
		}
		public virtual System.Boolean isAxe() {
			return this.variant == 0;
		}
		public virtual System.Boolean isSerie() {
			return this.variant == 1;
		}
		public virtual System.Boolean isCondSel() {
			return this.variant == 2;
		}
		public virtual genrap.reportschema.CondSelName asCondSel() {
			// Throws through SchemaException.ensure when called on axe or serie.
			schema.runtime.err.SchemaException.ensure(this.isCondSel());
			return (genrap.reportschema.CondSelName)this.value;
		}
		public virtual void match() {
			if (isAxe()) {
			} else if (isSerie()) {
			} else if (isCondSel()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Like match, except that the condSel branch also calls asCondSel.
		/// </summary>
		public virtual void matchUnpack() {
			if (isAxe()) {
			} else if (isSerie()) {
			} else if (isCondSel()) {
				this.asCondSel();
			} else {
				// Any variant outside 0 to 2 ends here with the error built by Err.errM.
				throw ocean.common.Err.errM(this);
			}
		}
		public override System.String ToString() {
			if (isAxe()) {
				return "axe";
			} else if (isSerie()) {
				return "serie";
			} else if (isCondSel()) {
				// Renders as condSel(...) with the CondSelName's own text inside the parentheses.
				return new java.lang.StringBuffer().append("condSel").append("(").append(this.asCondSel()).append(")").ToString();
			} else {
				throw schema.runtime.err.SchemaException.err();
			}
		}
		public virtual System.Boolean eq(ChartError obj) {
			if (obj == null) {
				return false;
			} else if ((Object)this == (Object)obj) {
				return true;
			} else return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
		}
		public override System.Boolean Equals(System.Object obj) {
			return (obj is ChartError) && eq((ChartError)obj);
		}
		public override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				// Gives each variant a different base: 1601 for axe, 1*(1-79)+1601 = 1523 for
				// serie, and 2*(2-79)+1601 = 1447 for condSel.
				int hashValue = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					// Only condSel has a payload here, and its hash is folded in through
					// StringImpl or ObjectImpl hashCode depending on its runtime type.
					hashValue = hashValue ^ (this.value is System.String ? (com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value)) : (com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
					this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
				} else {
					// The payload-free variants mix in TYPE_HASH instead, and in both branches a
					// zero result is replaced so that the cache marker 0 is never stored.
					hashValue = hashValue ^ TYPE_HASH;
					this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
				}
			}
			return this.hash;
		}
	}
}
