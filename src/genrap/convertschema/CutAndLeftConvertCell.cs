/*
 * An immutable pair of ConvertCell values in which cut is required and left may be null. create
 * and setCut reject a null cut, while setLeft accepts null to clear the left cell. Each setter
 * returns a new instance. Equality runs ConvertCell.eq on both cells with null handling, and the
 * hash is computed once and cached in hash.
 */
namespace genrap.convertschema {
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CutAndLeftConvertCell : ImmObject {
        const int /* final field */ TYPE_HASH = 2052279833;
        /// <summary>
        /// 0 marks the hash as not computed. GetHashCode stores the result here on first use.
        /// </summary>
        int hash;
        readonly ConvertCell /* final field */ cut;
        /// <summary>
        /// Holds null when there is no left cell. tryGetLeft returns it unchanged.
        /// </summary>
        readonly ConvertCell left;
        
        private CutAndLeftConvertCell(ConvertCell cut, ConvertCell left) {
            this.hash = 0;
            this.cut = cut;
            this.left = left;
        }
        
        /// <summary>
        /// Only cut is checked. leftOrNull goes in as given.
        /// </summary>
        public static CutAndLeftConvertCell create(ConvertCell cut, ConvertCell leftOrNull) {
            SchemaException.ensure(cut != null);
            return new CutAndLeftConvertCell(cut, leftOrNull);
        }
        
        public virtual ConvertCell getCut() {
            return cut;
        }
        
        public virtual ConvertCell tryGetLeft() {
            return left;
        }
        
        public virtual CutAndLeftConvertCell setCut(ConvertCell cut) {
            SchemaException.ensure(cut != null);
            return new CutAndLeftConvertCell(cut, this.left);
        }
        
        /// <summary>
        /// No check is made, so passing null produces a pair without a left cell.
        /// </summary>
        public virtual CutAndLeftConvertCell setLeft(ConvertCell leftOrNull) {
            return new CutAndLeftConvertCell(this.cut, leftOrNull);
        }
        
        public override bool Equals(object obj) {
            return obj is CutAndLeftConvertCell && this.eq((CutAndLeftConvertCell)obj);
        }
        
        /// <summary>
        /// Identity is tested first, and only then the two field comparisons, cut before left.
        /// </summary>
        public virtual bool eq(CutAndLeftConvertCell obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return CutAndLeftConvertCell.eqCut(this, obj) && CutAndLeftConvertCell.eqLeft(this, obj);
        }
        
        static bool eqCut(CutAndLeftConvertCell o1, CutAndLeftConvertCell o2) {
            ConvertCell thisEnv = o1.getCut();
            ConvertCell p = o2.getCut();
            if (thisEnv == null) {
                return p == null;
            } else {
                return p != null && thisEnv.eq(p);
            }
        }
        
        /// <summary>
        /// Two absent left cells are equal. A present cell against an absent one is unequal, and
        /// two present cells go through ConvertCell.eq.
        /// </summary>
        static bool eqLeft(CutAndLeftConvertCell o1, CutAndLeftConvertCell o2) {
            ConvertCell thisEnv = o1.tryGetLeft();
            ConvertCell p = o2.tryGetLeft();
            if (thisEnv == null) {
                return p == null;
            } else {
                return p != null && thisEnv.eq(p);
            }
        }
        
        public override string ToString() {
            StringBuffer @out = new StringBuffer();
            @out.append("{");
            @out.append("cut=");
            @out.append((object)this.getCut());
            @out.append(", ");
            @out.append("left=");
            @out.append((object)this.tryGetLeft());
            @out.append("}");
            return @out.ToString();
        }
        
        /// <summary>
        /// cut is dereferenced without a guard because create and setCut never store null. An
        /// absent left still adds the bare offset -605881001, so it shifts the hash away from the
        /// seed. A result of 0 is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int res = genrap.convertschema.CutAndLeftConvertCell.TYPE_HASH;
                res ^= this.cut.GetHashCode() + 1227373298;
                res ^= this.left != null ? this.left.GetHashCode() + -605881001 : -605881001;
                this.hash = res != 0 ? res : genrap.convertschema.CutAndLeftConvertCell.TYPE_HASH;
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
