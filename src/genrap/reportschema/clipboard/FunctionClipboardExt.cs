/*
 * Immutable function clipboard payload: a required function reference plus optional arguments and
 * optional selected fields. create rejects a null reference. The set* methods return copies with
 * one field replaced, and setArgs and setFileds accept null. Equality and hashing treat a missing
 * optional part as a value of its own.
 */
using System;
using N = genrap.reportschema.clipboard;
using genrap.odl.intf.types.expr;
using F = genrap.reportschema.clipboard.FunctionClipboardExt;
using E = schema.runtime.err.SchemaException;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringBuffer = java.lang.StringBuffer;
namespace genrap.reportschema.clipboard
{
	public class FunctionClipboardExt : global::schema.runtime.datatypes.ImmObject
	{
    const int TYPE_HASH=(int)-1105642301;
      /// <summary>
      /// Hash cache; zero means not computed.
      /// </summary>
      int hash;
      readonly FunctionRef @ref;
      /// <summary>
      /// May be null when the function is copied without arguments.
      /// </summary>
      readonly ValueExprs args;
      readonly N.SelectedEntityFieldArray fileds;
        FunctionClipboardExt(FunctionRef @ref,ValueExprs args,N.SelectedEntityFieldArray fileds) { this.hash = 0;
            this.@ref=@ref;
            this.args=args;
            this.fileds=fileds;
        }
        public static N.FunctionClipboardExt create(FunctionRef @ref,ValueExprs argsOrNull,
                N.SelectedEntityFieldArray filedsOrNull) {
            E.ensure(@ref!=null);
            return new F(@ref,argsOrNull,filedsOrNull); }
        public virtual FunctionRef getRef() { return this.@ref; }
        public virtual ValueExprs tryGetArgs() { return this.args; }
        public virtual N.SelectedEntityFieldArray tryGetFileds() { return this.fileds; }
        public virtual N.FunctionClipboardExt setRef(FunctionRef @ref) { E.ensure(@ref!=null);return new F(@ref,this.args,
                this.fileds); }
        public virtual N.FunctionClipboardExt setArgs(ValueExprs argsOrNull) { return new F(this.@ref,argsOrNull,this.fileds); }
        public virtual N.FunctionClipboardExt setFileds(N.SelectedEntityFieldArray filedsOrNull) { return new F(this.@ref,this.args,
                filedsOrNull); }
        public override bool Equals(Object obj) {
            return obj is N.FunctionClipboardExt&&eq(((N.FunctionClipboardExt)obj));
        }
        /// <summary>
        /// Compares reference, then arguments, then fields, and stops at the first mismatch.
        /// </summary>
        public virtual bool eq(N.FunctionClipboardExt obj) {
            if(obj==null) return false;
            if(object.ReferenceEquals(this,obj)) return true;
            return eqRef(this,obj)&&eqArgs(this,obj)&&eqFileds(this,obj);
        }
        static bool eqRef(N.FunctionClipboardExt o1,N.FunctionClipboardExt o2) {
            FunctionRef a=o1.getRef();
            FunctionRef b=o2.getRef();
            // Null equals only null; a non-null value is compared with eq.
            if(a==null) return b==null;
            else return b!=null&&a.eq(b);
        }
        static bool eqArgs(N.FunctionClipboardExt o1,N.FunctionClipboardExt o2) {
            ValueExprs a=o1.tryGetArgs();
            ValueExprs b=o2.tryGetArgs();
            if(a==null) return b==null;
            else return b!=null&&a.eq(b);
        }
        static bool eqFileds(N.FunctionClipboardExt o1,N.FunctionClipboardExt o2) {
            N.SelectedEntityFieldArray a=o1.tryGetFileds();
            N.SelectedEntityFieldArray b=o2.tryGetFileds();
            if(a==null) return b==null;
            else return b!=null&&a.eq(b);
        }
        public override String ToString() {
            StringBuffer sb=new StringBuffer();
            sb.append("{");
            sb.append("ref=");
            sb.append((Object)this.getRef());
            sb.append(", ");
            sb.append("args=");
            sb.append((Object)this.tryGetArgs());
            sb.append(", ");
            sb.append("fileds=");
            sb.append((Object)this.tryGetFileds());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode() {
            if(hash==0) {
                int h=-1105642301;
                h^=this.@ref.GetHashCode()+1227387203;
                // A missing argument list contributes only its offset.
                h^=((this.args!=null)?this.args.GetHashCode()+-606196179:(int)-606196179);
                h^=((this.fileds!=null)?this.fileds.GetHashCode()+1695997019:(int)1695997019);
                // Zero is replaced by TYPE_HASH so the cache test still works.
                hash=h!=0?h:TYPE_HASH;}
            return hash;
        }
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();}}
}
