/*
 * Holds the look settings of a tree component as one immutable value with seven parts: selection
 * color, unfocused selection color, objects color, font, screen resolution, background color and
 * the look of an input field. Callers build it with create, which checks each reference part for
 * null, and change it with the setX methods, each of which copies the six other fields into a new
 * instance. Equality goes through eq, which runs one private eqX helper per field. The hash code
 * is worked out on first use and kept in the one mutable field, so later calls return the stored
 * value.
 */
using System;

namespace seeshell.tree.intf.types
{
    /// <summary>
    /// A set of <code>Tree</code> component settings. Instances of this class are
    /// <b>immutable</b> - all methods of this class create new instances rather than
    /// modify existing values.
    /// </summary>
    public class TreeLookSettings : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seeds the hash mix, and is stored in place of a mixed result of zero, so that zero in
        /// the cache field can keep meaning "not yet computed".
        /// </summary>
        private const int TYPE_HASH = 1400530624;
        /// <summary>
        /// Lazy cache for GetHashCode; 0 means not computed yet. It is the only field not marked
        /// readonly, and only GetHashCode writes it.
        /// </summary>
        private int hash = 0;
        private readonly seeshell.types.RGBAColor selectionColor;
        private readonly seeshell.types.RGBAColor unfocusedSelColor;
        private readonly seeshell.types.RGBAColor objectsColor;
        private readonly seeshell.types.SSFont font;
        /// <summary>
        /// A plain int, so neither create nor setScreenResolution checks it; zero, negative or very
        /// large values are stored as given.
        /// </summary>
        private readonly int screenResolution;
        private readonly seeshell.types.RGBAColor backgr;
        private readonly seeshell.textbox.intf.types.InFdLookSettings inputFieldLook;
        
        /// <summary>
        /// Does no checks of its own. create and the setters run the null checks before calling it,
        /// so instances made through them hold no null reference parts.
        /// </summary>
        private TreeLookSettings(seeshell.types.RGBAColor selectionColor, seeshell.types.RGBAColor unfocusedSelColor, seeshell.types.RGBAColor objectsColor, seeshell.types.SSFont font, int screenResolution, seeshell.types.RGBAColor backgr, seeshell.textbox.intf.types.InFdLookSettings inputFieldLook)
        {
            this.selectionColor = selectionColor;
            this.unfocusedSelColor = unfocusedSelColor;
            this.objectsColor = objectsColor;
            this.font = font;
            this.screenResolution = screenResolution;
            this.backgr = backgr;
            this.inputFieldLook = inputFieldLook;
        }
        
        /// <summary>Constructor to create a new TreeLookSettings instance. Parameters are
        /// component names.</summary>
        public static seeshell.tree.intf.types.TreeLookSettings create(seeshell.types.RGBAColor selectionColor, seeshell.types.RGBAColor unfocusedSelColor, seeshell.types.RGBAColor objectsColor, seeshell.types.SSFont font, int screenResolution, seeshell.types.RGBAColor backgr, seeshell.textbox.intf.types.InFdLookSettings inputFieldLook)
        {
            // Each of the six reference parts must be non-null; the checks come before the
            // constructor call, so no instance exists yet when one of them fails. screenResolution
            // is an int and is not checked.
            schema.runtime.err.SchemaException.ensure(((System.Object)(selectionColor) != null));
            schema.runtime.err.SchemaException.ensure(((System.Object)(unfocusedSelColor) != null));
            schema.runtime.err.SchemaException.ensure(((System.Object)(objectsColor) != null));
            schema.runtime.err.SchemaException.ensure(((System.Object)(font) != null));
            schema.runtime.err.SchemaException.ensure(((System.Object)(backgr) != null));
            schema.runtime.err.SchemaException.ensure(((System.Object)(inputFieldLook) != null));
            return new seeshell.tree.intf.types.TreeLookSettings(selectionColor, unfocusedSelColor, objectsColor, font, screenResolution, backgr, inputFieldLook);
        }
        
        /// <summary>
        /// The getters return the stored references directly; no copy is made here.
        /// </summary>
        public virtual seeshell.types.RGBAColor getSelectionColor()
        {
            return this.selectionColor;
        }
        
