/*
 * Holds an immutable set of four bool flags, and the schema runtime can read it field by field and
 * rebuild it the same way. Setters return a new instance with one flag replaced. FieldTraverser
 * exposes the flags by index 0 to 3. Constr, through FieldConstr, builds an instance by handing
 * out a SimpleConstr per flag in that same order, collecting each result when the next field is
 * requested or when done runs. dispose then passes the four values to create. No field here has a
 * default, so every flag must be built explicitly.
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
	public class UFSGroupsToFilter : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(UFSGroupsToFilter));
		public const String TYPE_NAME = "UFSGroupsToFilter";
		const int TYPE_HASH = (int) -740784055;
		/// <summary>
		/// Cache for GetHashCode, where zero means not yet computed; a computed zero is replaced by
		/// TYPE_HASH so the cache stays filled.
		/// </summary>
		int hash = 0;
		readonly bool filterEnts;
		readonly bool filterAttrs;
		readonly bool filterRels;
		readonly bool filterFuncs;
		/// <summary>
		/// Runs no checks; it is called by create and by the setters.
		/// </summary>
		UFSGroupsToFilter(bool filterEnts, bool filterAttrs, bool filterRels, bool filterFuncs)
		{
			this.filterEnts = filterEnts;
			this.filterAttrs = filterAttrs;
			this.filterRels = filterRels;
			this.filterFuncs = filterFuncs;
		}
		
		public static UFSGroupsToFilter create(bool filterEnts, bool filterAttrs, bool filterRels, bool filterFuncs)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new UFSGroupsToFilter( filterEnts, filterAttrs, filterRels, filterFuncs);
		}
		
		public virtual bool getFilterEnts()
		{
			return filterEnts;
		}
		
		public virtual bool getFilterAttrs()
		{
			return filterAttrs;
		}
		
		public virtual bool getFilterRels()
		{
			return filterRels;
		}
		
		public virtual bool getFilterFuncs()
		{
			return filterFuncs;
		}
		
		/// <summary>
		/// Copies the other three flags into a fresh instance, leaving this one unchanged; the
		/// other setters work the same way.
		/// </summary>
		public virtual UFSGroupsToFilter setFilterEnts(bool filterEnts)
		{
			SchemaException.ensure(true);
			return new UFSGroupsToFilter( filterEnts, filterAttrs, filterRels, filterFuncs);
		}
		
		public virtual UFSGroupsToFilter setFilterAttrs(bool filterAttrs)
		{
			SchemaException.ensure(true);
			return new UFSGroupsToFilter( filterEnts, filterAttrs, filterRels, filterFuncs);
		}
		
		public virtual UFSGroupsToFilter setFilterRels(bool filterRels)
		{
			SchemaException.ensure(true);
			return new UFSGroupsToFilter( filterEnts, filterAttrs, filterRels, filterFuncs);
		}
		
		public virtual UFSGroupsToFilter setFilterFuncs(bool filterFuncs)
		{
			SchemaException.ensure(true);
			return new UFSGroupsToFilter( filterEnts, filterAttrs, filterRels, filterFuncs);
		}
		
		public override bool Equals(Object obj)
		{
			if (!(obj is UFSGroupsToFilter) || !eq((UFSGroupsToFilter)obj)) {
				return false;
			}
			return true;
		}
		
		public virtual bool eq(UFSGroupsToFilter obj)
		{
			if (obj == null) {
				return false;
			}
			// Same-reference comparison returns true without checking any flag.
			if ((Object) this == (Object) obj) {
				return true;
			}
			// Flags are compared in declaration order and evaluation stops at the first
			// difference.
			if (!eqFilterEnts(this, obj) || !eqFilterAttrs(this, obj) || !eqFilterRels(this, obj) || !eqFilterFuncs(this, obj)) {
				return false;
			}
			return true;
		}
		
		static bool eqFilterEnts(UFSGroupsToFilter o1, UFSGroupsToFilter o2)
		{
			bool v1 = o1.getFilterEnts();
			bool v2 = o2.getFilterEnts();
			return v1 == v2;
		}
		
		static bool eqFilterAttrs(UFSGroupsToFilter o1, UFSGroupsToFilter o2)
		{
			bool v1 = o1.getFilterAttrs();
			bool v2 = o2.getFilterAttrs();
			return v1 == v2;
		}
		
		static bool eqFilterRels(UFSGroupsToFilter o1, UFSGroupsToFilter o2)
		{
			bool v1 = o1.getFilterRels();
			bool v2 = o2.getFilterRels();
			return v1 == v2;
		}
		
		static bool eqFilterFuncs(UFSGroupsToFilter o1, UFSGroupsToFilter o2)
		{
			bool v1 = o1.getFilterFuncs();
			bool v2 = o2.getFilterFuncs();
			return v1 == v2;
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("filterEnts=");
			sb.append(getFilterEnts());
			sb.append(", ");
			sb.append("filterAttrs=");
			sb.append(getFilterAttrs());
			sb.append(", ");
			sb.append("filterRels=");
			sb.append(getFilterRels());
			sb.append(", ");
			sb.append("filterFuncs=");
			sb.append(getFilterFuncs());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Computed once and cached, which is consistent because all four flags are readonly.
			if (hash == 0) {
				int tmp = TYPE_HASH;
				// Each false constant is the bitwise complement of its true constant (-647002577
				// is ~647002576). Changing any one flag therefore inverts every bit of the result.
				tmp ^= filterEnts ? 647002576 : -647002577;
				tmp ^= filterAttrs ? -1421271878 : 1421271877;
				tmp ^= filterRels ? 647380962 : -647380963;
				tmp ^= filterFuncs ? -1416630713 : 1416630712;
				// If the four XORs happen to cancel to zero, TYPE_HASH is stored so the zero check
				// above is not met again.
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
			/// next counts the fields handed out so far; the field at next-1 may still hold an
			/// unfinished SimpleConstr.
			/// </summary>
			int next = 0;
			bool isDone = false;
			SimpleConstr filterEntsConstrOrNull = null;
			SimpleConstr filterAttrsConstrOrNull = null;
			SimpleConstr filterRelsConstrOrNull = null;
			SimpleConstr filterFuncsConstrOrNull = null;
			bool filterEntsVal;
			bool filterAttrsVal;
			bool filterRelsVal;
			bool filterFuncsVal;
			public Constr()
			{
			}
			
			public virtual UFSGroupsToFilter dispose()
			{
				SchemaException.ensure(isDone);
				return UFSGroupsToFilter.create(filterEntsVal, filterAttrsVal, filterRelsVal, filterFuncsVal);
			}
			
			public class FieldConstr : StructConstr
			{
				UFSGroupsToFilter.Constr owner;
				void disposePrevious()
				{
					// Finishes the field handed out last. For example, with next = 3,
					// filterRelsConstrOrNull is disposed into filterRelsVal and then cleared.
					// Every index requires its constructor to exist.
					switch (owner.next - 1) {
					case -1: 
						break;
					
					case 0: 
						SchemaException.ensure(owner.filterEntsConstrOrNull != null);
						owner.filterEntsVal = owner.filterEntsConstrOrNull.dispose().asBool();
						owner.filterEntsConstrOrNull = null;
						break;
					
					case 1: 
						SchemaException.ensure(owner.filterAttrsConstrOrNull != null);
						owner.filterAttrsVal = owner.filterAttrsConstrOrNull.dispose().asBool();
						owner.filterAttrsConstrOrNull = null;
						break;
					
					case 2: 
						SchemaException.ensure(owner.filterRelsConstrOrNull != null);
						owner.filterRelsVal = owner.filterRelsConstrOrNull.dispose().asBool();
						owner.filterRelsConstrOrNull = null;
						break;
					
					case 3: 
						SchemaException.ensure(owner.filterFuncsConstrOrNull != null);
						owner.filterFuncsVal = owner.filterFuncsConstrOrNull.dispose().asBool();
						owner.filterFuncsConstrOrNull = null;
						break;
					
					default:
						throw SchemaException.err();
					
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment: the constructor for the current index is created and stored
					// before next moves past it.
					switch (owner.next++) {
					case 0: 
						owner.filterEntsConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.filterEntsConstrOrNull);
					
					case 1: 
						owner.filterAttrsConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.filterAttrsConstrOrNull);
					
					case 2: 
						owner.filterRelsConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.filterRelsConstrOrNull);
					
					case 3: 
						owner.filterFuncsConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.filterFuncsConstrOrNull);
					
					}
					throw SchemaException.err();
				}
				
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Throws at every index, since none of the four flags has a default.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					// All four flags must have been handed out, so a build that stops early is
					// rejected before the last flag is collected.
					SchemaException.ensure(owner.next == 4);
					disposePrevious();
					owner.isDone = true;
				}
				
				public FieldConstr(UFSGroupsToFilter.Constr owner)
				{
					this.owner = owner;
				}
			}
		}
		
		public class FieldTraverser : StructTraverser
		{
			UFSGroupsToFilter owner;
			/// <summary>
			/// Uses the same index order as FieldConstr and wraps each flag as a SimpleVal.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex) {
				case 0:  return new SchemaTraverser(SimpleVal.createBool(owner.getFilterEnts()));
				case 1:  return new SchemaTraverser(SimpleVal.createBool(owner.getFilterAttrs()));
				case 2:  return new SchemaTraverser(SimpleVal.createBool(owner.getFilterRels()));
				case 3:  return new SchemaTraverser(SimpleVal.createBool(owner.getFilterFuncs()));
				}
				throw SchemaException.err();
			}
			
			/// <summary>
			/// No field has a default value, so this answers false for any index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldTraverser(UFSGroupsToFilter owner)
			{
				this.owner = owner;
			}
		}
	}
}
