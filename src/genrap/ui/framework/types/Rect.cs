/*
 * Immutable rectangle of four ints: x, y, w and h. Instances come from create. Each setter returns
 * a new Rect with one field replaced and the others copied from the receiver. Equality compares
 * all four fields through per-field helpers, and the hash code is computed lazily from the same
 * four fields, so equal rectangles hash alike.
 */
using System;
using java.lang;
using genrap.ui.brireRelmpLib.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

#region Imports

using java.awt;
using com.ms.vjsharp.lang;

#endregion

namespace genrap.ui.framework.types 
{
	public class Rect : ImmObject 
	{
		#region Hash

		private const int TYPE_HASH = 2543108;
		/// <summary>
		/// Holds the cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;

		#endregion

		#region Fields
		
		private readonly int x;
		private readonly int y;
		private readonly int w;
		private readonly int h;
		
		private Rect(int x, int y, int w, int h) 
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
		}

		#endregion

		#region Factories

		public static Rect create(int x, int y, int w, int h) 
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}

		#endregion 

		#region Field getters

		public virtual int getX() { return x; }
		public virtual int getY() { return y; }
		public virtual int getW() { return w; }
		public virtual int getH() { return h; }

		#endregion

		#region Field setters

		/// <summary>
		/// The parameter shadows the field, so the new Rect takes the argument for x and the
		/// receiver's y, w and h. For example, {1,2,3,4}.setX(9) gives {9,2,3,4}, and the original
		/// is left unchanged.
		/// </summary>
		public virtual Rect setX(int x) {
			SchemaException.ensure(true);
			return new Rect(x, y, w, h); 
		}
		public virtual Rect setY(int y) {
			SchemaException.ensure(true);
			return new Rect(x, y, w, h); 
		}
		public virtual Rect setW(int w) {
			SchemaException.ensure(true);
			return new Rect(x, y, w, h); 
		}
		public virtual Rect setH(int h) {
			SchemaException.ensure(true);
			return new Rect(x, y, w, h); 
		}

		#endregion

		#region equals

		public override bool Equals(Object obj) 
		{
			return obj is Rect && eq((Rect)obj);
		}

		public virtual bool eq(Rect obj) 
		{
			if(obj == null) return false;
			if(this == obj) return true;
			// Stops at the first differing field, checking in x, y, w, h order.
			return eqX(this, obj)
				&& eqY(this, obj)
				&& eqW(this, obj)
				&& eqH(this, obj);
		}

		private static bool eqX(Rect o1, Rect o2) 
		{
			int v1 = o1.getX(),
				v2 = o2.getX();
			return v1 == v2;
		}

		private static bool eqY(Rect o1, Rect o2) 
		{
			int v1 = o1.getY(),
				v2 = o2.getY();
			return v1 == v2;
		}

		private static bool eqW(Rect o1, Rect o2) 
		{
			int v1 = o1.getW(),
				v2 = o2.getW();
			return v1 == v2;
		}

		private static bool eqH(Rect o1, Rect o2) 
		{
			int v1 = o1.getH(),
				v2 = o2.getH();
			return v1 == v2;
		}
		#endregion

		#region toString

		/// <summary>
		/// Produces text such as "{x=1, y=2, w=3, h=4}" for create(1, 2, 3, 4).
		/// </summary>
		public override string ToString() 
		{
			StringBuffer str = new StringBuffer();
			str.append("{");
			str.append("x").append("=").append(getX());
			str.append(", ");
			str.append("y").append("=").append(getY());
			str.append(", ");
			str.append("w").append("=").append(getW());
			str.append(", ");
			str.append("h").append("=").append(getH());
			str.append("}");
			return str.ToString();
		}
		#endregion

		#region hashCode

		/// <summary>
		/// Each field is offset by its own constant before the XOR, so the same number in x and in
		/// y contributes different bits. A final 0 is replaced by TYPE_HASH because 0 marks the
		/// cache as empty.
		/// </summary>
		public override int GetHashCode() 
		{
			if(hash == 0) 
			{
				hash = TYPE_HASH;
				hash = hash ^ (x + -874699480);
				hash = hash ^ (y + -874699479);
				hash = hash ^ (w + -874699481);
				hash = hash ^ (h + -874699496);
				if(hash==0) { hash = TYPE_HASH; }
			}
			return hash;
		}
		#endregion

		#region Clone

		public virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