        public virtual seeshell.types.RGBAColor getUnfocusedSelColor()
        {
            return this.unfocusedSelColor;
        }
        
        public virtual seeshell.types.RGBAColor getObjectsColor()
        {
            return this.objectsColor;
        }
        
        public virtual seeshell.types.SSFont getFont()
        {
            return this.font;
        }
        
        public virtual int getScreenResolution()
        {
            return this.screenResolution;
        }
        
        public virtual seeshell.types.RGBAColor getBackgr()
        {
            return this.backgr;
        }
        
        public virtual seeshell.textbox.intf.types.InFdLookSettings getInputFieldLook()
        {
            return this.inputFieldLook;
        }
        
        /// <summary>
        /// Returns a new instance with only the selection color changed and leaves this one as it
        /// was; for example, after t2 = t1.setSelectionColor(c), t1.getSelectionColor() still
        /// returns the old color. The other setters follow the same pattern.
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeLookSettings setSelectionColor(seeshell.types.RGBAColor selectionColor)
        {
            schema.runtime.err.SchemaException.ensure(((System.Object)(selectionColor) != null));
            return new seeshell.tree.intf.types.TreeLookSettings(selectionColor, this.unfocusedSelColor, this.objectsColor, this.font, this.screenResolution, this.backgr, this.inputFieldLook);
        }
        
        public virtual seeshell.tree.intf.types.TreeLookSettings setUnfocusedSelColor(seeshell.types.RGBAColor unfocusedSelColor)
        {
            schema.runtime.err.SchemaException.ensure(((System.Object)(unfocusedSelColor) != null));
            return new seeshell.tree.intf.types.TreeLookSettings(this.selectionColor, unfocusedSelColor, this.objectsColor, this.font, this.screenResolution, this.backgr, this.inputFieldLook);
        }
        
        public virtual seeshell.tree.intf.types.TreeLookSettings setObjectsColor(seeshell.types.RGBAColor objectsColor)
        {
            schema.runtime.err.SchemaException.ensure(((System.Object)(objectsColor) != null));
            return new seeshell.tree.intf.types.TreeLookSettings(this.selectionColor, this.unfocusedSelColor, objectsColor, this.font, this.screenResolution, this.backgr, this.inputFieldLook);
        }
        
        public virtual seeshell.tree.intf.types.TreeLookSettings setFont(seeshell.types.SSFont font)
        {
            schema.runtime.err.SchemaException.ensure(((System.Object)(font) != null));
            return new seeshell.tree.intf.types.TreeLookSettings(this.selectionColor, this.unfocusedSelColor, this.objectsColor, font, this.screenResolution, this.backgr, this.inputFieldLook);
        }
        
        /// <summary>
        /// The only setter without a null check, since an int cannot be null; any value is
        /// accepted.
        /// </summary>
        public virtual seeshell.tree.intf.types.TreeLookSettings setScreenResolution(int screenResolution)
        {
            return new seeshell.tree.intf.types.TreeLookSettings(this.selectionColor, this.unfocusedSelColor, this.objectsColor, this.font, screenResolution, this.backgr, this.inputFieldLook);
        }
        
        public virtual seeshell.tree.intf.types.TreeLookSettings setBackgr(seeshell.types.RGBAColor backgr)
        {
            schema.runtime.err.SchemaException.ensure(((System.Object)(backgr) != null));
            return new seeshell.tree.intf.types.TreeLookSettings(this.selectionColor, this.unfocusedSelColor, this.objectsColor, this.font, this.screenResolution, backgr, this.inputFieldLook);
        }
        
        public virtual seeshell.tree.intf.types.TreeLookSettings setInputFieldLook(seeshell.textbox.intf.types.InFdLookSettings inputFieldLook)
        {
            schema.runtime.err.SchemaException.ensure(((System.Object)(inputFieldLook) != null));
            return new seeshell.tree.intf.types.TreeLookSettings(this.selectionColor, this.unfocusedSelColor, this.objectsColor, this.font, this.screenResolution, this.backgr, inputFieldLook);
        }
        
