/*
 * Represents one of eight local expressions as an integer variant. Two of them carry payloads: a
 * folio sum (0) and wordy text (5). The other six are payload-free (page number, page count, row
 * number, row count, even row and odd row), and each is served by one shared instance. mkFolioSum
 * and mkWordy build the payload through its own create method and wrap it in one step. asFolioSum
 * and asWordy check the variant before casting. Equality, ToString and the cached hash all branch
 * on the variant and include the payload when there is one.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.document {
    using SchemaException = schema.runtime.err.SchemaException;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NewLocalExpr : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = -736887200;
        private int hash;

        private readonly int variant;
        private readonly object value;

        private NewLocalExpr(int variant){
            hash = 0;
            this.variant = variant;
            value = null;
        }
        /// <summary>
        /// Used only by the two payload variants; a null payload fails ensure before any field is
        /// set.
        /// </summary>
        private NewLocalExpr(int variant, object value){
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static NewLocalExpr createFolioSum(NewFolioSum value){
            return new NewLocalExpr(0, value);
        }

        /// <summary>
        /// Singleton for variant 1; the payload-free constructor leaves value null, so every caller
        /// of createPageNr gets this one object.
        /// </summary>
        private static readonly NewLocalExpr CONST_PAGENR = new NewLocalExpr(1);

        public static NewLocalExpr createPageNr(){
            return CONST_PAGENR;
        }

        private static readonly NewLocalExpr CONST_PAGESCOUNT = new NewLocalExpr(2);

        public static NewLocalExpr createPagesCount(){
            return CONST_PAGESCOUNT;
        }

        private static readonly NewLocalExpr CONST_ROWNR = new NewLocalExpr(3);

        public static NewLocalExpr createRowNr(){
            return CONST_ROWNR;
        }

        private static readonly NewLocalExpr CONST_ROWSCOUNT = new NewLocalExpr(4);

        public static NewLocalExpr createRowsCount(){
            return CONST_ROWSCOUNT;
        }

        public static NewLocalExpr createWordy(Wordy value){
            return new NewLocalExpr(5, value);
        }

        private static readonly NewLocalExpr CONST_EVENROW = new NewLocalExpr(6);

        public static NewLocalExpr createEvenRow(){
            return CONST_EVENROW;
        }

        private static readonly NewLocalExpr CONST_ODDROW = new NewLocalExpr(7);

        public static NewLocalExpr createOddRow(){
            return CONST_ODDROW;
        }

        /// <summary>
        /// A null expr or kind is rejected inside NewFolioSum.create, before the wrapper is built.
        /// </summary>
        public static NewLocalExpr mkFolioSum(genrap.odl.intf.types.query.RSQueryVarRef expr, FolioSumKind kind){
            return createFolioSum(NewFolioSum.create(expr, kind));
        }

        /// <summary>
        /// Wordy.create receives the five arguments unchanged, and its result becomes the variant 5
        /// payload.
        /// </summary>
        public static NewLocalExpr mkWordy(VarRef value, VarRef majorText, VarRef minorText, string formatText, WordyLang textLang){
            return createWordy(Wordy.create(value, majorText, minorText, formatText, textLang));
        }

        public virtual bool isFolioSum(){
            return ((variant == 0) ? true : false);
        }

        public virtual NewFolioSum asFolioSum(){
            // Fails for any variant other than 0 instead of returning a wrongly cast payload.
            SchemaException.ensure(isFolioSum());
            return (NewFolioSum)value;
        }

        public virtual bool isPageNr(){
            return ((variant == 1) ? true : false);
        }

        public virtual bool isPagesCount(){
            return ((variant == 2) ? true : false);
        }

        public virtual bool isRowNr(){
            return ((variant == 3) ? true : false);
        }

        public virtual bool isRowsCount(){
            return ((variant == 4) ? true : false);
        }

        public virtual bool isWordy(){
            return ((variant == 5) ? true : false);
        }

        public virtual Wordy asWordy(){
            SchemaException.ensure(isWordy());
            return (Wordy)value;
        }

        public virtual bool isEvenRow(){
            return ((variant == 6) ? true : false);
        }

        public virtual bool isOddRow(){
            return ((variant == 7) ? true : false);
        }

        /// <summary>
        /// Accepts each of the eight variants and throws through ocean.common.Err.errM for any
        /// other value.
        /// </summary>
        public virtual void match(){
            if(isFolioSum()){
            }else{ if(isPageNr()){
            }else{ if(isPagesCount()){
            }else{ if(isRowNr()){
            }else{ if(isRowsCount()){
            }else{ if(isWordy()){
            }else{ if(isEvenRow()){
            }else{ if(isOddRow()){
            }else{ throw ocean.common.Err.errM(this);
            }}}}}}}}
        }

        /// <summary>
        /// Only variants 0 and 5 carry payloads, so only those branches call an accessor.
        /// </summary>
        public virtual void matchUnpack(){
            if(isFolioSum()){
                asFolioSum();
            }else{ if(isPageNr()){
            }else{ if(isPagesCount()){
            }else{ if(isRowNr()){
            }else{ if(isRowsCount()){
            }else{ if(isWordy()){
                asWordy();
            }else{ if(isEvenRow()){
            }else{ if(isOddRow()){
            }else{ throw ocean.common.Err.errM(this);
            }}}}}}}}
        }

        public override string ToString(){
            if(isFolioSum()){
                // Payload variants render as name(payload) using the payload's own ToString; the
                // rest render as a bare name.
                return "folioSum("+asFolioSum()+")";
            }else{ if(isPageNr()){
                return "pageNr";
            }else{ if(isPagesCount()){
                return "pagesCount";
            }else{ if(isRowNr()){
                return "rowNr";
            }else{ if(isRowsCount()){
                return "rowsCount";
            }else{ if(isWordy()){
                return "wordy("+asWordy()+")";
            }else{ if(isEvenRow()){
                return "evenRow";
            }else{ if(isOddRow()){
                return "oddRow";
            }else{ throw SchemaException.err();
            }}}}}}}}
        }

        public virtual bool eq(NewLocalExpr obj){
            if(obj == null) return false;
            // Identity is checked first. Otherwise the variants must match and the payloads must
            // be equal by Equals, with two null payloads counting as equal.
            return (this == obj || (variant == obj.variant && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))));
        }

        public override bool Equals(object obj){
            return ((obj is NewLocalExpr) && eq((NewLocalExpr)obj));
        }

        public override int GetHashCode(){
            if(hash == 0){
                // By the formula variant*(variant-79)+1601, the bases for variants 0 to 7 are
                // 1601, 1523, 1447, 1373, 1301, 1231, 1163 and 1097.
                int h = (variant*(variant-79))+1601;
                if(value != null){
                    object v = value;
                    h ^= ((v is string) ? StringImpl.hashCode((string)v) : ObjectImpl.hashCode(v));
                }else{
                    // Payload-free variants all XOR with the same TYPE_HASH, so they differ only
                    // by their base; for example, row number gives 1373 ^ TYPE_HASH.
                    h ^= TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH because 0 marks the cache as empty.
                hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone(){
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
