/*
 * Immutable state for a column width dialog: a required ColWidthInputs and an automatic flag.
 * create and setColWidthInputs check that the inputs are non-null. Each setter returns a new
 * instance and copies over the field it doesn't set. Equality defers to ColWidthInputs.eq for the
 * inputs and compares the flag directly, and the hash combines both once and caches the result.
 */
using genrap.ui.appLogic.mgrs.types;
using schema.runtime.datatypes;
namespace genrap.ui.appLogic.mgrs.types {
    public class RSColWidthDialog : ImmObject {
        
        private const int TYPE_HASH = -372461137;
        
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly ColWidthInputs colWidthInputs;
        
        private readonly bool automatic;
        
        private RSColWidthDialog(ColWidthInputs colWidthInputs, bool automatic) {
            this.hash = 0;
            this.colWidthInputs = colWidthInputs;
            this.automatic = automatic;
        }
        
        public static RSColWidthDialog create(ColWidthInputs colWidthInputs, bool automatic) {
            schema.runtime.err.SchemaException.ensure((colWidthInputs != null));
            schema.runtime.err.SchemaException.ensure(true);
            return new RSColWidthDialog(colWidthInputs, automatic);
        }
        
        public virtual ColWidthInputs getColWidthInputs() {
            return this.colWidthInputs;
        }
        
        public virtual bool getAutomatic() {
            return this.automatic;
        }
        
        /// <summary>
        /// Keeps the current automatic flag and swaps in the new inputs; this instance is left as
        /// it is.
        /// </summary>
        public virtual RSColWidthDialog setColWidthInputs(ColWidthInputs colWidthInputs) {
            schema.runtime.err.SchemaException.ensure((colWidthInputs != null));
            return new RSColWidthDialog(colWidthInputs, this.automatic);
        }
        
        /// <summary>
        /// Keeps the current inputs and swaps in the new flag.
        /// </summary>
        public virtual RSColWidthDialog setAutomatic(bool automatic) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RSColWidthDialog(this.colWidthInputs, automatic);
        }
        
        public override bool Equals(object obj) {
            return (((obj is RSColWidthDialog) 
                        && this.eq(((RSColWidthDialog)(obj)))));
        }
        
        public virtual bool eq(RSColWidthDialog obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (((RSColWidthDialog.eqColWidthInputs(this, obj) && RSColWidthDialog.eqAutomatic(this, obj)) 
                        && true));
        }
        
        /// <summary>
        /// Treats two nulls as equal and a single null as unequal; otherwise ColWidthInputs.eq
        /// decides.
        /// </summary>
        private static bool eqColWidthInputs(RSColWidthDialog o1, RSColWidthDialog o2) {
            return (((o1.getColWidthInputs() == null) 
                        ? (o2.getColWidthInputs() == null) : ((o2.getColWidthInputs() != null) 
                            && o1.getColWidthInputs().eq(o2.getColWidthInputs()))));
        }
        
        private static bool eqAutomatic(RSColWidthDialog o1, RSColWidthDialog o2) {
            return (o1.getAutomatic() == o2.getAutomatic());
        }
        
        /// <summary>
        /// Prints, for example, {colWidthInputs=&lt;inputs text&gt;, automatic=true}, with the
        /// inputs rendered by their own ToString.
        /// </summary>
        public override string ToString() {
            string sb = "";
            sb = (sb + "{");
            sb = (sb + "colWidthInputs=");
            sb = (sb + this.getColWidthInputs());
            sb = (sb + ", ");
            sb = (sb + "automatic=");
            sb = (sb + (this.getAutomatic() ? "true" : "false"));
            sb = (sb + "}");
            return sb;
        }
        
        /// <summary>
        /// Folds in the inputs hash offset by a constant, then a constant chosen by the flag,
        /// before caching. It calls GetHashCode on colWidthInputs, which create and
        /// setColWidthInputs require to be non-null.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = -372461137;
                tmp = (tmp ^ (this.colWidthInputs.GetHashCode() 
                            + 1737948927));
                tmp = (tmp ^ (this.automatic 
                            ? -1857575205 : 1857575204));
                this.hash = ((tmp == 0) 
                            ? TYPE_HASH : tmp);
            }
            return this.hash;
        }
    }
}