        /// <summary>
        /// The `is` test is false for null and for objects of other types, so those give false
        /// without reaching eq.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            return ((((obj is seeshell.tree.intf.types.TreeLookSettings)) && this.eq(((seeshell.tree.intf.types.TreeLookSettings)(obj))))) ? (true) : (false);
        }
        
        /// <summary>
        /// Tests structural equality field by field, not by reference.
        /// </summary>
        public virtual bool eq(seeshell.tree.intf.types.TreeLookSettings obj)
        {
            // A null argument gives false before any field is read.
            if (ReferenceEquals(obj, null))
            {
                return false;
            }
            // The same reference is equal to itself, which skips the seven field comparisons.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The helpers run in declaration order and && stops at the first field that differs,
            // so later fields are not compared once one mismatches.
            return (seeshell.tree.intf.types.TreeLookSettings.eqSelectionColor(this, obj)) && (seeshell.tree.intf.types.TreeLookSettings.eqUnfocusedSelColor(this, obj)) && (seeshell.tree.intf.types.TreeLookSettings.eqObjectsColor(this, obj)) && (seeshell.tree.intf.types.TreeLookSettings.eqFont(this, obj)) && (seeshell.tree.intf.types.TreeLookSettings.eqScreenResolution(this, obj)) && (seeshell.tree.intf.types.TreeLookSettings.eqBackgr(this, obj)) && (seeshell.tree.intf.types.TreeLookSettings.eqInputFieldLook(this, obj));
        }
        
        /// <summary>
        /// Two nulls count as equal, one null as unequal, and otherwise the components' own eq
        /// decides. The four color helpers, the font helper and the input field helper all follow
        /// this pattern.
        /// </summary>
        private static bool eqSelectionColor(seeshell.tree.intf.types.TreeLookSettings o1, seeshell.tree.intf.types.TreeLookSettings o2)
        {
            seeshell.types.RGBAColor c1 = o1.getSelectionColor();
            seeshell.types.RGBAColor c2 = o2.getSelectionColor();
            return ((((System.Object)(c1) == null)) ? ((((System.Object)(c2) == null)) ? (true) : (false)) : (((((System.Object)(c2) != null)) && (c1.eq(c2))))) ? (true) : (false);
        }
        
        private static bool eqUnfocusedSelColor(seeshell.tree.intf.types.TreeLookSettings o1, seeshell.tree.intf.types.TreeLookSettings o2)
        {
            seeshell.types.RGBAColor c1 = o1.getUnfocusedSelColor();
            seeshell.types.RGBAColor c2 = o2.getUnfocusedSelColor();
            return ((((System.Object)(c1) == null)) ? ((((System.Object)(c2) == null)) ? (true) : (false)) : (((((System.Object)(c2) != null)) && (c1.eq(c2))))) ? (true) : (false);
        }
        
        private static bool eqObjectsColor(seeshell.tree.intf.types.TreeLookSettings o1, seeshell.tree.intf.types.TreeLookSettings o2)
        {
            seeshell.types.RGBAColor c1 = o1.getObjectsColor();
            seeshell.types.RGBAColor c2 = o2.getObjectsColor();
            return ((((System.Object)(c1) == null)) ? ((((System.Object)(c2) == null)) ? (true) : (false)) : (((((System.Object)(c2) != null)) && (c1.eq(c2))))) ? (true) : (false);
        }
        
        private static bool eqFont(seeshell.tree.intf.types.TreeLookSettings o1, seeshell.tree.intf.types.TreeLookSettings o2)
        {
            seeshell.types.SSFont c1 = o1.getFont();
            seeshell.types.SSFont c2 = o2.getFont();
            return ((((System.Object)(c1) == null)) ? ((((System.Object)(c2) == null)) ? (true) : (false)) : (((((System.Object)(c2) != null)) && (c1.eq(c2))))) ? (true) : (false);
        }
        
        /// <summary>
        /// Resolutions are compared as plain ints, so the null handling of the other helpers is not
        /// needed here.
        /// </summary>
        private static bool eqScreenResolution(seeshell.tree.intf.types.TreeLookSettings o1, seeshell.tree.intf.types.TreeLookSettings o2)
        {
            int c1 = o1.getScreenResolution();
            int c2 = o2.getScreenResolution();
            return (((c1 == c2))) ? (true) : (false);
        }
        
        private static bool eqBackgr(seeshell.tree.intf.types.TreeLookSettings o1, seeshell.tree.intf.types.TreeLookSettings o2)
        {
            seeshell.types.RGBAColor c1 = o1.getBackgr();
            seeshell.types.RGBAColor c2 = o2.getBackgr();
            return ((((System.Object)(c1) == null)) ? ((((System.Object)(c2) == null)) ? (true) : (false)) : (((((System.Object)(c2) != null)) && (c1.eq(c2))))) ? (true) : (false);
        }
        
        private static bool eqInputFieldLook(seeshell.tree.intf.types.TreeLookSettings o1, seeshell.tree.intf.types.TreeLookSettings o2)
        {
            seeshell.textbox.intf.types.InFdLookSettings c1 = o1.getInputFieldLook();
            seeshell.textbox.intf.types.InFdLookSettings c2 = o2.getInputFieldLook();
            return ((((System.Object)(c1) == null)) ? ((((System.Object)(c2) == null)) ? (true) : (false)) : (((((System.Object)(c2) != null)) && (c1.eq(c2))))) ? (true) : (false);
        }
        
        ///<summary>Returns string representation of the specified value of the type.</summary>
        public override System.String ToString()
        {
            // Builds a text of the form {selectionColor=…, unfocusedSelColor=…, ObjectsColor=…,
            // font=…, screenResolution=…, backgr=…, inputFieldLook=…}, with each part shown by its
            // own string form.
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("{");
            res.append("selectionColor=");
            res.append((System.Object)(this.getSelectionColor()));
            res.append(", ");
            res.append("unfocusedSelColor=");
            res.append((System.Object)(this.getUnfocusedSelColor()));
            res.append(", ");
            res.append("ObjectsColor=");
            res.append((System.Object)(this.getObjectsColor()));
            res.append(", ");
            res.append("font=");
            res.append((System.Object)(this.getFont()));
            res.append(", ");
            res.append("screenResolution=");
            // Uses the int overload of append, so the resolution is written as a number, not
            // through an Object.
            res.append(this.getScreenResolution());
            res.append(", ");
            res.append("backgr=");
            res.append((System.Object)(this.getBackgr()));
            res.append(", ");
            res.append("inputFieldLook=");
            res.append((System.Object)(this.getInputFieldLook()));
            res.append("}");
            return res.ToString();
        }
        
        /// <summary>
        /// Mixes all seven fields that eq compares. The fields are readonly and each instance
        /// stores its own result, so the work is done at most once in the usual case.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is computed only while the cache still holds 0. A mixed result of 0 is
            // never stored, which keeps this test from running again for such an instance.
            if (this.hash == 0)
            {
                // Starts from the type's own constant, so the mix begins at a fixed non-zero
                // value.
                int h = seeshell.tree.intf.types.TreeLookSettings.TYPE_HASH;
                // Each component hash is offset by its own constant before the XOR. Two fields
                // with the same hash, such as equal selection and unfocused colors, then add
                // different bits instead of cancelling each other out. The additions wrap around
                // on overflow in C#'s default unchecked context.
                h ^= this.selectionColor.GetHashCode() + 466148999;
                h ^= this.unfocusedSelColor.GetHashCode() + -1994898249;
                h ^= this.objectsColor.GetHashCode() + 1156223999;
                h ^= this.font.GetHashCode() + -606049889;
                // The int resolution takes part in the hash directly as its own value, plus its
                // offset.
                h ^= this.screenResolution + -744266872;
                h ^= this.backgr.GetHashCode() + 1573829986;
                h ^= this.inputFieldLook.GetHashCode() + -1699105953;
                // Maps a mixed result of 0 to TYPE_HASH; for example, h == 0 is stored as
                // 1400530624, so the zero-means-uncomputed rule keeps holding.
                this.hash = ((h != 0) ? (h) : (seeshell.tree.intf.types.TreeLookSettings.TYPE_HASH));
            }

            // Returns the cached value, which does not change after it is first set because the
            // hashed fields are readonly.
            return this.hash;
        }
    }
}
