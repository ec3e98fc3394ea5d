using java.lang;
using vjca = com.ms.vjsharp.cor;

namespace genrap.config
{
    /// <summary>
    /// A class representing immutable structure type genrap.config.ShowUFNames. 
    /// The class implements interface schema.runtime.datatypes.ImmObject.
    /// </summary>
    [vjca.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowUFNames : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Construct a new genrap.config.ShowUFNames object.
        /// </summary>
        /// <param name="showUFName">a value of type .system.FBoolean</param>
        /// <param name="separateUFN">a value of type .common.SeparateUFN</param>
        /// <param name="separateOther">a value of type .system.FBoolean</param>
        /// <param name="ufnFirst">a value of type .system.FBoolean</param>
        /// <param name="validOnly">a value of type .system.FBoolean</param>
        /// <param name="showOther">a value of type .system.FBoolean</param>
        /// <returns> object of type genrap.config.ShowUFNames</returns>
        public static ShowUFNames create(bool showUFName, SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther)
        {
            // Only separateUFN can be null, so it is the only real check; the ensure(true) calls
            // stand for the five bool parameters, which cannot be null.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(separateUFN != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
        }

        /// <summary>
        /// Get the value of showUFName.
        /// </summary>
        /// <returns> the value of showUFName</returns>
        public virtual bool getShowUFName()
        {
            return this.showUFName;
        }

        /// <summary>
        /// Get the value of separateUFN.
        /// </summary>
        /// <returns> the value of separateUFN</returns>
        public virtual SeparateUFN getSeparateUFN()
        {
            return this.separateUFN;
        }

        /// <summary>
        /// Get the value of separateOther.
        /// </summary>
        /// <returns> the value of separateOther</returns>
        public virtual bool getSeparateOther()
        {
            return this.separateOther;
        }

        /// <summary>
        /// Get the value of ufnFirst.
        /// </summary>
        /// <returns> the value of ufnFirst</returns>
        public virtual bool getUfnFirst()
        {
            return this.ufnFirst;
        }

        /// <summary>
        /// Get the value of validOnly.
        /// </summary>
        /// <returns> the value of validOnly</returns>
        public virtual bool getValidOnly()
        {
            return this.validOnly;
        }

        /// <summary>
        /// Get the value of showOther.
        /// </summary>
        /// <returns> the value of showOther</returns>
        public virtual bool getShowOther()
        {
            return this.showOther;
        }

        /// <summary>
        /// Returns a new ShowUFNames object identic to this object
        /// except that showUFName = x.
        /// </summary>
        /// <param name="showUFName">a value of System.Boolean</param>
        /// <returns> an ShowUFNames value y that is identic to this object
        /// except that y.showUFName = x</returns>
        public virtual ShowUFNames setShowUFName(bool showUFName)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Each setter copies every other field into a new instance and leaves this one
            // unchanged, so a value can be shared freely after it is built.
            return new ShowUFNames(showUFName, this.separateUFN, this.separateOther, this.ufnFirst, this.validOnly, this.showOther);
        }

        /// <summary>
        /// Returns a new ShowUFNames object identic to this object
        /// except that separateUFN = x.
        /// </summary>
        /// <param name="separateUFN">a value of common.SeparateUFN</param>
        /// <returns> an ShowUFNames value y that is identic to this object
        /// except that y.separateUFN = x</returns>
        public virtual ShowUFNames setSeparateUFN(SeparateUFN separateUFN)
        {
            // Setters check their argument the same way create does, so a null separateUFN can
            // never get in by any path.
            schema.runtime.err.SchemaException.ensure(separateUFN != null);
            return new ShowUFNames(this.showUFName, separateUFN, this.separateOther, this.ufnFirst, this.validOnly, this.showOther);
        }

