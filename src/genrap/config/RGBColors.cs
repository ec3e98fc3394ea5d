/*
 * An immutable list of RGBColor built on an ObjectArray. Every change method wraps the array
 * returned by the matching ObjectArray call in a new RGBColors, and the receiver keeps its old
 * contents. Equality and hashing go straight to the array, and get casts each element back to
 * RGBColor.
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
	public class RGBColors : ImmObject
	{

		/// <summary>
		/// Shared empty list; the public constructor also starts from ObjectArray.ZERO.
		/// </summary>
		public static readonly RGBColors EMPTY = new RGBColors();
		private readonly ObjectArray arr;
		private RGBColors(ObjectArray arr) {
			this.arr = arr;
		}
		public RGBColors() : this(ObjectArray.ZERO) {
		}
		/// <summary>
		/// Reads obj.arr directly, so a null argument throws here; Equals returns false for null
		/// before reaching it.
		/// </summary>
		public virtual bool eq(RGBColors obj) {
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) {
			return (obj is RGBColors ? eq((RGBColors)obj) : false);
		}
		public virtual int size() {
			return arr.size();
		}
		/// <summary>
		/// add, put and insert refuse null, so every element stored through them is a non-null
		/// RGBColor that get can cast back.
		/// </summary>
		public virtual RGBColors add(RGBColor elem) {
			SchemaException.ensure(elem!=null);
			return new RGBColors(arr.add(elem));
		}
		public virtual RGBColors put(int i, RGBColor elem) {
			SchemaException.ensure(elem!=null);
			return new RGBColors(arr.put(i, elem));
		}
		public virtual RGBColors insert(int pos, RGBColor elem) {
			SchemaException.ensure(elem!=null);
			return new RGBColors(arr.insert(pos, elem));
		}
		public virtual RGBColors remove(int index) {
			return new RGBColors(arr.remove(index));
		}
		public virtual RGBColors move(int oldpos, int newpos) {
			return new RGBColors(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one by one through add, making a new list per element. A
		/// 2-element list concatenated with a 3-element list returns 5 elements in order, and an
		/// empty obj returns this itself.
		/// </summary>
		public virtual RGBColors concat(RGBColors obj) {
			RGBColors result = this;
			for (int i = 0; i < obj.size(); i++) {
				result = result.add(obj.get(i));
			}
			return result;
		}
		public virtual RGBColor get(int ix) {
			return (RGBColor)arr.get(ix);
		}
		public virtual int find(RGBColor elem) {
			return arr.find(elem);
		}
		/// <summary>
		/// Two colours print as [{r=1, g=2, b=3}, {r=4, g=5, b=6}]; an empty list gives [].
		/// </summary>
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i=0 ; i<size() ; ++i) {
				sb.append(get(i));
				if (i < size() -1) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
