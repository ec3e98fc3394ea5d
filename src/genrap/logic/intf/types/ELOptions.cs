/*
 * Holds an immutable set of five display and editing flags. create and the five set methods each
 * build a new instance, and each setter copies four flags from the receiver and takes the fifth
 * from its argument. eq compares the flags pairwise through small static helpers, Equals wraps it
 * with a type test, and GetHashCode folds the flags into a value cached in a field. Because every
 * field is a bool, no null handling is needed in the comparisons or the hash.
 */
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
	public class ELOptions : ImmObject
	{
	    private const int TYPE_HASH = -435528713;
	    /// <summary>
	    /// Lazily filled hash cache, where 0 means not yet computed. A computed 0 is stored as
	    /// TYPE_HASH so the cache is not refilled on every call.
	    /// </summary>
	    private int hash;

	    private readonly bool showSpecialSigns;
	    private readonly bool showTableLines;
	    private readonly bool showAllVariables;
	    private readonly bool showFormulas;
	    private readonly bool editHeaderFooter;

	    private ELOptions(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, bool editHeaderFooter)
	    {
	        this.hash = 0;
	        this.showSpecialSigns = showSpecialSigns;
	        this.showTableLines = showTableLines;
	        this.showAllVariables = showAllVariables;
	        this.showFormulas = showFormulas;
	        this.editHeaderFooter = editHeaderFooter;
	    }
	    public static ELOptions create(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, bool editHeaderFooter)
	    {
	        // A bool argument can never be invalid, so all five checks pass for any input.
	        SchemaException.ensure(true);
	        SchemaException.ensure(true);
	        SchemaException.ensure(true);
	        SchemaException.ensure(true);
	        SchemaException.ensure(true);
	        return new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
	    }

	    public virtual bool getShowSpecialSigns()
	    {
	        return this.showSpecialSigns;
	    }
	    public virtual bool getShowTableLines()
	    {
	        return this.showTableLines;
	    }
	    public virtual bool getShowAllVariables()
	    {
	        return this.showAllVariables;
	    }
	    public virtual bool getShowFormulas()
	    {
	        return this.showFormulas;
	    }
	    public virtual bool getEditHeaderFooter()
	    {
	        return this.editHeaderFooter;
	    }

	    /// <summary>
	    /// Returns a new object rather than changing this one. The receiver keeps its flags and
	    /// cached hash, and the copy starts with an empty cache.
	    /// </summary>
	    public virtual ELOptions setShowSpecialSigns(bool showSpecialSigns)
	    {
	        SchemaException.ensure(true);
	        return new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
	    }
	    public virtual ELOptions setShowTableLines(bool showTableLines)
	    {
	        SchemaException.ensure(true);
	        return new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
	    }
	    public virtual ELOptions setShowAllVariables(bool showAllVariables)
	    {
	        SchemaException.ensure(true);
	        return new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
	    }
	    public virtual ELOptions setShowFormulas(bool showFormulas)
	    {
	        SchemaException.ensure(true);
	        return new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
	    }
	    public virtual ELOptions setEditHeaderFooter(bool editHeaderFooter)
	    {
	        SchemaException.ensure(true);
	        return new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
	    }

	    public override bool Equals(object obj)
	    {
	        return (obj is ELOptions) && eq((ELOptions) obj);
	    }

	    public virtual bool eq(ELOptions obj)
	    {
	        if (obj == null)
	            return false;
	        if (this == obj)
	            return true;
	        // Short-circuit && compares the flags in declaration order and stops at the first
	        // mismatch.
	        return eqShowSpecialSigns(this, obj) && eqShowTableLines(this, obj) && 
	            eqShowAllVariables(this, obj) && eqShowFormulas(this, obj) && eqEditHeaderFooter(this, obj);
	    }

	    /// <summary>
	    /// Each helper reads both sides through the virtual getters, so a subclass overriding a
	    /// getter changes what eq compares.
	    /// </summary>
	    private static bool eqShowSpecialSigns(ELOptions o1, ELOptions o2)
	    {
	        bool l = o1.getShowSpecialSigns();
	        bool r = o2.getShowSpecialSigns();
	        return l == r;
	    }

	    private static bool eqShowTableLines(ELOptions o1, ELOptions o2)
	    {
	        bool l = o1.getShowTableLines();
	        bool r = o2.getShowTableLines();
	        return l == r;
	    }

	    private static bool eqShowAllVariables(ELOptions o1, ELOptions o2)
	    {
	        bool l = o1.getShowAllVariables();
	        bool r = o2.getShowAllVariables();
	        return l == r;
	    }

	    private static bool eqShowFormulas(ELOptions o1, ELOptions o2)
	    {
	        bool l = o1.getShowFormulas();
	        bool r = o2.getShowFormulas();
	        return l == r;
	    }

	    private static bool eqEditHeaderFooter(ELOptions o1, ELOptions o2)
	    {
	        bool l = o1.getEditHeaderFooter();
	        bool r = o2.getEditHeaderFooter();
	        return l == r;
	    }

	    /// <summary>
	    /// With every flag false the result is {showSpecialSigns=false, showTableLines=false,
	    /// showAllVariables=false, showFormulas=false, editHeaderFooter=false}.
	    /// </summary>
	    public override string ToString()
	    {
	        StringBuffer buf = new StringBuffer();
	        buf.append("{");
	        buf.append("showSpecialSigns=");
	        buf.append(getShowSpecialSigns());
	        buf.append(", ");
	        buf.append("showTableLines=");
	        buf.append(getShowTableLines());
	        buf.append(", ");
	        buf.append("showAllVariables=");
	        buf.append(getShowAllVariables());
	        buf.append(", ");
	        buf.append("showFormulas=");
	        buf.append(getShowFormulas());
	        buf.append(", ");
	        buf.append("editHeaderFooter=");
	        buf.append(getEditHeaderFooter());
	        buf.append("}");
	        return buf.ToString();
	    }

	    public override int GetHashCode()
	    {
	        if (this.hash == 0) {
	            int h = TYPE_HASH;
	            // Each flag XORs in one of two bitwise-complement constants (~1467528714 ==
	            // -1467528715). The result depends only on which flags are true, and changing a
	            // single flag inverts all 32 bits of h before the zero check.
	            h ^= this.showSpecialSigns ? 1467528714 : -1467528715;
	            h ^= this.showTableLines ? -1604375554 : 1604375553;
	            h ^= this.showAllVariables ? -539694653 : 539694652;
	            h ^= this.showFormulas ? 1189665594 : -1189665595;
	            h ^= this.editHeaderFooter ? 813207298 : -813207299;
	            // A 0 here would read as an empty cache next time, so TYPE_HASH is stored instead.
	            this.hash = h != 0 ? h : TYPE_HASH;
	        }
	        return this.hash;
	    }

	    public new virtual object MemberwiseClone()
	    {
	        // Returns the shallow copy made by base.MemberwiseClone. The cached hash comes along
	        // with the flags, and since the flags are identical the hash still matches them.
	        ObjectImpl.clone(this);
	        return base.MemberwiseClone();
	    }
	}
}
