using System;
using System.Text;

namespace genrap.logic.intf.types
{
    using System;
    using System.Text;

    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;

    /// <summary>
    /// Paste selected objects to translator
    /// </summary>
    public partial class PasteCmd : ImmObject /* javainterfaces: schema/runtime/datatypes/ImmObject */
    {
        /// <summary>
        /// Seed for GetHashCode; the per-field constants match PasteAtPlaceCmd, so TYPE_HASH is
        /// what keeps the two types apart.
        /// </summary>
        private const int TYPE_HASH = 1281974727;

        /*
         * Cached hash code of the instance, which has been calculated first.
         */
        private int hash;

    	/*
    	 * Instance variables
    	 */
    	private readonly string userId;
    	private readonly genrap.odl.intf.types.erschema.ERSchema eRSchema;
    	private readonly genrap.reportschema.clipboard.RSClipboard clipboard;
    	private readonly genrap.reportschema.SelectedRemapperArray remappers;
    	private readonly genrap.manip.intf.types.NewElemStyle style;

    	/*
    	 * Private constructor for direct variables setting.
    	 * As a general rule we prohibit to use it from java and sch code in order to inforce
    	 * using only 'create' factories for object instantiation. This creation style allows us
    	 * to do null-checks, state validations and (whats most important) checks of invariants.
    	 */
    	private PasteCmd(string userId, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style)
    	{
    		// The constructor checks nothing; only create and the set methods guarantee that no
    		// field is null.
    		this.userId = userId;
    		this.eRSchema = eRSchema;
    		this.clipboard = clipboard;
    		this.remappers = remappers;
    		this.style = style;
    	}

    	/*
    	 * Factories
    	 */
    	/// <summary>
    	/// Creates a <code>PasteCmd</code> object based on the provided parameters.
    	/// </summary>
    	public static PasteCmd create(string userId, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style)
    	{
    		// Every field must be non-null, because GetHashCode and stringHash use them without
    		// null checks.
    		SchemaException.ensure(userId != null);
    		SchemaException.ensure(eRSchema != null);
    		SchemaException.ensure(clipboard != null);
    		SchemaException.ensure(remappers != null);
    		SchemaException.ensure(style != null);
    		return new PasteCmd(userId, eRSchema, clipboard, remappers, style);
    	}

    	/*
    	 * Methods
    	 */

    	/// <summary>
    	/// Returns <code>userId</code> field value. 
    	/// </summary>
    	public virtual string getUserId()
    	{
    		return userId;
    	}

    	/// <summary>
    	/// Returns <code>eRSchema</code> field value. 
    	/// </summary>
    	public virtual genrap.odl.intf.types.erschema.ERSchema getERSchema()
    	{
    		return eRSchema;
    	}

    	/// <summary>
    	/// Returns <code>clipboard</code> field value. 
    	/// </summary>
    	public virtual genrap.reportschema.clipboard.RSClipboard getClipboard()
    	{
    		return clipboard;
    	}

    	/// <summary>
    	/// Returns <code>remappers</code> field value. 
    	/// </summary>
    	public virtual genrap.reportschema.SelectedRemapperArray getRemappers()
    	{
    		return remappers;
    	}

