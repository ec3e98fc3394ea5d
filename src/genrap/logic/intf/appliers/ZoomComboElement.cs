/*
 * Pairs a Zoom value with the text displayed for it, as an immutable element whose two fields are
 * checked against null. create and the two set methods run those checks, then return a fresh
 * instance. Equality uses Zoom.eq for the value and content comparison for the text. GetHashCode
 * combines both fields into a hash that is cached on first use.
 */
using java.lang;
namespace genrap.logic.intf.appliers {
	using System;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using System.Text;
	using java.io;

	using SchemaException=schema.runtime.err.SchemaException;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ZoomComboElement : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// The starting value of the hash, and its replacement when the combined result comes out
		/// as 0.
		/// </summary>
		private const int TYPE_HASH = 591192353;
		/// <summary>
		/// Stays 0 until GetHashCode first runs.
		/// </summary>
		private int hash;
		private readonly genrap.logic.intf.appliers.Zoom value;
		private readonly System.String display;
		
		private ZoomComboElement(genrap.logic.intf.appliers.Zoom value, System.String display) {
			this.hash = 0;
			this.value = value;
			this.display = display;
		}
		
		/// <summary>
		/// Both null checks run here and in the setters, so getValue and getDisplay never return
		/// null.
		/// </summary>
		public static genrap.logic.intf.appliers.ZoomComboElement create(genrap.logic.intf.appliers.Zoom value, System.String display) {
			SchemaException.ensure(value != null);
			SchemaException.ensure(display != null);
			return new genrap.logic.intf.appliers.ZoomComboElement(value, display);
		}
		
		public virtual genrap.logic.intf.appliers.Zoom getValue() {
			return this.value;
		}
		
		public virtual System.String getDisplay() {
			return this.display;
		}
		
		public virtual genrap.logic.intf.appliers.ZoomComboElement setValue(genrap.logic.intf.appliers.Zoom value) {
			SchemaException.ensure(value != null);
			// Keeps the receiver's display and replaces only value, so the receiver is unchanged.
			return new genrap.logic.intf.appliers.ZoomComboElement(value, this.display);
		}
		
		public virtual genrap.logic.intf.appliers.ZoomComboElement setDisplay(System.String display) {
			SchemaException.ensure(display != null);
			return new genrap.logic.intf.appliers.ZoomComboElement(this.value, display);
		}
		
		public override bool Equals(System.Object obj) {
			return obj is genrap.logic.intf.appliers.ZoomComboElement && this.eq((genrap.logic.intf.appliers.ZoomComboElement)obj);
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.ZoomComboElement obj) {
			// Both fields must match; the reference check skips the field comparisons when an
			// element is compared with itself.
			return obj != null && (this == obj || (genrap.logic.intf.appliers.ZoomComboElement.eqValue(this, obj) && genrap.logic.intf.appliers.ZoomComboElement.eqDisplay(this, obj)));
		}
		
		private static bool eqValue(genrap.logic.intf.appliers.ZoomComboElement o1, genrap.logic.intf.appliers.ZoomComboElement o2) {
			genrap.logic.intf.appliers.Zoom x = o1.getValue();
			genrap.logic.intf.appliers.Zoom y = o2.getValue();
			// Delegates to Zoom.eq, so whether two zoom values match follows that type's own rule.
			return x == null ? y == null : y != null && x.eq(y);
		}
		
		private static bool eqDisplay(genrap.logic.intf.appliers.ZoomComboElement o1, genrap.logic.intf.appliers.ZoomComboElement o2) {
			System.String x = o1.getDisplay();
			System.String y = o2.getDisplay();
			// Compares the text by content, the Java way, not by reference.
			return x == null ? y == null : y != null && com.ms.vjsharp.lang.StringImpl.equals(x, y);
		}
		
		public override System.String ToString() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("value=");
			// The cast to Object makes Append use the Zoom's own ToString.
			buf.Append((System.Object)this.getValue());
			buf.Append(", ");
			buf.Append("display=");
			buf.Append(this.getDisplay());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				// Each field's hash is offset by its own constant before the XOR, so swapping the
				// same hash between fields changes the result.
				int hash = TYPE_HASH;
				// Relies on value being non-null, which create and setValue guarantee.
				hash ^= this.value.GetHashCode() + -1593319903;
				// display is hashed by content the Java way, so two elements with equal text
				// contribute the same value here, in line with eqDisplay.
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.display) + -731907726;
				// 0 is reserved to mark that the hash is not cached yet.
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
