/*
 * Holds red, green and blue components as an immutable triple; create and the three setters each
 * return a new instance. Equality compares the three components in turn, and GetHashCode mixes all
 * of them into a value cached in hash. No range is checked, so any int is accepted as a component.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using schema.runtime;

using ocean.common;

using StringBuffer = java.lang.StringBuffer;
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RGBColor : ImmObject
	{
		private const int TYPE_HASH = 1719592630;
		private int hash = 0;
		private readonly int r;
		private readonly int g;
		private readonly int b;
		private RGBColor(int r, int g, int b) {
			this.r = r;
			this.g = g;
			this.b = b;
		}
		public static RGBColor create(int r, int g, int b) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RGBColor(r, g, b);
		}
		public virtual int getR() {
			return r;
		}
		public virtual int getG() {
			return g;
		}
		public virtual int getB() {
			return b;
		}
		/// <summary>
		/// Copies the other two components unchanged. For example, create(10, 20, 30).setR(255)
		/// yields {r=255, g=20, b=30} and leaves the original as it was.
		/// </summary>
		public virtual RGBColor setR(int r) {
			SchemaException.ensure(true);
			return new RGBColor(r, g, b);
		}
		public virtual RGBColor setG(int g) {
			SchemaException.ensure(true);
			return new RGBColor(r, g, b);
		}
		public virtual RGBColor setB(int b) {
			SchemaException.ensure(true);
			return new RGBColor(r, g, b);
		}
		public override bool Equals(Object obj) {
			return (obj is RGBColor ? eq((RGBColor)obj) : false);
		}
		public virtual bool eq(RGBColor obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Components are compared in r, g, b order, and the comparison stops at the first
			// mismatch.
			return (eqR(this, obj) && 
				eqG(this, obj) && 
				eqB(this, obj));
		}
		private static bool eqR(RGBColor o1, RGBColor o2) {
			int v1 = o1.getR();
			int v2 = o2.getR();
			return v1==v2;
		}
		private static bool eqG(RGBColor o1, RGBColor o2) {
			int v1 = o1.getG();
			int v2 = o2.getG();
			return v1==v2;
		}
		private static bool eqB(RGBColor o1, RGBColor o2) {
			int v1 = o1.getB();
			int v2 = o2.getB();
			return v1==v2;
		}
		/// <summary>
		/// Produces text such as {r=10, g=20, b=30}, which RGBColors.ToString places inside its
		/// brackets.
		/// </summary>
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("r="); sb.append(getR()); sb.append(", ");
			sb.append("g="); sb.append(getG()); sb.append(", ");
			sb.append("b="); sb.append(getB()); sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				// Each component is shifted by its own constant before the XOR. The result is
				// computed once, and a zero outcome is replaced by the type constant so that zero
				// keeps meaning "not yet computed".
				int h = 1719592630;
				h ^= r + -874699486;
				h ^= g + -874699497;
				h ^= b + -874699502;
				hash = (h!=0 ? h : 1719592630);
			}
			return hash;
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
