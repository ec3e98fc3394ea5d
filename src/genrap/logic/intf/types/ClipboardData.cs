/*
 * Immutable value object for clipboard contents held as an RSClipboard, HTML text, plain text, an
 * RSImage and RTF text. Instances come from create or from a setter on an existing instance. Each
 * setter returns a new object with one format replaced and the other references shared. Callers
 * read through the tryGet accessors and must handle null from each. eq, Equals and GetHashCode all
 * walk the same five fields, and the hash is computed once and then cached.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.clipboard;
using genrap.reportschema.@base;
using System.Runtime.CompilerServices;

namespace genrap.logic.intf.types {
    /// <summary>
    /// Clipboard contents in up to five formats, any of which may be null; an instance with every
    /// field null is allowed and is valid.
    /// </summary>
    public class ClipboardData : ImmObject {
        /// <summary>
        /// Seeds every hash and also stands in for a computed hash of 0, so GetHashCode never
        /// returns 0.
        /// </summary>
        private const int TYPE_HASH = 1030141504;
        /// <summary>
        /// The only field that is not readonly, because it is filled lazily. Each new instance,
        /// including every setter result, starts at 0 and computes its own hash.
        /// </summary>
        private int hash;
        private readonly RSClipboard own;
        private readonly string html;
        private readonly string txt;
        private readonly RSImage image;
        private readonly string rtf;
        private ClipboardData(RSClipboard own, string html, string txt, RSImage image, string rtf){
            hash = 0;
            this.own = own;
            this.html = html;
            this.txt = txt;
            this.image = image;
            this.rtf = rtf;
        }
        /// <summary>
        /// No checks are made: every format is optional, unlike the required fields in the other
        /// types here.
        /// </summary>
        public static ClipboardData create(RSClipboard ownOrNull, string htmlOrNull, string txtOrNull, RSImage imageOrNull, string rtfOrNull){
            return new ClipboardData(ownOrNull, htmlOrNull, txtOrNull, imageOrNull, rtfOrNull);
        }
        /// <summary>
        /// Each tryGet accessor returns the stored reference as is, and null means that format is
        /// absent.
        /// </summary>
        public virtual RSClipboard tryGetOwn(){
            return own;
        }
        public virtual string tryGetHtml(){
            return html;
        }
        public virtual string tryGetTxt(){
            return txt;
        }
        public virtual RSImage tryGetImage(){
            return image;
        }
        public virtual string tryGetRtf(){
            return rtf;
        }
        /// <summary>
        /// Passing null clears that format. Because the constructor resets the cache, the new
        /// object never inherits a hash from this one.
        /// </summary>
        public virtual ClipboardData setOwn(RSClipboard ownOrNull){
            return new ClipboardData(ownOrNull, this.html, this.txt, this.image, this.rtf);
        }
        public virtual ClipboardData setHtml(string htmlOrNull){
            return new ClipboardData(this.own, htmlOrNull, this.txt, this.image, this.rtf);
        }
        public virtual ClipboardData setTxt(string txtOrNull){
            return new ClipboardData(this.own, this.html, txtOrNull, this.image, this.rtf);
        }
        public virtual ClipboardData setImage(RSImage imageOrNull){
            return new ClipboardData(this.own, this.html, this.txt, imageOrNull, this.rtf);
        }
        public virtual ClipboardData setRtf(string rtfOrNull){
            return new ClipboardData(this.own, this.html, this.txt, this.image, rtfOrNull);
        }
        public override bool Equals(object obj){
            return obj is ClipboardData && eq((ClipboardData)obj);
        }
        /// <summary>
        /// Field-by-field comparison in which two nulls are equal and null never equals a non-null
        /// value.
        /// </summary>
        public virtual bool eq(ClipboardData obj){
            if (obj == null){
                return false;
            }
            if (this==obj){
                return true;
            }
            // The checks short-circuit from own to rtf. For example, if both sides have html "a"
            // and "b", eqOwn passes, eqHtml fails and the text, image and rtf fields are never
            // compared.
            return eqOwn(this, obj) && eqHtml(this, obj) && eqTxt(this, obj) && eqImage(this, obj) && eqRtf(this, obj);
        }
        private static bool eqOwn(ClipboardData o1, ClipboardData o2){
            RSClipboard f1 = o1.tryGetOwn();
            RSClipboard f2 = o2.tryGetOwn();
            // The schema types own and image are compared through their own eq, while the three
            // strings use string.Equals, a case-sensitive value comparison.
            return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
        }
        private static bool eqHtml(ClipboardData o1, ClipboardData o2){
            string f1 = o1.tryGetHtml();
            string f2 = o2.tryGetHtml();
            return f1 == null?f2 == null:(f2 != null && f1.Equals(f2));
        }
        private static bool eqTxt(ClipboardData o1, ClipboardData o2){
            string f1 = o1.tryGetTxt();
            string f2 = o2.tryGetTxt();
            return f1 == null?f2 == null:(f2 != null && f1.Equals(f2));
        }
        private static bool eqImage(ClipboardData o1, ClipboardData o2){
            RSImage f1 = o1.tryGetImage();
            RSImage f2 = o2.tryGetImage();
            return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
        }
        private static bool eqRtf(ClipboardData o1, ClipboardData o2){
            string f1 = o1.tryGetRtf();
            string f2 = o2.tryGetRtf();
            return f1 == null?f2 == null:(f2 != null && f1.Equals(f2));
        }
        /// <summary>
        /// Null fields are printed as the word null, so an absent format still shows up in the
        /// text.
        /// </summary>
        public override string ToString(){
            StringBuilder str = new StringBuilder();
            str.Append("{");
            str.Append("own=");
            // The cast to object lets the ?? operator combine an RSClipboard with the string
            // fallback. A non-null value is then appended through its ToString.
            str.Append((object)this.tryGetOwn() ?? "null");
            str.Append(", ");
            str.Append("html=");
            str.Append(this.tryGetHtml() ?? "null");
            str.Append(", ");
            str.Append("txt=");
            str.Append(this.tryGetTxt() ?? "null");
            str.Append(", ");
            str.Append("image=");
            str.Append((object)this.tryGetImage() ?? "null");
            str.Append(", ");
            str.Append("rtf=");
            str.Append(this.tryGetRtf() ?? "null");
            str.Append("}");
            return str.ToString();
        }
        public override int GetHashCode(){
            if (hash == 0){
                // Each field mixes in with its own constant, so the same value in a different
                // format gives a different hash.
                int h = TYPE_HASH;
                // A null field still XORs in its own offset, so which formats are missing affects
                // the hash.
                h = h ^ (own != null?own.GetHashCode() + 1227384886:1227384886);
                // The three string formats use the J# string hash, while own and image use their
                // own GetHashCode. Equal instances therefore hash alike only as far as those types
                // keep GetHashCode in line with eq.
                h = h ^ (html != null?com.ms.vjsharp.lang.StringImpl.hashCode(html) + -605985541:-605985541);
                h = h ^ (txt != null?com.ms.vjsharp.lang.StringImpl.hashCode(txt) + 1227389728:1227389728);
                h = h ^ (image != null?image.GetHashCode() + -1604979189:-1604979189);
                h = h ^ (rtf != null?com.ms.vjsharp.lang.StringImpl.hashCode(rtf) + 1227387668:1227387668);
                // 0 is the marker for a hash not yet computed, so a computed 0 is replaced by
                // TYPE_HASH.
                hash = h != 0?h:TYPE_HASH;
            }
            // After the first call this returns the cached value without touching the fields.
            return hash;
        }
        public new virtual object MemberwiseClone(){
            // The object returned is the shallow copy from base.MemberwiseClone. It shares all
            // five field references and copies the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