        /// <summary>
        /// Returns a new ShowUFNames object identic to this object
        /// except that separateOther = x.
        /// </summary>
        /// <param name="separateOther">a value of System.Boolean</param>
        /// <returns> an ShowUFNames value y that is identic to this object
        /// except that y.separateOther = x</returns>
        public virtual ShowUFNames setSeparateOther(bool separateOther)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(this.showUFName, this.separateUFN, separateOther, this.ufnFirst, this.validOnly, this.showOther);
        }

        /// <summary>
        /// Returns a new ShowUFNames object identic to this object
        /// except that ufnFirst = x.
        /// </summary>
        /// <param name="ufnFirst">a value of System.Boolean</param>
        /// <returns> an ShowUFNames value y that is identic to this object
        /// except that y.ufnFirst = x</returns>
        public virtual ShowUFNames setUfnFirst(bool ufnFirst)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(this.showUFName, this.separateUFN, this.separateOther, ufnFirst, this.validOnly, this.showOther);
        }

        /// <summary>
        /// Returns a new ShowUFNames object identic to this object
        /// except that validOnly = x.
        /// </summary>
        /// <param name="validOnly">a value of System.Boolean</param>
        /// <returns> an ShowUFNames value y that is identic to this object
        /// except that y.validOnly = x</returns>
        public virtual ShowUFNames setValidOnly(bool validOnly)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(this.showUFName, this.separateUFN, this.separateOther, this.ufnFirst, validOnly, this.showOther);
        }

        /// <summary>
        /// Returns a new ShowUFNames object identic to this object
        /// except that showOther = x.
        /// </summary>
        /// <param name="showOther">a value of System.Boolean</param>
        /// <returns> an ShowUFNames value y that is identic to this object
        /// except that y.showOther = x</returns>
        public virtual ShowUFNames setShowOther(bool showOther)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUFNames(this.showUFName, this.separateUFN, this.separateOther, this.ufnFirst, this.validOnly, showOther);
        }

        /// <summary>
        /// Overriden version of equals defined in Object. 
        /// Estabilishes the equivalence relation.
        /// </summary>
        /// <param name="obj">
        /// An object compared with this object. obj == null or  
        /// obj.getClass().equals(this.getClass()) is guranteed</param>
        /// <returns> true iff this object equals obj</returns>
        public override bool Equals(System.Object obj)
        {
            return (obj is ShowUFNames) && this.eq(((ShowUFNames)obj));
        }

        /// <summary>
        /// Guaranteed to compare all the structure fields.
        /// </summary>
        /// <param name="obj">
        /// An object compared with this object. obj == null or  
        /// obj.getClass().equals(this.getClass()) is guranteed</param>
        /// <returns> true iff this instance logically equals obj.</returns>
        public virtual bool eq(ShowUFNames obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (this == obj)
            {
                return true;
            }
            // The result is true only if all six field comparisons pass; the || chain stops at the
            // first field that differs.
            return !(!ShowUFNames.eqShowUFName(this, obj) || !ShowUFNames.eqSeparateUFN(this, obj) || !ShowUFNames.eqSeparateOther(this, obj) || !ShowUFNames.eqUfnFirst(this, obj) || !ShowUFNames.eqValidOnly(this, obj) || !ShowUFNames.eqShowOther(this, obj));
        }

        /// <summary>
        /// Checks if the corresponding fields of 2 structure objects are equal.
        /// </summary>
        /// <param name="o1">a structure of genrap.config.ShowUFNames type</param>
        /// <param name="o2">a structure of genrap.config.ShowUFNames type</param>
        /// <returns> true iff the value of field showUFName of object o1 is equal
        /// to the value of field showUFName of object o2</returns>
        private static bool eqShowUFName(ShowUFNames o1, ShowUFNames o2)
        {
            bool f1 = o1.getShowUFName();
            bool f2 = o2.getShowUFName();
            return (f1 == f2);
        }

        /// <summary>
        /// Checks if the corresponding fields of 2 structure objects are equal.
        /// </summary>
        /// <param name="o1">a structure of genrap.config.ShowUFNames type</param>
        /// <param name="o2">a structure of genrap.config.ShowUFNames type</param>
        /// <returns> true iff the value of field separateUFN of object o1 is equal
        /// to the value of field separateUFN of object o2</returns>
        private static bool eqSeparateUFN(ShowUFNames o1, ShowUFNames o2)
        {
            SeparateUFN f1 = o1.getSeparateUFN();
            SeparateUFN f2 = o2.getSeparateUFN();
            // The null branches are defensive only: create and setSeparateUFN both reject null, so
            // here f1 and f2 are never null.
            return (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
        }

        /// <summary>
        /// Checks if the corresponding fields of 2 structure objects are equal.
        /// </summary>
        /// <param name="o1">a structure of genrap.config.ShowUFNames type</param>
        /// <param name="o2">a structure of genrap.config.ShowUFNames type</param>
        /// <returns> true iff the value of field separateOther of object o1 is equal
        /// to the value of field separateOther of object o2</returns>
        private static bool eqSeparateOther(ShowUFNames o1, ShowUFNames o2)
        {
            bool f1 = o1.getSeparateOther();
            bool f2 = o2.getSeparateOther();
            return (f1 == f2);
        }

        /// <summary>
        /// Checks if the corresponding fields of 2 structure objects are equal.
        /// </summary>
        /// <param name="o1">a structure of genrap.config.ShowUFNames type</param>
        /// <param name="o2">a structure of genrap.config.ShowUFNames type</param>
        /// <returns> true iff the value of field ufnFirst of object o1 is equal
        /// to the value of field ufnFirst of object o2</returns>
        private static bool eqUfnFirst(ShowUFNames o1, ShowUFNames o2)
        {
            bool f1 = o1.getUfnFirst();
            bool f2 = o2.getUfnFirst();
            return (f1 == f2);
        }

        /// <summary>
        /// Checks if the corresponding fields of 2 structure objects are equal.
        /// </summary>
        /// <param name="o1">a structure of genrap.config.ShowUFNames type</param>
        /// <param name="o2">a structure of genrap.config.ShowUFNames type</param>
        /// <returns> true iff the value of field validOnly of object o1 is equal
        /// to the value of field validOnly of object o2</returns>
        private static bool eqValidOnly(ShowUFNames o1, ShowUFNames o2)
        {
            bool f1 = o1.getValidOnly();
            bool f2 = o2.getValidOnly();
            return (f1 == f2);
        }

        /// <summary>
        /// Checks if the corresponding fields of 2 structure objects are equal.
        /// </summary>
        /// <param name="o1">a structure of genrap.config.ShowUFNames type</param>
        /// <param name="o2">a structure of genrap.config.ShowUFNames type</param>
        /// <returns> true iff the value of field showOther of object o1 is equal
        /// to the value of field showOther of object o2</returns>
        private static bool eqShowOther(ShowUFNames o1, ShowUFNames o2)
        {
            bool f1 = o1.getShowOther();
            bool f2 = o2.getShowOther();
            return (f1 == f2);
        }

        /// <summary>
        /// Overriden version of toString defined in Object. 
        /// Guaranteed to return a string representation of this object
        /// </summary>
        /// <returns> a string representation of this object</returns>
        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("showUFName=");
            buf.append(this.getShowUFName());
            buf.append(", ");
            buf.append("separateUFN=");
            // This appends separateUFN's own ToString output, so the text of this structure
            // changes whenever that type's output changes.
            buf.append(this.getSeparateUFN());
            buf.append(", ");
            buf.append("separateOther=");
            buf.append(this.getSeparateOther());
            buf.append(", ");
            buf.append("ufnFirst=");
            buf.append(this.getUfnFirst());
            buf.append(", ");
            buf.append("validOnly=");
            buf.append(this.getValidOnly());
            buf.append(", ");
            buf.append("showOther=");
            buf.append(this.getShowOther());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Overriden version of hashCode defined in Object. Guaranteed to return 
        /// a unique hashcode for each wasm structure type.
        /// </summary>
        /// <returns> an integer hashcode for this object</returns>
        public override int GetHashCode()
        {
            // A hash of 0 means "not computed yet". Fields are readonly, so caching is sound, and
            // a race only repeats the same computation.
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // For each bool the true and false constants are bitwise complements of each
                // other, for example -1297657015 and 1297657014, so flipping one flag changes
                // every bit of its term.
                h ^= this.showUFName ? -1297657015 : 1297657014;
                // This dereferences separateUFN with no null check, which is correct only because
                // every construction path rejects null.
                h ^= this.separateUFN.GetHashCode() + -1701718390;
                h ^= this.separateOther ? 1027024477 : -1027024478;
                h ^= this.ufnFirst ? -200848893 : 200848892;
                h ^= this.validOnly ? -346604936 : 346604935;
                h ^= this.showOther ? -1154384189 : 1154384188;
                // A real result of 0 is replaced by TYPE_HASH; without this step a 0 would look
                // like "not computed" and be recomputed on every call.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }

        private const int TYPE_HASH = 598848890;

        private int hash;
        private readonly bool showUFName;
        private readonly SeparateUFN separateUFN;
        private readonly bool separateOther;
        private readonly bool ufnFirst;
        private readonly bool validOnly;
        private readonly bool showOther;

        private ShowUFNames(bool showUFName, SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther)
            : base()
        {
            // The cache starts empty; GetHashCode fills it lazily the first time it is called.
            hash = 0;
            this.showUFName = showUFName;
            this.separateUFN = separateUFN;
            this.separateOther = separateOther;
            this.ufnFirst = ufnFirst;
            this.validOnly = validOnly;
            this.showOther = showOther;
        }
    }
}