    	/// <summary>
    	/// Returns <code>style</code> field value. 
    	/// </summary>
    	public virtual genrap.manip.intf.types.NewElemStyle getStyle()
    	{
    		return style;
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>userId</code> value.
    	/// </summary>
    	public virtual PasteCmd setUserId(string userId)
    	{
    		// Each set method returns a new copy and keeps the non-null rule; the original is
    		// unchanged.
    		SchemaException.ensure(userId != null);
    		return new PasteCmd(userId, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>eRSchema</code> value.
    	/// </summary>
    	public virtual PasteCmd setERSchema(genrap.odl.intf.types.erschema.ERSchema eRSchema)
    	{
    		SchemaException.ensure(eRSchema != null);
    		return new PasteCmd(userId, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>clipboard</code> value.
    	/// </summary>
    	public virtual PasteCmd setClipboard(genrap.reportschema.clipboard.RSClipboard clipboard)
    	{
    		SchemaException.ensure(clipboard != null);
    		return new PasteCmd(userId, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>remappers</code> value.
    	/// </summary>
    	public virtual PasteCmd setRemappers(genrap.reportschema.SelectedRemapperArray remappers)
    	{
    		SchemaException.ensure(remappers != null);
    		return new PasteCmd(userId, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>style</code> value.
    	/// </summary>
    	public virtual PasteCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
    	{
    		SchemaException.ensure(style != null);
    		return new PasteCmd(userId, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns <code>true</code> if object gives are equal. Two object are equal iff their <code>class</code> type and values in both
    	/// objects are equal.
    	/// </summary>
    	public override bool Equals(object obj)
    	{
    		// The is-test also accepts a subclass instance as equal when its fields match.
    		return obj is genrap.logic.intf.types.PasteCmd && eq((genrap.logic.intf.types.PasteCmd)obj);
    	}

    	/// <summary>
    	/// Returns <code>true</code> if all fields in both objects are equal
    	/// </summary>
    	public virtual bool eq(PasteCmd obj)
    	{
    		if (obj == null)
    		{
    			return false;
    		}
    		if (this == obj)
    		{
    			return true;
    		}
    		// Evaluation stops at the first field that differs; userId uses string Equals and the
    		// others their eq.
    		return eqUserId(this, obj) && eqERSchema(this, obj) && eqClipboard(this, obj) && eqRemappers(this, obj) && eqStyle(this, obj);
    	}

    	/// <summary>
    	/// Compares two fields userId
    	/// </summary>
    	private static bool eqUserId(PasteCmd o1, PasteCmd o2)
    	{
    		var v1 = o1.getUserId();
    		var v2 = o2.getUserId();
    		// Two nulls count as equal, although create never lets a field be null.
    		return v1 != null ? v2 != null && v1.Equals(v2) : v2 == null;
    	}

    	/// <summary>
    	/// Compares two fields eRSchema
    	/// </summary>
    	private static bool eqERSchema(PasteCmd o1, PasteCmd o2)
    	{
    		var v1 = o1.getERSchema();
    		var v2 = o2.getERSchema();
    		return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
    	}

    	/// <summary>
    	/// Compares two fields clipboard
    	/// </summary>
    	private static bool eqClipboard(PasteCmd o1, PasteCmd o2)
    	{
    		var v1 = o1.getClipboard();
    		var v2 = o2.getClipboard();
    		return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
    	}

    	/// <summary>
    	/// Compares two fields remappers
    	/// </summary>
    	private static bool eqRemappers(PasteCmd o1, PasteCmd o2)
    	{
    		var v1 = o1.getRemappers();
    		var v2 = o2.getRemappers();
    		return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
    	}

    	/// <summary>
    	/// Compares two fields style
    	/// </summary>
    	private static bool eqStyle(PasteCmd o1, PasteCmd o2)
    	{
    		var v1 = o1.getStyle();
    		var v2 = o2.getStyle();
    		return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
    	}

    	public override string ToString()
    	{
    		var buf = new StringBuilder();
    		buf.Append("{");
    		buf.Append("userId=");
    		buf.Append(getUserId());
    		buf.Append(", ");
    		buf.Append("eRSchema=");
    		buf.Append(getERSchema());
    		buf.Append(", ");
    		buf.Append("clipboard=");
    		buf.Append(getClipboard());
    		buf.Append(", ");
    		buf.Append("remappers=");
    		buf.Append(getRemappers());
    		buf.Append(", ");
    		buf.Append("style=");
    		buf.Append(getStyle());
    		buf.Append("}");
    		return buf.ToString();
    	}

    	/// <summary>
    	/// A stored hash of 0 means it has not been computed yet; after that the stored value is
    	/// returned.
    	/// </summary>
    	public override int GetHashCode()
    	{
    		if (this.hash == 0)
    		{
    			var hash = TYPE_HASH;
    			// The Java-style string hash gives the same value on every run, unlike
    			// string.GetHashCode.
    			hash ^= stringHash(userId) + 2134472598;
    			hash ^= eRSchema.GetHashCode() + 662504926;
    			hash ^= clipboard.GetHashCode() + -836677050;
    			hash ^= remappers.GetHashCode() + 1640079727;
    			hash ^= style.GetHashCode() + -1595512223;
    			// Zero is mapped to TYPE_HASH so a computed hash is never mistaken for "not
    			// computed".
    			this.hash = hash != 0 ? hash : TYPE_HASH;
    		}
    		return this.hash;
    	}

    	/// <summary>
    	/// Computes the Java-compatible hash code of a string
    	/// </summary>
    	private static int stringHash(string s)
    	{
    		var h = 0;
    		foreach (var c in s)
    		{
    			// Wraps on overflow like Java int arithmetic. "ab" gives 31*97 + 98 = 3105.
    			h = unchecked(31 * h + c);
    		}
    		return h;
    	}

        /// <summary>
        /// Exposes the protected object.MemberwiseClone; the copy keeps the cached hash, which
        /// stays correct because the fields are readonly.
        /// </summary>
        public virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }

    } // class PasteCmd
} // package genrap.logic.intf.types
