/*
 * Immutable list of XPathPath values wrapped around an ObjectArray; every changing method returns
 * a new XPathSelector built from the array call's result and never reassigns the readonly field.
 * Equality and hash are delegated to the array.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.erschema
{
	public class XPathSelector: schema.runtime.datatypes.ImmObject
	{
		readonly ObjectArray arr;
		private XPathSelector(ObjectArray arr) {
			this.arr = arr;
		}
		public XPathSelector(): this(ObjectArray.ZERO) { }
		/// <summary>
		/// Shared empty selector; the public constructor builds an equivalent one on the same
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly XPathSelector EMPTY = new XPathSelector(ObjectArray.ZERO);
		public virtual bool eq(XPathSelector obj) {
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) { return ((obj is XPathSelector) && eq((XPathSelector)obj)); }
		public virtual int size() { return this.arr.size(); }
		public virtual XPathSelector add(XPathPath elem) {
			// Null paths are refused here and in put and insert, so elements added through these
			// methods are never null.
			SchemaException.ensure(elem != null);
			return new XPathSelector(this.arr.add(elem));
		}
		public virtual XPathSelector put(int i, XPathPath elem) {
			SchemaException.ensure(elem != null);
			return new XPathSelector(this.arr.put(i, elem));
		}
		public virtual XPathSelector insert(int pos, XPathPath elem) {
			SchemaException.ensure(elem != null);
			return new XPathSelector(this.arr.insert(pos, elem));
		}
		public virtual XPathSelector remove(int index) {
			return new XPathSelector(this.arr.remove(index));
		}
		public virtual XPathSelector move(int oldpos, int newpos) {
			return new XPathSelector(this.arr.move(oldpos, newpos));
		}
		public virtual XPathSelector concat(XPathSelector obj) {
			// Appends obj's paths one at a time, creating one intermediate selector per element;
			// with an empty obj the loop does nothing and this same instance is returned.
			XPathSelector list = this;
			for (int i = 0; i < obj.size(); i++)
			{
				list = list.add(obj.get(i));
			}
			return list;
		}
		public virtual XPathPath get(int ix) {
			XPathPath ret = (XPathPath)this.arr.get(ix);
			return (ret);
		}
		public virtual int find(XPathPath elem) {
			return this.arr.find(elem);
		}
		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i++) {
				sb.Append(get(i));
				// The separator goes only between elements, so two paths print as [a, b] and none
				// as [].
				if (i < size() - 1) { sb.Append(", "); }
			}
			sb.Append("]");
			return (sb).ToString();
		}
		public override int GetHashCode() { return this.arr.GetHashCode(); }
		public virtual Object MemberwiseClone() {
			return (base.MemberwiseClone());
		}
	}
}
