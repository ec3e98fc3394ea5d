/*
 * Holds an immutable record of four filter settings: a case flag, a nested group selection, a
 * nested name list and a prefix flag. The schema runtime can read it field by field and rebuild it
 * the same way. Setters never change an instance; each one copies the other three values into a
 * new one. FieldTraverser exposes the fields by index 0 to 3. Constr, through FieldConstr, builds
 * an instance by handing out one sub-constructor per field in that same order, then passes the
 * collected values to create once done has run.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.config
{
	public class UFSFilterConfig : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(UFSFilterConfig));
		public const String TYPE_NAME = "UFSFilterConfig";
		const int TYPE_HASH = (int) 1515887068;
		/// <summary>
		/// Cache for GetHashCode, where zero means not yet computed. A computed zero is therefore
		/// stored as TYPE_HASH so it is never recomputed.
		/// </summary>
		int hash = 0;
		readonly bool caseSensitive;
		readonly UFSGroupsToFilter groups;
		readonly SearchNames searchNames;
		readonly bool prefixMode;
		/// <summary>
		/// Default for prefixMode. skipNextDefField stores false for index 3, and isDefault reports
		/// index 3 as default when prefixMode is false, both in step with this value.
		/// </summary>
		const bool DEFAULT_PREFIXMODE_VALUE = false;
		/// <summary>
		/// Runs no checks of its own. Callers here pass either values already checked or values
		/// taken from an existing instance.
		/// </summary>
		UFSFilterConfig(bool caseSensitive, UFSGroupsToFilter groups, SearchNames searchNames, bool prefixMode)
		{
			this.caseSensitive = caseSensitive;
			this.groups = groups;
			this.searchNames = searchNames;
			this.prefixMode = prefixMode;
		}
		
		/// <summary>
		/// groups and searchNames are checked against null with SchemaException.ensure; the two
		/// flags need no check.
		/// </summary>
		public static UFSFilterConfig create(bool caseSensitive, UFSGroupsToFilter groups, SearchNames searchNames, bool prefixMode)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(groups != null);
			SchemaException.ensure(searchNames != null);
			SchemaException.ensure(true);
			return new UFSFilterConfig( caseSensitive, groups, searchNames, prefixMode);
		}
		
		public virtual bool getCaseSensitive()
		{
			return caseSensitive;
		}
		
		public virtual UFSGroupsToFilter getGroups()
		{
			return groups;
		}
		
		public virtual SearchNames getSearchNames()
		{
			return searchNames;
		}
		
		public virtual bool getPrefixMode()
		{
			return prefixMode;
		}
		
		/// <summary>
		/// Returns a new instance with only caseSensitive replaced; this instance keeps its old
		/// value, as with the other setters.
		/// </summary>
		public virtual UFSFilterConfig setCaseSensitive(bool caseSensitive)
		{
			SchemaException.ensure(true);
			return new UFSFilterConfig( caseSensitive, groups, searchNames, prefixMode);
		}
		
		public virtual UFSFilterConfig setGroups(UFSGroupsToFilter groups)
		{
			SchemaException.ensure(groups != null);
			return new UFSFilterConfig( caseSensitive, groups, searchNames, prefixMode);
		}
		
		public virtual UFSFilterConfig setSearchNames(SearchNames searchNames)
		{
			SchemaException.ensure(searchNames != null);
			return new UFSFilterConfig( caseSensitive, groups, searchNames, prefixMode);
		}
		
		public virtual UFSFilterConfig setPrefixMode(bool prefixMode)
		{
			SchemaException.ensure(true);
			return new UFSFilterConfig( caseSensitive, groups, searchNames, prefixMode);
		}
		
		public override bool Equals(Object obj)
		{
			if (!(obj is UFSFilterConfig) || !eq((UFSFilterConfig)obj)) {
				return false;
			}
			return true;
		}
		
		public virtual bool eq(UFSFilterConfig obj)
		{
			if (obj == null) {
				return false;
			}
			// Reference identity short-circuits the four field comparisons.
			if ((Object) this == (Object) obj) {
				return true;
			}
			// Fields are compared in declaration order and evaluation stops at the first mismatch.
			// The nested objects are compared through their own eq.
			if (!eqCaseSensitive(this, obj) || !eqGroups(this, obj) || !eqSearchNames(this, obj) || !eqPrefixMode(this, obj)) {
				return false;
			}
			return true;
		}
		
		static bool eqCaseSensitive(UFSFilterConfig o1, UFSFilterConfig o2)
		{
			bool v1 = o1.getCaseSensitive();
			bool v2 = o2.getCaseSensitive();
			return v1 == v2;
		}
		
		static bool eqGroups(UFSFilterConfig o1, UFSFilterConfig o2)
		{
			UFSGroupsToFilter v1 = o1.getGroups();
			UFSGroupsToFilter v2 = o2.getGroups();
			// Two nulls count as equal, and exactly one null counts as unequal; only when both are
			// set is eq called.
			if (v1 == null) {
				if (v2 != null) {
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2)) {
				return false;
			}
			return true;
		}
		
		static bool eqSearchNames(UFSFilterConfig o1, UFSFilterConfig o2)
		{
			SearchNames v1 = o1.getSearchNames();
			SearchNames v2 = o2.getSearchNames();
			if (v1 == null) {
				if (v2 != null) {
					return false;
				}
			}
			else if (v2 == null || !v1.eq(v2)) {
				return false;
			}
			return true;
		}
		
		static bool eqPrefixMode(UFSFilterConfig o1, UFSFilterConfig o2)
		{
			bool v1 = o1.getPrefixMode();
			bool v2 = o2.getPrefixMode();
			return v1 == v2;
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("caseSensitive=");
			sb.append(getCaseSensitive());
			sb.append(", ");
			sb.append("groups=");
			sb.append((Object) getGroups());
			sb.append(", ");
			sb.append("searchNames=");
			sb.append((Object) getSearchNames());
			sb.append(", ");
			sb.append("prefixMode=");
			sb.append(getPrefixMode());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// The hash is computed on the first call and reused afterwards, which is consistent
			// because the readonly fields cannot change.
			if (hash == 0) {
				int tmp = TYPE_HASH;
				// -1295787511 is the bitwise complement of 1295787510, so flipping caseSensitive
				// inverts every bit of the result; prefixMode uses the same scheme.
				tmp ^= caseSensitive ? 1295787510 : -1295787511;
				// Each nested object contributes its own GetHashCode, shifted by a fixed constant
				// before the XOR.
				tmp ^= (int) groups.GetHashCode() + 1733042980;
				tmp ^= (int) searchNames.GetHashCode() + -1059138768;
				tmp ^= prefixMode ? 860022949 : -860022950;
				hash = tmp != 0 ? tmp : TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this)
			);
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		public class Constr
		{
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this)
				);
			}
			
			/// <summary>
			/// next is the index of the next field to hand out, so the field at next-1 may still
			/// have an open sub-constructor.
			/// </summary>
			int next = 0;
			bool isDone = false;
			/// <summary>
			/// Each OrNull field holds the sub-constructor of the field currently being filled. It
			/// is cleared once disposePrevious moves the built value into the matching Val field.
			/// </summary>
			SimpleConstr caseSensitiveConstrOrNull = null;
			UFSGroupsToFilter.Constr groupsConstrOrNull = null;
			SearchNames.Constr searchNamesConstrOrNull = null;
			SimpleConstr prefixModeConstrOrNull = null;
			bool caseSensitiveVal;
			UFSGroupsToFilter groupsVal;
			SearchNames searchNamesVal;
			bool prefixModeVal;
			public Constr()
			{
			}
			
			/// <summary>
			/// Valid only after FieldConstr.done has run, which is what sets isDone.
			/// </summary>
			public virtual UFSFilterConfig dispose()
			{
				SchemaException.ensure(isDone);
				return UFSFilterConfig.create(caseSensitiveVal, groupsVal, searchNamesVal, prefixModeVal);
			}
			
			public class FieldConstr : StructConstr
			{
				UFSFilterConfig.Constr owner;
				void disposePrevious()
				{
					// Finishes the field handed out last. For example, with next = 2, index 1 is
					// finished: the groups constructor is disposed into groupsVal and then
					// cleared.
					switch (owner.next - 1) {
					case -1: 
						break;
					
					case 0: 
						SchemaException.ensure(owner.caseSensitiveConstrOrNull != null);
						owner.caseSensitiveVal = owner.caseSensitiveConstrOrNull.dispose().asBool();
						owner.caseSensitiveConstrOrNull = null;
						break;
					
					case 1: 
						SchemaException.ensure(owner.groupsConstrOrNull != null);
						owner.groupsVal = owner.groupsConstrOrNull.dispose();
						owner.groupsConstrOrNull = null;
						break;
					
					case 2: 
						SchemaException.ensure(owner.searchNamesConstrOrNull != null);
						owner.searchNamesVal = owner.searchNamesConstrOrNull.dispose();
						owner.searchNamesConstrOrNull = null;
						break;
					
					case 3: 
						// Index 3 may have no constructor because skipNextDefField sets
						// prefixModeVal directly instead of creating one.
						if (owner.prefixModeConstrOrNull != null) {
							owner.prefixModeVal = owner.prefixModeConstrOrNull.dispose().asBool();
							owner.prefixModeConstrOrNull = null;
						}
						break;
					
					default:
						throw SchemaException.err();
					
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment, so the field at the current index is created and next then
					// points past it.
					switch (owner.next++) {
					case 0: 
						owner.caseSensitiveConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.caseSensitiveConstrOrNull);
					
					case 1: 
						owner.groupsConstrOrNull = UFSGroupsToFilter.constructor();
						return owner.groupsConstrOrNull.asUntyped();
					
					case 2: 
						owner.searchNamesConstrOrNull = SearchNames.constructor();
						return owner.searchNamesConstrOrNull.asUntyped();
					
					case 3: 
						owner.prefixModeConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.prefixModeConstrOrNull);
					
					}
					throw SchemaException.err();
				}
				
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}
				
				public virtual void skipNextDefField()
				{
					disposePrevious();
					// Only index 3 (prefixMode) has a default; skipping any other index throws.
					switch (owner.next++) {
					case 3: 
						owner.prefixModeVal = false;
						break;
					
					default:
						throw SchemaException.err();
					
					}
				}
				
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					// All four fields must have been reached, whether built or skipped, before the
					// last one is finished and the build is marked complete.
					SchemaException.ensure(owner.next == 4);
					disposePrevious();
					owner.isDone = true;
				}
				
				public FieldConstr(UFSFilterConfig.Constr owner)
				{
					this.owner = owner;
				}
			}
		}
		
		public class FieldTraverser : StructTraverser
		{
			UFSFilterConfig owner;
			/// <summary>
			/// Uses the same index order as FieldConstr. The bool fields are wrapped as SimpleVal,
			/// and the nested objects supply their own traversers.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex) {
				case 0:  return new SchemaTraverser(SimpleVal.createBool(owner.getCaseSensitive()));
				case 1:  return owner.getGroups().traverser();
				case 2:  return owner.getSearchNames().traverser();
				case 3:  return new SchemaTraverser(SimpleVal.createBool(owner.getPrefixMode()));
				}
				throw SchemaException.err();
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex) {
				// Reports prefixMode as default only when it is false; no other field has a
				// default.
				case 3:  return !owner.getPrefixMode();
				}
				return false;
			}
			
			public FieldTraverser(UFSFilterConfig owner)
			{
				this.owner = owner;
			}
		}
	}
}
