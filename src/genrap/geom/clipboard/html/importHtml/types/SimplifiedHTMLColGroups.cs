/*
 * Typed list of SimplifiedHTMLColGroup elements built on an untyped ObjectArray. Every modifying
 * operation wraps the ObjectArray returned by the matching array call in a new list object, so a
 * given list object always keeps the same array. add, put and insert reject null elements, get
 * casts each stored object back to SimplifiedHTMLColGroup, and equality and hashing are delegated
 * to the array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.geom.clipboard.html.importHtml.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SimplifiedHTMLColGroups : ImmObject {
	
	private SimplifiedHTMLColGroups(ObjectArray arr) {
		this.arr = arr;
	}
	
	public SimplifiedHTMLColGroups() : this(ObjectArray.ZERO) { }
	
	/// <summary>
	/// A shared empty list; building new lists by calling add on it leaves EMPTY itself unchanged.
	/// </summary>
	public static readonly SimplifiedHTMLColGroups EMPTY = new SimplifiedHTMLColGroups();
	
	private readonly ObjectArray arr;
	
	/// <summary>
	/// Unlike Equals, this reads obj.arr directly, so obj must not be null. Element equality is
	/// whatever ObjectArray.Equals applies.
	/// </summary>
	public virtual bool eq(SimplifiedHTMLColGroups obj) { return this.arr.Equals((object)obj.arr); }
	
	public override bool Equals(object obj) { return (((obj is SimplifiedHTMLColGroups) && this.eq((SimplifiedHTMLColGroups)obj))); }
	
	public virtual int size() { return this.arr.size(); }
	
	/// <summary>
	/// The null check means get never hands back a null group from an entry added through this
	/// class.
	/// </summary>
	public virtual SimplifiedHTMLColGroups add(SimplifiedHTMLColGroup elem) {
		SchemaException.ensure(elem != null);
		return new SimplifiedHTMLColGroups(this.arr.add((object)elem));
	}
	
	public virtual SimplifiedHTMLColGroups put(int i, SimplifiedHTMLColGroup elem) {
		SchemaException.ensure(elem != null);
		return new SimplifiedHTMLColGroups(this.arr.put(i, (object)elem));
	}
	
	public virtual SimplifiedHTMLColGroups insert(int pos, SimplifiedHTMLColGroup elem) {
		SchemaException.ensure(elem != null);
		return new SimplifiedHTMLColGroups(this.arr.insert(pos, (object)elem));
	}
	
	public virtual SimplifiedHTMLColGroups remove(int index) { return new SimplifiedHTMLColGroups(this.arr.remove(index)); }
	
	public virtual SimplifiedHTMLColGroups move(int oldpos, int newpos) { return new SimplifiedHTMLColGroups(this.arr.move(oldpos, newpos)); }
	
	/// <summary>
	/// Appends the elements of obj one at a time through add, so each one is null-checked again and
	/// each step makes a new list. If obj is empty, the same instance is returned. Because obj
	/// itself never changes, a.concat(a) doubles a.
	/// </summary>
	public virtual SimplifiedHTMLColGroups concat(SimplifiedHTMLColGroups obj) {
		SimplifiedHTMLColGroups res = this;
		for (int i = 0; i < obj.size(); ++i) { res = res.add(obj.get(i)); }
		return res;
	}
	
	public virtual SimplifiedHTMLColGroup get(int ix) {
		return (SimplifiedHTMLColGroup)this.arr.get(ix);
	}
	
	public virtual int find(SimplifiedHTMLColGroup elem) { return this.arr.find((object)elem); }
	
	/// <summary>
	/// Elements are separated by ", " but with none after the last one: two groups give [g1, g2],
	/// and an empty list gives [].
	/// </summary>
	public override string ToString() {
		StringBuffer b = new StringBuffer();
		b.append("[");
		for (int i = 0; i < this.size(); ++i) {
			b.append((object)this.get(i));
			if (i < this.size()-1) { b.append(", "); }
		}
		b.append("]");
		return b.ToString();
	}
	
	public override int GetHashCode() { return this.arr.GetHashCode(); }
	
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(0x408005)]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone(((object)this));
		return base.MemberwiseClone();
	}
}


}
