#pragma warning disable 108

namespace genrap.melvoro.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowUserDefRel : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1740554492;
        /// <summary>
        /// Lazily cached hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash;
        private readonly bool showSeparateFolder;
        
        private readonly bool showInEntity;
        
        private ShowUserDefRel(bool showSeparateFolder, bool showInEntity) {
            this.hash = 0;
            this.showSeparateFolder = showSeparateFolder;
            this.showInEntity = showInEntity;
        }
        
        /// <summary>
        /// Neither argument can be null, so each flag is passed to ensure only as the constant
        /// true.
        /// </summary>
        public static ShowUserDefRel create(bool showSeparateFolder, bool showInEntity) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUserDefRel(showSeparateFolder, showInEntity);
        }
        
        public virtual bool getShowSeparateFolder() {
            return this.showSeparateFolder;
        }
        
        public virtual bool getShowInEntity() {
            return this.showInEntity;
        }
        
        /// <summary>
        /// Returns a new instance that carries over the other flag; the receiver is unchanged.
        /// </summary>
        public virtual ShowUserDefRel setShowSeparateFolder(bool showSeparateFolder) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUserDefRel(showSeparateFolder, this.showInEntity);
        }
        
        public virtual ShowUserDefRel setShowInEntity(bool showInEntity) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUserDefRel(this.showSeparateFolder, showInEntity);
        }
        
        public override bool Equals(object obj) {
            return ((obj is ShowUserDefRel) 
                        && this.eq(((ShowUserDefRel)(obj))));
        }
        
        public virtual bool eq(ShowUserDefRel obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Both flags must match, so the type has exactly four distinct values.
            return (ShowUserDefRel.eqShowSeparateFolder(this, obj) 
                        && ShowUserDefRel.eqShowInEntity(this, obj));
        }
        
        private static bool eqShowSeparateFolder(ShowUserDefRel o1, ShowUserDefRel o2) {
            bool value = o1.getShowSeparateFolder();
            bool expected = o2.getShowSeparateFolder();
            return (value == expected);
        }
        
        private static bool eqShowInEntity(ShowUserDefRel o1, ShowUserDefRel o2) {
            bool value = o1.getShowInEntity();
            bool expected = o2.getShowInEntity();
            return (value == expected);
        }
        
        public override string ToString() {
            java.lang.StringBuffer sbuf = new java.lang.StringBuffer();
            sbuf.append("{");
            sbuf.append("showSeparateFolder=");
            sbuf.append(this.getShowSeparateFolder());
            sbuf.append(", ");
            sbuf.append("showInEntity=");
            sbuf.append(this.getShowInEntity());
            sbuf.append("}");
            return sbuf.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                // Each flag contributes one of two bitwise-complement constants, and flipping both
                // flags cancels out. As a result, (true, true) hashes the same as (false, false),
                // and (true, false) the same as (false, true).
                hash = (hash ^ (this.showSeparateFolder ? -1713414370 : 1713414369));
                hash = (hash ^ (this.showInEntity ? -51794731 : 51794730));
                // A result of 0 would look uncomputed, so TYPE_HASH is stored instead.
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
