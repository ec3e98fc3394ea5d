/*
 * Wraps exactly one clipboard payload (an entity, an attribute or a function extension) and tags
 * it with an integer variant. The mk* factories build the payload through its own create method,
 * then pass it to the matching create* factory, which sets the tag. Callers test the tag with is*
 * and read the payload with as*. Equality and hashing use both tag and payload, so the same
 * payload under different tags stays distinct.
 */
using System;
using N = genrap.reportschema.clipboard;
using F = genrap.reportschema.clipboard.EntityPart;
using E = schema.runtime.err.SchemaException;
using Err = ocean.common.Err;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
namespace genrap.reportschema.clipboard
{
	public class EntityPart : global::schema.runtime.datatypes.ImmObject
	{
    const int TYPE_HASH=(int)510324374;
      /// <summary>
      /// Cached hash code, where zero means not yet computed, so GetHashCode never stores zero.
      /// </summary>
      int hash;
      /// <summary>
      /// 0 is entity, 1 is attribute and 2 is function; only the create* factories set it.
      /// </summary>
      readonly int variant;
      readonly Object value;
        /// <summary>
        /// A null payload is rejected, so each instance holds a value whose type fits the tag its
        /// factory chose.
        /// </summary>
        EntityPart(int variant,Object value) { this.hash = 0;E.ensure(value!=null);
            this.variant=variant;
            this.value=value;
        }
        public static N.EntityPart createEntity(N.EntityClipboardExt value) {
            return new F(0,value);
        }
        public static N.EntityPart createAttr(N.AttributeClipboardExt value) {
            return new F(1,value);
        }
        public static N.EntityPart createFun(N.FunctionClipboardExt value) {
            return new F(2,value);
        }
        public static N.EntityPart mkEntity(N.EntityTail tail,N.SelectedEntityFieldArray filedsOrNull) {
            return createEntity(genrap.reportschema.clipboard.EntityClipboardExt.create(tail,filedsOrNull));
        }
        public static N.EntityPart mkAttr(N.EntityTail tail,N.SelectedEntityField attribute) {
            return createAttr(genrap.reportschema.clipboard.AttributeClipboardExt.create(tail,attribute));
        }
        public static N.EntityPart mkFun(genrap.odl.intf.types.expr.FunctionRef @ref,
                genrap.odl.intf.types.expr.ValueExprs argsOrNull,
                N.SelectedEntityFieldArray filedsOrNull) {
            return createFun(genrap.reportschema.clipboard.FunctionClipboardExt.create(@ref,argsOrNull,filedsOrNull)
                    );
        }
        public virtual bool isEntity() { return this.variant==0; }
        /// <summary>
        /// E.ensure fails when the tag is not entity, so the cast runs only on a payload stored by
        /// createEntity.
        /// </summary>
        public virtual N.EntityClipboardExt asEntity() { E.ensure(isEntity());return (N.EntityClipboardExt)this.value; }
        public virtual bool isAttr() { return this.variant==1; }
        public virtual N.AttributeClipboardExt asAttr() { E.ensure(isAttr());return (N.AttributeClipboardExt)this.value; }
        public virtual bool isFun() { return this.variant==2; }
        public virtual N.FunctionClipboardExt asFun() { E.ensure(isFun());return (N.FunctionClipboardExt)this.value; }
        /// <summary>
        /// Confirms only that the tag is one of the three known variants; any other value throws
        /// Err.errM.
        /// </summary>
        public virtual void match() { if(isEntity()) {}
            else { if(isAttr()) {}
                else { if(isFun()) {}
                    else throw Err.errM(this);}}}
        /// <summary>
        /// Same dispatch as match, but it also calls the accessor, which checks the tag again.
        /// </summary>
        public virtual void  matchUnpack()  { if(isEntity()) asEntity();
            else { if(isAttr()) asAttr();
                else { if(isFun()) asFun();
                    else throw Err.errM(this);}}}
        public override String ToString() {
            // Prints the variant name around the payload's text, for example entity(...) for tag
            // 0.
            if(isEntity()) return new System.Text.StringBuilder().Append("entity(").Append(this.asEntity()).Append(")").ToString();
            else { if(isAttr()) return new System.Text.StringBuilder().Append("attr(").Append(this.asAttr()).Append(")").ToString();
                else { if(isFun()) return new System.Text.StringBuilder().Append("fun(").Append(this.asFun()).Append(")").ToString();
                    else throw E.err();}}
        }
        /// <summary>
        /// Equal when the tags match and the payloads are equal by Equals; a null argument gives
        /// false.
        /// </summary>
        public virtual bool eq(N.EntityPart obj) {
            if(obj==null) return false;
            else { if(object.ReferenceEquals(this,obj)) return true;
                else return this.variant==obj.variant&&((this.value==null)?(obj.value==null):(obj.value!=null&&this.value.Equals(obj.value))); }}
        public override bool Equals(Object obj) {
            return obj is N.EntityPart&&eq(((N.EntityPart)obj));
        }
        public override int GetHashCode() {
            if(hash==0) {
                // Tag term is 1601 for entity, 1523 for attribute (1*(1-79)+1601) and 1447 for
                // function; it is then XORed with the payload's hash.
                int h=this.variant*(this.variant-79)+1601;
                if(this.value!=null) h^=(!(this.value is String)?ObjectImpl.hashCode(this.value):StringImpl.hashCode((String)this.value));
                else h^=TYPE_HASH;
                // A computed zero is replaced by TYPE_HASH so the zero test above keeps working as
                // a cache check.
                hash=h!=0?h:TYPE_HASH;}
            return hash;
        }
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();}}
}
