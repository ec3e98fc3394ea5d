using java.lang;
using vjca = com.ms.vjsharp.cor;

namespace genrap.config
{
    /// <summary>
    /// A class representing immutable structure type genrap.config.ShowUserDefRel. 
    /// The class implements interface schema.runtime.datatypes.ImmObject.
    /// </summary>
    [vjca.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowUserDefRel : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Construct a new genrap.config.ShowUserDefRel object.
        /// </summary>
        /// <param name="showSeparateFolder">a value of type .system.FBoolean</param>
        /// <param name="showInEntity">a value of type .system.FBoolean</param>
        /// <returns> object of type genrap.config.ShowUserDefRel</returns>
        public static ShowUserDefRel create(bool showSeparateFolder, bool showInEntity)
        {
            // Both fields are bools, so these checks always pass; they exist only so the pattern
            // matches the other generated structures.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUserDefRel(showSeparateFolder, showInEntity);
        }

        /// <summary>
        /// Get the value of showSeparateFolder.
        /// </summary>
        /// <returns> the value of showSeparateFolder</returns>
        public virtual bool getShowSeparateFolder()
        {
            return this.showSeparateFolder;
        }

        /// <summary>
        /// Get the value of showInEntity.
        /// </summary>
        /// <returns> the value of showInEntity</returns>
        public virtual bool getShowInEntity()
        {
            return this.showInEntity;
        }

        /// <summary>
        /// Returns a new ShowUserDefRel object identic to this object
        /// except that showSeparateFolder = x.
        /// </summary>
        /// <param name="showSeparateFolder">a value of System.Boolean</param>
        /// <returns> an ShowUserDefRel value y that is identic to this object
        /// except that y.showSeparateFolder = x</returns>
        public virtual ShowUserDefRel setShowSeparateFolder(bool showSeparateFolder)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Returns a new copy with one field changed; the original instance is not modified.
            return new ShowUserDefRel(showSeparateFolder, this.showInEntity);
        }

        /// <summary>
        /// Returns a new ShowUserDefRel object identic to this object
        /// except that showInEntity = x.
        /// </summary>
        /// <param name="showInEntity">a value of System.Boolean</param>
        /// <returns> an ShowUserDefRel value y that is identic to this object
        /// except that y.showInEntity = x</returns>
        public virtual ShowUserDefRel setShowInEntity(bool showInEntity)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ShowUserDefRel(this.showSeparateFolder, showInEntity);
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
            return (obj is ShowUserDefRel) && this.eq(((ShowUserDefRel)obj));
        }

        /// <summary>
        /// Guaranteed to compare all the structure fields.
        /// </summary>
        /// <param name="obj">
        /// An object compared with this object. obj == null or  
        /// obj.getClass().equals(this.getClass()) is guranteed</param>
        /// <returns> true iff this instance logically equals obj.</returns>
        public virtual bool eq(ShowUserDefRel obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (this == obj)
            {
                return true;
            }
            // The two flags are independent of each other, and both must match for the instances
            // to be equal.
            return !(!ShowUserDefRel.eqShowSeparateFolder(this, obj) || !ShowUserDefRel.eqShowInEntity(this, obj));
        }

        /// <summary>
        /// Checks if the corresponding fields of 2 structure objects are equal.
        /// </summary>
        /// <param name="o1">a structure of genrap.config.ShowUserDefRel type</param>
        /// <param name="o2">a structure of genrap.config.ShowUserDefRel type</param>
        /// <returns> true iff the value of field showSeparateFolder of object o1 is equal
        /// to the value of field showSeparateFolder of object o2</returns>
        private static bool eqShowSeparateFolder(ShowUserDefRel o1, ShowUserDefRel o2)
        {
            bool f1 = o1.getShowSeparateFolder();
            bool f2 = o2.getShowSeparateFolder();
            return (f1 == f2);
        }

        /// <summary>
        /// Checks if the corresponding fields of 2 structure objects are equal.
        /// </summary>
        /// <param name="o1">a structure of genrap.config.ShowUserDefRel type</param>
        /// <param name="o2">a structure of genrap.config.ShowUserDefRel type</param>
        /// <returns> true iff the value of field showInEntity of object o1 is equal
        /// to the value of field showInEntity of object o2</returns>
        private static bool eqShowInEntity(ShowUserDefRel o1, ShowUserDefRel o2)
        {
            bool f1 = o1.getShowInEntity();
            bool f2 = o2.getShowInEntity();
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
            buf.append("showSeparateFolder=");
            buf.append(this.getShowSeparateFolder());
            buf.append(", ");
            buf.append("showInEntity=");
            buf.append(this.getShowInEntity());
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
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // Each pair of constants is bitwise complementary, for example -1713414370 and
                // 1713414369, so each flag changes every bit of its term.
                h ^= this.showSeparateFolder ? -1713414370 : 1713414369;
                h ^= this.showInEntity ? -51794731 : 51794730;
                // 0 is reserved to mean "not computed", so a result of 0 is mapped to TYPE_HASH
                // and gets cached like any other value.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }

        private const int TYPE_HASH = 1740554492;

        private int hash;
        private readonly bool showSeparateFolder;
        private readonly bool showInEntity;

        private ShowUserDefRel(bool showSeparateFolder, bool showInEntity)
            : base()
        {
            hash = 0;
            this.showSeparateFolder = showSeparateFolder;
            this.showInEntity = showInEntity;
        }
    }
}
