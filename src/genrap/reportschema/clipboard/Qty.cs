/*
 * Two-valued quantity, one or many, backed by two shared instances that createOne and createMany
 * hand out.
 */
using System;
using N = genrap.reportschema.clipboard;
using E = schema.runtime.err.SchemaException;
using Err = ocean.common.Err;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
namespace genrap.reportschema.clipboard
{
	public class Qty : global::schema.runtime.datatypes.ImmObject
	{
    const int TYPE_HASH=(int)81558;
    /// <summary>
    /// Shared instances; the private constructor means no other values are created here.
    /// </summary>
    static readonly N.Qty CONST_ONE=new N.Qty(0);
    static readonly N.Qty CONST_MANY=new N.Qty(1);
      readonly int variant;
        Qty(int variant) {
            this.variant=variant;
        }
        public static N.Qty createOne() { return CONST_ONE; }
        public static N.Qty createMany() { return CONST_MANY; }
        public virtual void  match()  { if(this.isOne()) { } else { if(this.isMany()) { } else throw Err.errM(this);} }
        public virtual bool isOne() { return this.variant==0; }
        public virtual bool isMany() { return this.variant==1; }
        public override String ToString() {
            if(this.isOne()) return "one";
            else { if(this.isMany()) return "many";
                else throw E.err();}
        }
        /// <summary>
        /// Compares variants only, so equality does not rely on instances being shared.
        /// </summary>
        public virtual bool eq(N.Qty obj) {
            if(obj==null) return false;
            else return this.variant==obj.variant; }
        public override bool Equals(Object obj) {
            return obj is N.Qty&&eq(((N.Qty)obj));
        }
        /// <summary>
        /// + binds tighter than ^, so one hashes as 1601 ^ TYPE_HASH and many as 1523 ^ TYPE_HASH.
        /// The result is not cached.
        /// </summary>
        public override int GetHashCode() { return this.variant*(this.variant-79)+1601^TYPE_HASH; }
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();}}
}
