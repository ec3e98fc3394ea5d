/*
 * Holds a file name, a user password, an owner password and four permission flags as one immutable
 * value. Instances come only from create, which checks the three strings for null through
 * SchemaException.ensure, and from the set methods. Each set method copies every field into a new
 * instance with one field replaced. Equality compares every field, strings by value and flags by
 * ==. GetHashCode mixes the same fields into a value that it caches in the only field that changes
 * after construction.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    using com.ms.vjsharp.cor;
    
    
    /// <summary>Immutable Class</summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PDFComplexOptions : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the XOR mix in GetHashCode, and also the value stored when the mix comes out
        /// zero, so a computed hash is never zero.
        /// </summary>
        private const int TYPE_HASH = -56083136;
        
        /// <summary>
        /// Lazy hash cache, where zero means not yet computed. Two threads that compute it at once
        /// both write the same value, because it depends only on the readonly fields.
        /// </summary>
        private int hash;
        
        private readonly string fileName;

        private readonly string userPassdw;

        private readonly string ownerPasswd;

        private readonly bool flPrint;

        private readonly bool flModifyCont;

        private readonly bool flCopy;

        private readonly bool flModifyAnnot;

        /// <summary>
        /// Private, so every instance is made through create or a set method. Resetting hash here
        /// means each copy made by a set method computes its own hash.
        /// </summary>
        private PDFComplexOptions(string fileName, string userPassdw, string ownerPasswd, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
        {
            this.hash = 0;
            this.fileName = fileName;
            this.userPassdw = userPassdw;
            this.ownerPasswd = ownerPasswd;
            this.flPrint = flPrint;
            this.flModifyCont = flModifyCont;
            this.flCopy = flCopy;
            this.flModifyAnnot = flModifyAnnot;
        }
        
        public static PDFComplexOptions create(string fileName, string userPassdw, string ownerPasswd, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
        {
            // The three strings must be non-null before they are stored; the equality helpers and
            // GetHashCode both read them.
            schema.runtime.err.SchemaException.ensure((fileName != null));
            schema.runtime.err.SchemaException.ensure((userPassdw != null));
            schema.runtime.err.SchemaException.ensure((ownerPasswd != null));
            // A bool can never be null, so these four checks always hold and only keep one check
            // per field.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new PDFComplexOptions(fileName, userPassdw, ownerPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
        }

        public virtual string getFileName()
        {
            return this.fileName;
        }
        
        public virtual string getUserPassdw()
        {
            return this.userPassdw;
        }
        
        public virtual string getOwnerPasswd()
        {
            return this.ownerPasswd;
        }
        
        public virtual bool getFlPrint()
        {
            return this.flPrint;
        }
        
        public virtual bool getFlModifyCont()
        {
            return this.flModifyCont;
        }
        
        public virtual bool getFlCopy()
        {
            return this.flCopy;
        }
        
        public virtual bool getFlModifyAnnot()
        {
            return this.flModifyAnnot;
        }
        
        /// <summary>
        /// Leaves this instance untouched and returns a fresh copy. For example,
        /// setFileName("b.pdf") on an instance with fileName a.pdf returns a new object with only
        /// fileName changed, while the original still reports a.pdf.
        /// </summary>
        public virtual PDFComplexOptions setFileName(string fileName)
        {
            schema.runtime.err.SchemaException.ensure((fileName != null));
            return new PDFComplexOptions(fileName, this.userPassdw, this.ownerPasswd, this.flPrint, this.flModifyCont, this.flCopy, this.flModifyAnnot);
        }
        
        public virtual PDFComplexOptions setUserPassdw(string userPassdw)
        {
            schema.runtime.err.SchemaException.ensure((userPassdw != null));
            return new PDFComplexOptions(this.fileName, userPassdw, this.ownerPasswd, this.flPrint, this.flModifyCont, this.flCopy, this.flModifyAnnot);
        }
        
        public virtual PDFComplexOptions setOwnerPasswd(string ownerPasswd)
        {
            schema.runtime.err.SchemaException.ensure((ownerPasswd != null));
            return new PDFComplexOptions(this.fileName, this.userPassdw, ownerPasswd, this.flPrint, this.flModifyCont, this.flCopy, this.flModifyAnnot);
        }
        
        /// <summary>
        /// Works like the string setters, but its check is always true because a bool has no null
        /// value.
        /// </summary>
        public virtual PDFComplexOptions setFlPrint(bool flPrint)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new PDFComplexOptions(this.fileName, this.userPassdw, this.ownerPasswd, flPrint, this.flModifyCont, this.flCopy, this.flModifyAnnot);
        }
        
        public virtual PDFComplexOptions setFlModifyCont(bool flModifyCont)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new PDFComplexOptions(this.fileName, this.userPassdw, this.ownerPasswd, this.flPrint, flModifyCont, this.flCopy, this.flModifyAnnot);
        }
        
        public virtual PDFComplexOptions setFlCopy(bool flCopy)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new PDFComplexOptions(this.fileName, this.userPassdw, this.ownerPasswd, this.flPrint, this.flModifyCont, flCopy, this.flModifyAnnot);
        }
        
        public virtual PDFComplexOptions setFlModifyAnnot(bool flModifyAnnot)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new PDFComplexOptions(this.fileName, this.userPassdw, this.ownerPasswd, this.flPrint, this.flModifyCont, this.flCopy, flModifyAnnot);
        }
        
        /// <summary>
        /// Any object that is not a PDFComplexOptions, null included, compares unequal; otherwise
        /// eq does the field comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is PDFComplexOptions) 
                        && this.eq(((PDFComplexOptions)(obj))));
        }
        
        /// <summary>
        /// Note the grouping: the this == obj shortcut skips only the three string comparisons, so
        /// the four flag comparisons still run for the same reference. A null argument returns
        /// false before any field is read.
        /// </summary>
        public virtual bool eq(PDFComplexOptions obj)
        {
            return ((obj != null) 
                        && (((((this == obj) 
                                    || ((eqFileName(this, obj) 
                                                && eqUserPassdw(this, obj)) 
                                                && eqOwnerPasswd(this, obj))) 
                                    && eqFlPrint(this, obj)) 
                                    && eqFlModifyCont(this, obj)) 
                                    && eqFlCopy(this, obj)) 
                                    && eqFlModifyAnnot(this, obj));
        }
        
        /// <summary>
        /// Two nulls count as equal and a single null as unequal; otherwise strings compare by
        /// value. Both password helpers follow the same pattern.
        /// </summary>
        private static bool eqFileName(PDFComplexOptions o1, PDFComplexOptions o2)
        {
            string v1 = o1.getFileName();
            string v2 = o2.getFileName();
            return ((v1 == null) 
                        ? (v2 == null)
                        : ((v2 != null) 
                            && v1.Equals(v2)));
        }
        
        private static bool eqUserPassdw(PDFComplexOptions o1, PDFComplexOptions o2)
        {
            string v1 = o1.getUserPassdw();
            string v2 = o2.getUserPassdw();
            return ((v1 == null) 
                        ? (v2 == null)
                        : ((v2 != null) 
                            && v1.Equals(v2)));
        }
        
        private static bool eqOwnerPasswd(PDFComplexOptions o1, PDFComplexOptions o2)
        {
            string v1 = o1.getOwnerPasswd();
            string v2 = o2.getOwnerPasswd();
            return ((v1 == null) 
                        ? (v2 == null)
                        : ((v2 != null) 
                            && v1.Equals(v2)));
        }
        
        /// <summary>
        /// Flags compare by plain value, and the other three flag helpers have the same form.
        /// </summary>
        private static bool eqFlPrint(PDFComplexOptions o1, PDFComplexOptions o2)
        {
            bool v1 = o1.getFlPrint();
            bool v2 = o2.getFlPrint();
            return (v1 == v2);
        }
        
        private static bool eqFlModifyCont(PDFComplexOptions o1, PDFComplexOptions o2)
        {
            bool v1 = o1.getFlModifyCont();
            bool v2 = o2.getFlModifyCont();
            return (v1 == v2);
        }
        
        private static bool eqFlCopy(PDFComplexOptions o1, PDFComplexOptions o2)
        {
            bool v1 = o1.getFlCopy();
            bool v2 = o2.getFlCopy();
            return (v1 == v2);
        }
        
        private static bool eqFlModifyAnnot(PDFComplexOptions o1, PDFComplexOptions o2)
        {
            bool v1 = o1.getFlModifyAnnot();
            bool v2 = o2.getFlModifyAnnot();
            return (v1 == v2);
        }
        
        /// <summary>
        /// Writes every field in declaration order, for example {fileName=a.pdf, userPassdw=u,
        /// ownerPasswd=o, flPrint=true, flModifyCont=false, flCopy=true, flModifyAnnot=false}, with
        /// both password values as stored.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("fileName=");
            sb.append(this.getFileName());
            sb.append(", ");
            sb.append("userPassdw=");
            sb.append(this.getUserPassdw());
            sb.append(", ");
            sb.append("ownerPasswd=");
            sb.append(this.getOwnerPasswd());
            sb.append(", ");
            sb.append("flPrint=");
            sb.append(this.getFlPrint());
            sb.append(", ");
            sb.append("flModifyCont=");
            sb.append(this.getFlModifyCont());
            sb.append(", ");
            sb.append("flCopy=");
            sb.append(this.getFlCopy());
            sb.append(", ");
            sb.append("flModifyAnnot=");
            sb.append(this.getFlModifyAnnot());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Folds each field into TYPE_HASH with XOR. Each string hash gets its own added constant.
        /// Each flag adds one of two constants that are bitwise complements, for example 1096720951
        /// for true and -1096720952, which is ~1096720951, for false. Flipping one flag therefore
        /// flips every bit of that flag's share. The hash reads the same fields that eq compares,
        /// so equal instances hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int code = TYPE_HASH;
                code ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.fileName) + 2059860855);
                code ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.userPassdw) + -605723297);
                code ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.ownerPasswd) + -853702687);
                code ^= (this.flPrint ? 1096720951 : -1096720952);
                code ^= (this.flModifyCont ? -39328318 : 39328317);
                code ^= (this.flCopy ? 1697556139 : -1697556140);
                code ^= (this.flModifyAnnot ? -1221054730 : 1221054729);
                // A mix of exactly zero would look like the not-yet-computed marker and be
                // recomputed on every call, so TYPE_HASH is stored in its place.
                this.hash = ((code != 0) 
                            ? code
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// A public virtual member that hides the protected object.MemberwiseClone. It calls
        /// ObjectImpl.clone on this, then returns the shallow copy made by the base method.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
