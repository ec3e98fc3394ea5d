/*
 * Holds four independent boolean flags as one immutable value. create and the private constructor
 * store them, the getters read them, and each set method returns a fresh instance with one flag
 * replaced while the receiver stays unchanged. Equals defers to eq, which compares the four flags
 * one by one and stops at the first difference. GetHashCode folds the same four flags into a
 * number kept in the only mutable field, so equal instances hash alike and the work is done at
 * most once per instance.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using System;
using java.util;
using genrap.melvoro.types;
namespace genrap.melvoro.types
{
	/// <summary>
	/// 
	///     Ustawienia dla widoku melvoro.UFSGroups, określające, dla jakiego typu
	///     BNotions ma być filtrowany / przetwarzany.
	///   
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFSGroupsToFilter : ImmObject
	{
		
		private UFSGroupsToFilter(bool filterEnts, bool filterAttrs, bool filterRels, bool filterFuncs)
		{
			// A hash of 0 marks the cache as not yet filled; GetHashCode never stores 0, so a
			// fresh instance computes its hash exactly once.
			this.hash = 0;
			
			this.filterEnts = filterEnts;
			this.filterAttrs = filterAttrs;
			this.filterRels = filterRels;
			this.filterFuncs = filterFuncs;
		}
		
		/// <summary>
		/// 
		///   Tworzy na podstawie listy argumentów odpowiadających atrybutom obiektu:
		///   Boolean filterEnts
		///   Boolean filterAttrs
		///   Boolean filterRels
		///   Boolean filterFuncs
		///   instancję obiektu UFSGroupsToFilter.
		///   
		/// </summary>
		public static UFSGroupsToFilter  create(bool filterEnts, bool filterAttrs, bool filterRels, bool filterFuncs)
		{
			
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			
			// All sixteen flag combinations are accepted, and every call allocates a new instance,
			// so instances must be compared with Equals or eq rather than by reference.
			return new UFSGroupsToFilter(filterEnts, filterAttrs, filterRels, filterFuncs);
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
		
		public virtual UFSGroupsToFilter  setFilterEnts(bool filterEnts)
		{
			
			SchemaException.ensure(true);
			
			// Copies the other three flags from this instance; the new object starts with an empty
			// hash cache of its own.
			return new UFSGroupsToFilter(filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs);
		}
		
		public virtual UFSGroupsToFilter  setFilterAttrs(bool filterAttrs)
		{
			
			SchemaException.ensure(true);
			
			return new UFSGroupsToFilter(this.filterEnts, filterAttrs, this.filterRels, this.filterFuncs);
		}
		
		public virtual UFSGroupsToFilter  setFilterRels(bool filterRels)
		{
			
			SchemaException.ensure(true);
			
			return new UFSGroupsToFilter(this.filterEnts, this.filterAttrs, filterRels, this.filterFuncs);
		}
		
		public virtual UFSGroupsToFilter  setFilterFuncs(bool filterFuncs)
		{
			
			SchemaException.ensure(true);
			
			return new UFSGroupsToFilter(this.filterEnts, this.filterAttrs, this.filterRels, filterFuncs);
		}
		
		public override bool  Equals(System.Object obj)
		{
			
			return obj is UFSGroupsToFilter && this.eq(((UFSGroupsToFilter) obj));
		}
		
		public virtual bool  eq(UFSGroupsToFilter obj)
		{
			if (obj == null)
				return false;
			// The same reference short-circuits to true; otherwise the four per-flag comparisons
			// run in declaration order.
			if ((object) this == (object) obj)
				return true;
			
			return UFSGroupsToFilter.eqFilterEnts(this, obj)
				 && UFSGroupsToFilter.eqFilterAttrs(this, obj)
				 && UFSGroupsToFilter.eqFilterRels(this, obj)
				 && UFSGroupsToFilter.eqFilterFuncs(this, obj);
		}
		
		private static bool eqFilterEnts(UFSGroupsToFilter o1, UFSGroupsToFilter o2)
		{
			
			bool a = o1.getFilterEnts();
			bool b = o2.getFilterEnts();
			
			return a == b;
		}
		
		private static bool eqFilterAttrs(UFSGroupsToFilter o1, UFSGroupsToFilter o2)
		{
			
			bool a = o1.getFilterAttrs();
			bool b = o2.getFilterAttrs();
			
			return a == b;
		}
		
		private static bool eqFilterRels(UFSGroupsToFilter o1, UFSGroupsToFilter o2)
		{
			
			bool a = o1.getFilterRels();
			bool b = o2.getFilterRels();
			
			return a == b;
		}
		
		private static bool eqFilterFuncs(UFSGroupsToFilter o1, UFSGroupsToFilter o2)
		{
			
			bool a = o1.getFilterFuncs();
			bool b = o2.getFilterFuncs();
			
			return a == b;
		}
		
		public override System.String ToString()
		{
			
			
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			sb.append("{");
			
			sb.append("filterEnts=");
			sb.append(this.getFilterEnts());
			sb.append(", ");
			
			sb.append("filterAttrs=");
			sb.append(this.getFilterAttrs());
			sb.append(", ");
			
			sb.append("filterRels=");
			sb.append(this.getFilterRels());
			sb.append(", ");
			
			sb.append("filterFuncs=");
			sb.append(this.getFilterFuncs());
			
			sb.append("}");
			
			return sb.ToString();
		}
		
		public override int  GetHashCode()
		{
			// Computed lazily: each flag chooses one of two different constants and XORs it into
			// TYPE_HASH, so flipping a single flag changes the raw value h.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				
				h = h ^ (this.filterEnts?647002576:- 647002577);
				h = h ^ (this.filterAttrs?- 1421271878:1421271877);
				h = h ^ (this.filterRels?647380962:- 647380963);
				h = h ^ (this.filterFuncs?- 1416630713:1416630712);
				
				// A raw result of 0 is replaced by TYPE_HASH, so the cache never holds its own
				// "not computed" marker and is not recomputed on every call.
				this.hash = (h == 0?TYPE_HASH:h);
			}
			
			return this.hash;
		}
		private const int TYPE_HASH = - 740784055;
		/// <summary>
		/// The only mutable field; concurrent first calls may each compute it, but they derive the
		/// same number from the readonly flags.
		/// </summary>
		private int hash;
		
		private readonly bool filterEnts;
		private readonly bool filterAttrs;
		private readonly bool filterRels;
		private readonly bool filterFuncs;
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags((System.Int32)4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			// Calls ObjectImpl.clone on this instance before taking the shallow copy; the copy
			// carries the four flags and whatever hash is already cached.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
