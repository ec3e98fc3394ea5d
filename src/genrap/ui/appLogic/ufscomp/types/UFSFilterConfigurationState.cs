/*
 * Holds one immutable set of filter options: five on/off filters, case sensitivity, prefix mode,
 * permission to filter by schema, and a SearchNamesSelection. New instances come from create or
 * from the set methods, which copy every field but one into a fresh object instead of changing the
 * current one. Equality compares all eight fields, using SearchNamesSelection's own eq for the
 * selection. The hash code is computed from the same eight fields on first use and cached in hash,
 * so equal states hash alike.
 */
namespace genrap.ui.appLogic.ufscomp.types
{
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFSFilterConfigurationState : global::schema.runtime.datatypes.ImmObject
	{
#pragma warning disable 169
		[global::com.ms.vjsharp.cor.JavaFlags(26)]
		private const int TYPE_HASH = -949942059;
#pragma warning restore 169
		/// <summary>
		/// Cache for GetHashCode; 0 means not yet computed, so GetHashCode never stores 0 as a real
		/// result.
		/// </summary>
		private int hash = new int();
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly bool caseSensitive = new bool();
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly bool filterEnts = new bool();
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly bool filterAttrs = new bool();
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly bool filterRels = new bool();
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly bool filterFuncs = new bool();
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly global::genrap.ui.appLogic.ufscomp.types.SearchNamesSelection searchNames;
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly bool allowedFilteringBySchema = new bool();
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly bool prefixMode = new bool();
		/// <summary>
		/// Private so that callers go through create or a set method, which carry the null check on
		/// searchNames; the constructor itself stores the arguments as given and resets the hash
		/// cache.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private UFSFilterConfigurationState(bool caseSensitive, bool filterEnts, bool filterAttrs, bool filterRels, bool filterFuncs, global::genrap.ui.appLogic.ufscomp.types.SearchNamesSelection searchNames, bool allowedFilteringBySchema, bool prefixMode)
		{
			this.hash = 0;
			this.caseSensitive = caseSensitive;
			this.filterEnts = filterEnts;
			this.filterAttrs = filterAttrs;
			this.filterRels = filterRels;
			this.filterFuncs = filterFuncs;
			this.searchNames = searchNames;
			this.allowedFilteringBySchema = allowedFilteringBySchema;
			this.prefixMode = prefixMode;
		}
		/// <summary>
		/// Public entry point; searchNames != null is the one argument condition that can fail,
		/// checked with SchemaException.ensure before the instance is built.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(8)]
		public static global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState create(bool caseSensitive, bool filterEnts, bool filterAttrs, bool filterRels, bool filterFuncs, global::genrap.ui.appLogic.ufscomp.types.SearchNamesSelection searchNames, bool allowedFilteringBySchema, bool prefixMode)
		{
			global::schema.runtime.err.SchemaException.ensure(true);
			global::schema.runtime.err.SchemaException.ensure(true);
			global::schema.runtime.err.SchemaException.ensure(true);
			global::schema.runtime.err.SchemaException.ensure(true);
			global::schema.runtime.err.SchemaException.ensure(true);
			global::schema.runtime.err.SchemaException.ensure((searchNames != null));
			global::schema.runtime.err.SchemaException.ensure(true);
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState(caseSensitive, filterEnts, filterAttrs, filterRels, filterFuncs, searchNames, allowedFilteringBySchema, prefixMode);
		}
		public virtual bool getCaseSensitive()
		{
			return this.caseSensitive;
		}
		public virtual bool getFilterEnts()
		{
			return this.filterEnts;
		}
		public virtual bool getFilterAttrs()
		{
			return this.filterAttrs;
		}
		public virtual bool getFilterRels()
		{
			return this.filterRels;
		}
		public virtual bool getFilterFuncs()
		{
			return this.filterFuncs;
		}
		public virtual global::genrap.ui.appLogic.ufscomp.types.SearchNamesSelection getSearchNames()
		{
			return this.searchNames;
		}
		public virtual bool getAllowedFilteringBySchema()
		{
			return this.allowedFilteringBySchema;
		}
		public virtual bool getPrefixMode()
		{
			return this.prefixMode;
		}
		/// <summary>
		/// Copy-on-write: returns a new state with caseSensitive replaced and every other field
		/// taken from this instance, leaving this one unchanged. The set methods below follow the
		/// same pattern, and the copy's cached hash starts again at 0.
		/// </summary>
		public virtual global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState setCaseSensitive(bool caseSensitive)
		{
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState(caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.searchNames, this.allowedFilteringBySchema, this.prefixMode);
		}
		public virtual global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState setFilterEnts(bool filterEnts)
		{
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState(this.caseSensitive, filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.searchNames, this.allowedFilteringBySchema, this.prefixMode);
		}
		public virtual global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState setFilterAttrs(bool filterAttrs)
		{
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState(this.caseSensitive, this.filterEnts, filterAttrs, this.filterRels, this.filterFuncs, this.searchNames, this.allowedFilteringBySchema, this.prefixMode);
		}
		public virtual global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState setFilterRels(bool filterRels)
		{
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState(this.caseSensitive, this.filterEnts, this.filterAttrs, filterRels, this.filterFuncs, this.searchNames, this.allowedFilteringBySchema, this.prefixMode);
		}
		public virtual global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState setFilterFuncs(bool filterFuncs)
		{
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, filterFuncs, this.searchNames, this.allowedFilteringBySchema, this.prefixMode);
		}
		/// <summary>
		/// The only set method whose argument check can fail, because GetHashCode dereferences
		/// searchNames without a null check.
		/// </summary>
		public virtual global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState setSearchNames(global::genrap.ui.appLogic.ufscomp.types.SearchNamesSelection searchNames)
		{
			global::schema.runtime.err.SchemaException.ensure((searchNames != null));
			return new global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, searchNames, this.allowedFilteringBySchema, this.prefixMode);
		}
		public virtual global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState setAllowedFilteringBySchema(bool allowedFilteringBySchema)
		{
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.searchNames, allowedFilteringBySchema, this.prefixMode);
		}
		public virtual global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState setPrefixMode(bool prefixMode)
		{
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.searchNames, this.allowedFilteringBySchema, prefixMode);
		}
		/// <summary>
		/// Accepts only UFSFilterConfigurationState instances and delegates to eq; null and other
		/// types fail the is test and give false.
		/// </summary>
		public  override bool Equals(object obj)
		{
			return (obj is global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState && this.eq((global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState)obj));
		}
		/// <summary>
		/// Null gives false and the same reference gives true without further work; otherwise all
		/// eight per-field comparisons must hold.
		/// </summary>
		public virtual bool eq(global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState obj)
		{
			if (((object)obj == null))
			{
				return false;
			}
			if (((object)this == (object)obj))
			{
				return true;
			}
			// The && chain short-circuits, so the first differing field ends the comparison.
			// Fields are read through the virtual getters, so overriding a getter changes what
			// counts as equal.
			return (((genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState.eqCaseSensitive(this, obj) && genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState.eqFilterEnts(this, obj)) && (genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState.eqFilterAttrs(this, obj) && genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState.eqFilterRels(this, obj))) && ((genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState.eqFilterFuncs(this, obj) && genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState.eqSearchNames(this, obj)) && (genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState.eqAllowedFilteringBySchema(this, obj) && genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState.eqPrefixMode(this, obj))));
		}
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqCaseSensitive(global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o1, global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o2)
		{
			bool v1 = o1.getCaseSensitive();
			bool v2 = o2.getCaseSensitive();
			return v1 == v2;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqFilterEnts(global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o1, global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o2)
		{
			bool v1 = o1.getFilterEnts();
			bool v2 = o2.getFilterEnts();
			return v1 == v2;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqFilterAttrs(global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o1, global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o2)
		{
			bool v1 = o1.getFilterAttrs();
			bool v2 = o2.getFilterAttrs();
			return v1 == v2;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqFilterRels(global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o1, global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o2)
		{
			bool v1 = o1.getFilterRels();
			bool v2 = o2.getFilterRels();
			return v1 == v2;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqFilterFuncs(global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o1, global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o2)
		{
			bool v1 = o1.getFilterFuncs();
			bool v2 = o2.getFilterFuncs();
			return v1 == v2;
		}
		/// <summary>
		/// Null-safe comparison: two nulls count as equal, one null as unequal, and otherwise
		/// SearchNamesSelection.eq decides.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqSearchNames(global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o1, global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o2)
		{
			global::genrap.ui.appLogic.ufscomp.types.SearchNamesSelection v1 = o1.getSearchNames();
			global::genrap.ui.appLogic.ufscomp.types.SearchNamesSelection v2 = o2.getSearchNames();
			if (((object)v1 == null))
			{
				if (((object)v2 != null))
				{
					return false;
				}
			}
			else
			{
				if (((object)v2 == null || !v1.eq(v2)))
				{
					return false;
				}
			}
			return true;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqAllowedFilteringBySchema(global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o1, global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o2)
		{
			bool v1 = o1.getAllowedFilteringBySchema();
			bool v2 = o2.getAllowedFilteringBySchema();
			return v1 == v2;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqPrefixMode(global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o1, global::genrap.ui.appLogic.ufscomp.types.UFSFilterConfigurationState o2)
		{
			bool v1 = o1.getPrefixMode();
			bool v2 = o2.getPrefixMode();
			return v1 == v2;
		}
		/// <summary>
		/// Builds a brace-wrapped list of name=value pairs in declaration order, such as
		/// {caseSensitive=true, filterEnts=false, ..., prefixMode=false}, with searchNames shown
		/// through its own string form.
		/// </summary>
		public  override string ToString()
		{  
			global::java.lang.StringBuffer vStringBuffer_1 = new global::java.lang.StringBuffer();
			vStringBuffer_1.append("{");
			vStringBuffer_1.append("caseSensitive=");
			vStringBuffer_1.append(this.getCaseSensitive());
			vStringBuffer_1.append(", ");
			vStringBuffer_1.append("filterEnts=");
			vStringBuffer_1.append(this.getFilterEnts());
			vStringBuffer_1.append(", ");
			vStringBuffer_1.append("filterAttrs=");
			vStringBuffer_1.append(this.getFilterAttrs());
			vStringBuffer_1.append(", ");
			vStringBuffer_1.append("filterRels=");
			vStringBuffer_1.append(this.getFilterRels());
			vStringBuffer_1.append(", ");
			vStringBuffer_1.append("filterFuncs=");
			vStringBuffer_1.append(this.getFilterFuncs());
			vStringBuffer_1.append(", ");
			vStringBuffer_1.append("searchNames=");
			vStringBuffer_1.append((object)this.getSearchNames());
			vStringBuffer_1.append(", ");
			vStringBuffer_1.append("allowedFilteringBySchema=");
			vStringBuffer_1.append(this.getAllowedFilteringBySchema());
			vStringBuffer_1.append(", ");
			vStringBuffer_1.append("prefixMode=");
			vStringBuffer_1.append(this.getPrefixMode());
			vStringBuffer_1.append("}");
			return vStringBuffer_1.ToString();
		}
		/// <summary>
		/// Computed on the first call and cached in hash; caching works because every field that
		/// feeds the hash is readonly.
		/// </summary>
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starts from TYPE_HASH and XORs in one of two fixed constants per boolean, chosen
				// by that field's value. The two constants in each pair differ, so flipping any
				// single flag changes the result.
				int hash = UFSFilterConfigurationState.TYPE_HASH;
				hash = (hash ^ ((!this.caseSensitive) ? -1295787511 : 1295787510));
				hash = (hash ^ ((!this.filterEnts) ? -647002577 : 647002576));
				hash = (hash ^ ((!this.filterAttrs) ? 1421271877 : -1421271878));
				hash = (hash ^ ((!this.filterRels) ? -647380963 : 647380962));
				hash = (hash ^ ((!this.filterFuncs) ? 1416630712 : -1416630713));
				// searchNames contributes its own hash plus a fixed offset; this line relies on
				// searchNames being non-null.
				hash = (hash ^ (this.searchNames.GetHashCode() + -1059138768));
				hash = (hash ^ ((!this.allowedFilteringBySchema) ? 1500807957 : -1500807958));
				hash = (hash ^ ((!this.prefixMode) ? -860022950 : 860022949));
				// A result of 0 would look like 'not computed' and force recomputation on every
				// call, so it is replaced by TYPE_HASH.
				if (hash == 0)
				{
					hash = UFSFilterConfigurationState.TYPE_HASH;
				}
				this.hash = hash;
			}
			return this.hash;
		}
		/// <summary>
		/// Passes this instance to ObjectImpl.clone, then returns what base.MemberwiseClone
		/// produces. That is a shallow copy carrying the same field values, including any cached
		/// hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
