/*
 * Typed list of SimplifiedHTMLCol elements on top of an untyped ObjectArray, used as the column
 * list inside SimplifiedHTMLColGroup. add, put, insert, remove and move each return a new list
 * object wrapping the array the ObjectArray call returns, and the receiver keeps its own array.
 * Null columns are refused on the way in, get casts back to SimplifiedHTMLCol, and equality and
 * hashing come from the array.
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
public class SimplifiedHTMLCols : ImmObject {
	
	private SimplifiedHTMLCols(ObjectArray arr) {
		this.arr = arr;
	}
	
	public SimplifiedHTMLCols() : this(ObjectArray.ZERO) { }
	
	/// <summary>
	/// A shared empty instance; it suits the required cols argument of SimplifiedHTMLColGroup when
	/// a group has no columns.
	/// </summary>
	public static readonly SimplifiedHTMLCols EMPTY = new SimplifiedHTMLCols();
	
	private readonly ObjectArray arr;
	
	/// <summary>
	/// obj is dereferenced without a check, so callers must pass a non-null list; null is handled
	/// only by Equals.
	/// </summary>
	public virtual bool eq(SimplifiedHTMLCols obj) { return this.arr.Equals((object)obj.arr); }
	
	public override bool Equals(object obj) { return (((obj is SimplifiedHTMLCols) && this.eq((SimplifiedHTMLCols)obj))); }
	
	public virtual int size() { return this.arr.size(); }
	
	public virtual SimplifiedHTMLCols add(SimplifiedHTMLCol elem) {
		SchemaException.ensure(elem != null);
		return new SimplifiedHTMLCols(this.arr.add((object)elem));
	}
	
	public virtual SimplifiedHTMLCols put(int i, SimplifiedHTMLCol elem) {
		SchemaException.ensure(elem != null);
		return new SimplifiedHTMLCols(this.arr.put(i, (object)elem));
	}
	
	public virtual SimplifiedHTMLCols insert(int pos, SimplifiedHTMLCol elem) {
		SchemaException.ensure(elem != null);
		return new SimplifiedHTMLCols(this.arr.insert(pos, (object)elem));
	}
	
	public virtual SimplifiedHTMLCols remove(int index) { return new SimplifiedHTMLCols(this.arr.remove(index)); }
	
	public virtual SimplifiedHTMLCols move(int oldpos, int newpos) { return new SimplifiedHTMLCols(this.arr.move(oldpos, newpos)); }
	
	/// <summary>
	/// Loops over obj with add, so the result holds this list's columns followed by obj's, in
	/// order. An empty obj returns this same instance.
	/// </summary>
	public virtual SimplifiedHTMLCols concat(SimplifiedHTMLCols obj) {
		SimplifiedHTMLCols res = this;
		for (int i = 0; i < obj.size(); ++i) { res = res.add(obj.get(i)); }
		return res;
	}
	
	public virtual SimplifiedHTMLCol get(int ix) {
		return (SimplifiedHTMLCol)this.arr.get(ix);
	}
	
	public virtual int find(SimplifiedHTMLCol elem) { return this.arr.find((object)elem); }
	
	/// <summary>
	/// Writes [] for an empty list and [c1, c2] for two columns; the i &lt; size()-1 test is what
	/// leaves out the trailing separator.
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
	
	[JavaFlags(0x408005)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone() {
		ObjectImpl.clone(((object)this));
		return base.MemberwiseClone();
	}
}


}
