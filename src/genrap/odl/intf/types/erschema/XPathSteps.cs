/*
 * Immutable ordered list of XPathStep values held in an ObjectArray; every changing method wraps
 * the array call's result in a new XPathSteps and never reassigns the readonly field. XPathPath
 * holds one of these, and its equality and hash come straight from the array.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.erschema
{
	public class XPathSteps: schema.runtime.datatypes.ImmObject
	{
		readonly ObjectArray arr;
		private XPathSteps(ObjectArray arr) {
			this.arr = arr;
		}
		public XPathSteps(): this(ObjectArray.ZERO) { }
		public static readonly XPathSteps EMPTY = new XPathSteps(ObjectArray.ZERO);
		public virtual bool eq(XPathSteps obj) {
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) { return ((obj is XPathSteps) && eq((XPathSteps)obj)); }
		public virtual int size() { return this.arr.size(); }
		public virtual XPathSteps add(XPathStep elem) {
			// Null steps are refused here and in put and insert, so elements added this way are
			// never null.
			SchemaException.ensure(elem != null);
			return new XPathSteps(this.arr.add(elem));
		}
		public virtual XPathSteps put(int i, XPathStep elem) {
			SchemaException.ensure(elem != null);
			return new XPathSteps(this.arr.put(i, elem));
		}
		public virtual XPathSteps insert(int pos, XPathStep elem) {
			SchemaException.ensure(elem != null);
			return new XPathSteps(this.arr.insert(pos, elem));
		}
		public virtual XPathSteps remove(int index) {
			return new XPathSteps(this.arr.remove(index));
		}
		public virtual XPathSteps move(int oldpos, int newpos) {
			return new XPathSteps(this.arr.move(oldpos, newpos));
		}
		public virtual XPathSteps concat(XPathSteps obj) {
			// Builds the result by repeated add, one new XPathSteps per element of obj;
			// concatenating EMPTY returns this instance unchanged.
			XPathSteps list = this;
			for (int i = 0; i < obj.size(); i++)
			{
				list = list.add(obj.get(i));
			}
			return list;
		}
		public virtual XPathStep get(int ix) {
			// The cast relies on every stored element being an XPathStep, which the typed add, put
			// and insert keep true.
			XPathStep ret = (XPathStep)this.arr.get(ix);
			return (ret);
		}
		public virtual int find(XPathStep elem) {
			return this.arr.find(elem);
		}
		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i++) {
				sb.Append(get(i));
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
