/*
 * An immutable bundle of one clipboard payload in several forms: an owning RSClipboard, HTML text,
 * plain text and an image, each of which may be null, plus RtfElems, which create and setRtf
 * require to be non-null. Instances come only from create and the setters. Each setter returns a
 * new instance with one field replaced and the other four copied by reference. eq compares the
 * five fields pairwise through per-field helpers, and GetHashCode folds the same five fields into
 * one cached value.
 */
using genrap.reportschema.clipboard;
using genrap.reportschema.@base;
using genrap.renderschema;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using System.Text;


namespace genrap.logic.intf.types {
[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
 	public class RSClipboardData : ImmObject {

	
	const int TYPE_HASH = 1083645343;

	
	/// <summary>
	/// Cached hash code; 0 means not yet computed.
	/// </summary>
	int hash;

	
	readonly genrap.reportschema.clipboard.RSClipboard own;

	
	readonly string html;

	
	readonly string txt;

	
	readonly genrap.reportschema.@base.RSImage image;

	readonly genrap.renderschema.RtfElems rtf;

	
	/// <summary>
	/// Stores its arguments unchecked; the checks live in create and setRtf.
	/// </summary>
	RSClipboardData(genrap.reportschema.clipboard.RSClipboard own, string html, string txt, genrap.reportschema.@base.RSImage image, genrap.renderschema.RtfElems rtf){
		this.own = own;
		this.html = html;
		this.txt = txt;
		this.image = image;
		this.rtf = rtf;
		hash = 0;
	}

	
	public static RSClipboardData create(genrap.reportschema.clipboard.RSClipboard ownOrNull, string htmlOrNull, string txtOrNull, genrap.reportschema.@base.RSImage imageOrNull, genrap.renderschema.RtfElems rtf){
		SchemaException.ensure(rtf != null);
		return new RSClipboardData(ownOrNull, htmlOrNull, txtOrNull, imageOrNull, rtf);
	}

	
	public virtual genrap.reportschema.clipboard.RSClipboard tryGetOwn() {
		return own;
	}

	
	public virtual string tryGetHtml() {
		return html;
	}

	
	public virtual string tryGetTxt() {
		return txt;
	}

	
	public virtual genrap.reportschema.@base.RSImage tryGetImage() {
		return image;
	}

	
	public virtual genrap.renderschema.RtfElems getRtf() {
		return rtf;
	}


	
	public virtual RSClipboardData setOwn(genrap.reportschema.clipboard.RSClipboard ownOrNull){
		return new RSClipboardData(ownOrNull, this.html, this.txt, this.image, this.rtf);
	}
	
	public virtual RSClipboardData setHtml(string htmlOrNull){
		return new RSClipboardData(this.own, htmlOrNull, this.txt, this.image, this.rtf);
	}
	
	public virtual RSClipboardData setTxt(string txtOrNull){
		return new RSClipboardData(this.own, this.html, txtOrNull, this.image, this.rtf);
	}
	
	public virtual RSClipboardData setImage(genrap.reportschema.@base.RSImage imageOrNull){
		return new RSClipboardData(this.own, this.html, this.txt, imageOrNull, this.rtf);
	}
	
	public virtual RSClipboardData setRtf(genrap.renderschema.RtfElems rtf){
		SchemaException.ensure(rtf != null);
		return new RSClipboardData(this.own, this.html, this.txt, this.image, rtf);
	}


	

	public override bool Equals(object obj){
		return obj is RSClipboardData && eq((RSClipboardData)obj);
	}


	/// <summary>
	/// Handles a null obj and returns early on reference identity; the field helpers then stop at
	/// the first mismatch, each treating two nulls as equal and a null against a non-null as
	/// unequal.
	/// </summary>
	public virtual bool eq(RSClipboardData obj) {
	if(obj == null) return false;
		if(this == obj) return true;
		return
			eqOwn(this,obj)
			&& eqHtml(this,obj)
			&& eqTxt(this,obj)
			&& eqImage(this,obj)
			&& eqRtf(this,obj)		
			;
	}

	static bool eqOwn(RSClipboardData o1, RSClipboardData o2) {
		genrap.reportschema.clipboard.RSClipboard v1 = (genrap.reportschema.clipboard.RSClipboard)(o1.tryGetOwn());
		genrap.reportschema.clipboard.RSClipboard v2 = (genrap.reportschema.clipboard.RSClipboard)(o2.tryGetOwn());
		return
			v1 == null ? v2 == null : v2 != null && v1.eq(v2)
			;
	}
	static bool eqHtml(RSClipboardData o1, RSClipboardData o2) {
		string v1 = (string)(o1.tryGetHtml());
		string v2 = (string)(o2.tryGetHtml());
		return
			v1 == null ? v2 == null : v2 != null && v1.Equals(v2)
			;
	}
	static bool eqTxt(RSClipboardData o1, RSClipboardData o2) {
		string v1 = (string)(o1.tryGetTxt());
		string v2 = (string)(o2.tryGetTxt());
		return
			v1 == null ? v2 == null : v2 != null && v1.Equals(v2)
			;
	}
	static bool eqImage(RSClipboardData o1, RSClipboardData o2) {
		genrap.reportschema.@base.RSImage v1 = (genrap.reportschema.@base.RSImage)(o1.tryGetImage());
		genrap.reportschema.@base.RSImage v2 = (genrap.reportschema.@base.RSImage)(o2.tryGetImage());
		return
			v1 == null ? v2 == null : v2 != null && v1.eq(v2)
			;
	}
	static bool eqRtf(RSClipboardData o1, RSClipboardData o2) {
		genrap.renderschema.RtfElems v1 = (genrap.renderschema.RtfElems)(o1.getRtf());
		genrap.renderschema.RtfElems v2 = (genrap.renderschema.RtfElems)(o2.getRtf());
		return
			v1 == null ? v2 == null : v2 != null && v1.eq(v2)
			;
	}


	
	public override System.String ToString(){
		StringBuilder sb = new StringBuilder();
		sb.Append("{");
		sb.Append("own=");
		// The (object) casts give ?? a type it shares with the string literal, so an absent owner
		// or image prints as null; rtf is appended directly because it is required.
		sb.Append((object)tryGetOwn() ?? "null");
		sb.Append(", ");
		sb.Append("html=");
		sb.Append(tryGetHtml() ?? "null");
		sb.Append(", ");
		sb.Append("txt=");
		sb.Append(tryGetTxt() ?? "null");
		sb.Append(", ");
		sb.Append("image=");
		sb.Append((object)tryGetImage() ?? "null");
		sb.Append(", ");
		sb.Append("rtf=");
		sb.Append(getRtf());
		sb.Append("}");
		return sb.ToString();
	}

	
	public override int GetHashCode(){
		if(hash == 0){
			int h = TYPE_HASH;
			// Each nullable field adds its own constant when null, and its hash plus that constant
			// otherwise, so both a null field and a present one change the result; rtf is
			// dereferenced with no null check.
			h ^= own != null ? own.GetHashCode() + 1227384886 : 1227384886;
			h ^= html != null ? com.ms.vjsharp.lang.StringImpl.hashCode(html) + -605985541 : -605985541;
			h ^= txt != null ? com.ms.vjsharp.lang.StringImpl.hashCode(txt) + 1227389728 : 1227389728;
			h ^= image != null ? image.GetHashCode() + -1604979189 : -1604979189;
			h ^= rtf.GetHashCode() + 1227387668;
			// A folded result of 0 would look uncomputed to the cache test, so TYPE_HASH is stored
			// instead.
			hash = h == 0 ? TYPE_HASH : h;
		}
		return hash;
	}






	 	}

}
