/*
 * Represents four page margins, left, right, top and bottom, as long values in an immutable
 * object. Each setter copies the other three fields into a new instance. Equality checks the four
 * fields one after another and stops at the first mismatch. The hash is computed lazily and cached
 * in the hash field, and create accepts any long for every side.
 */
namespace genrap
{ 
namespace renderschema
{ 
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
using java.io;
using schema.runtime.err;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RenderPageMargin : ImmObject
{	private const int TYPE_HASH = -67875981;
		private int hash;
		private readonly long left;
		private readonly long right;
		private readonly long top;
		private readonly long bottom;
		/// <summary>
		/// The hash field starts at 0 here and is filled in on the first call to GetHashCode.
		/// </summary>
		private RenderPageMargin(long left,long right,long top,long bottom){this.hash=0;this.left=left;this.right=right;this.top=top;this.bottom=bottom;}
		/// <summary>
		/// All four checks pass a constant true, so no range is enforced; negative or very large
		/// margins are stored as given.
		/// </summary>
		public static RenderPageMargin create(long left,long right,long top,long bottom){schema.runtime.err.SchemaException.ensure(true);schema.runtime.err.SchemaException.ensure(true);schema.runtime.err.SchemaException.ensure(true);schema.runtime.err.SchemaException.ensure(true);return new genrap.renderschema.RenderPageMargin(left,right,top,bottom);}
		public virtual long getLeft(){return left;}
		public virtual long getRight(){return right;}
		public virtual long getTop(){return top;}
		public virtual long getBottom(){return bottom;}
		public virtual genrap.renderschema.RenderPageMargin setLeft(long left){schema.runtime.err.SchemaException.ensure(true);return new genrap.renderschema.RenderPageMargin(left,right,top,bottom);}
		public virtual genrap.renderschema.RenderPageMargin setRight(long right){schema.runtime.err.SchemaException.ensure(true);return new genrap.renderschema.RenderPageMargin(left,right,top,bottom);}
		public virtual genrap.renderschema.RenderPageMargin setTop(long top){schema.runtime.err.SchemaException.ensure(true);return new genrap.renderschema.RenderPageMargin(left,right,top,bottom);}
		public virtual genrap.renderschema.RenderPageMargin setBottom(long bottom){schema.runtime.err.SchemaException.ensure(true);return new genrap.renderschema.RenderPageMargin(left,right,top,bottom);}
		public override bool Equals(object obj){return (obj is genrap.renderschema.RenderPageMargin) && eq((genrap.renderschema.RenderPageMargin)obj);}
		/// <summary>
		/// Starts from TYPE_HASH, then for left, right, top and bottom in that order sets h to h*31
		/// plus that field's hash, wrapping on overflow inside unchecked. Because each step
		/// multiplies by 31, swapping the left and right values generally gives a different hash. A
		/// result of 0 is stored as 0, so it is recomputed on every call.
		/// </summary>
		public override int GetHashCode(){int h=hash;if(h==0){unchecked{h=TYPE_HASH;h=h*31+left.GetHashCode();h=h*31+right.GetHashCode();h=h*31+top.GetHashCode();h=h*31+bottom.GetHashCode();}hash=h;}return h;}
		/// <summary>
		/// Checks for null first, then for identity, before comparing the fields in order.
		/// </summary>
		public virtual bool eq(genrap.renderschema.RenderPageMargin obj){if(obj==null)return false;if(obj==this)return true;return genrap.renderschema.RenderPageMargin.eqLeft(this,obj)&&genrap.renderschema.RenderPageMargin.eqRight(this,obj)&&genrap.renderschema.RenderPageMargin.eqTop(this,obj)&&genrap.renderschema.RenderPageMargin.eqBottom(this,obj);}
		private static bool eqLeft(genrap.renderschema.RenderPageMargin o1,genrap.renderschema.RenderPageMargin o2){long f1=o1.getLeft();long f2=o2.getLeft();return f1==f2;}
		private static bool eqRight(genrap.renderschema.RenderPageMargin o1,genrap.renderschema.RenderPageMargin o2){long f1=o1.getRight();long f2=o2.getRight();return f1==f2;}
		private static bool eqTop(genrap.renderschema.RenderPageMargin o1,genrap.renderschema.RenderPageMargin o2){long f1=o1.getTop();long f2=o2.getTop();return f1==f2;}
		private static bool eqBottom(genrap.renderschema.RenderPageMargin o1,genrap.renderschema.RenderPageMargin o2){long f1=o1.getBottom();long f2=o2.getBottom();return f1==f2;}
		/// <summary>
		/// Produces text such as {left=10, right=10, top=5, bottom=5}.
		/// </summary>
		public override string ToString(){StringBuffer buf=new StringBuffer();buf.append("{");buf.append("left=");buf.append(getLeft());buf.append(", ");buf.append("right=");buf.append(getRight());buf.append(", ");buf.append("top=");buf.append(getTop());buf.append(", ");buf.append("bottom=");buf.append(getBottom());buf.append("}");return buf.ToString();}
		
		
		/// <summary>
		/// Hides the inherited MemberwiseClone with a public virtual version; the caller receives
		/// the shallow copy made by base.MemberwiseClone.
		/// </summary>
		public virtual object MemberwiseClone(){com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone();}
}
}
}
