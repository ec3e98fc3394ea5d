/*
 * Bundles three CompareConflicts values, held as ents, funcs and rels, into one immutable record.
 * create and each setter reject null, and a setter returns a fresh copy with one field replaced.
 * Equality compares each pair of fields through CompareConflicts.eq, ToString prints all three
 * inside braces, and GetHashCode combines the three field hashes once and caches the result.
 */
using System;
using java.lang;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
namespace genrap.odl.intf.types.misc{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AllCompareConflicts:ImmObject{
		
		#region Constructors
		
		private AllCompareConflicts(CompareConflicts ents, CompareConflicts funcs, CompareConflicts rels)
		{
			this.hash = 0;
			this.ents = ents;
			this.funcs = funcs;
			this.rels = rels;
		}
		#endregion
		
		#region Factory methods
		
		/// <summary>
		/// Non-null fields are a precondition that GetHashCode relies on, since it calls
		/// GetHashCode on all three without a null test.
		/// </summary>
		public static AllCompareConflicts create(CompareConflicts ents, CompareConflicts funcs, CompareConflicts rels){
			SchemaException.ensure( ents != null);
			SchemaException.ensure( funcs != null);
			SchemaException.ensure( rels != null);
			return new AllCompareConflicts( ents, funcs, rels);
		}
		#endregion
		
		#region Getters
		
		public virtual CompareConflicts getEnts(){
			return this.ents;
		}
		
		public virtual CompareConflicts getFuncs(){
			return this.funcs;
		}
		
		public virtual CompareConflicts getRels(){
			return this.rels;
		}
		#endregion
		
		#region Setters
		
		public virtual AllCompareConflicts setEnts(CompareConflicts ents){
			SchemaException.ensure( ents != null);
			return new AllCompareConflicts( ents, this.funcs, this.rels);
		}
		
		public virtual AllCompareConflicts setFuncs(CompareConflicts funcs){
			SchemaException.ensure( funcs != null);
			return new AllCompareConflicts( this.ents, funcs, this.rels);
		}
		
		public virtual AllCompareConflicts setRels(CompareConflicts rels){
			SchemaException.ensure( rels != null);
			return new AllCompareConflicts( this.ents, this.funcs, rels);
		}
		#endregion
		
		#region Comparison
		
		public override bool Equals(Object obj){
			return obj is AllCompareConflicts && this.eq(((AllCompareConflicts)obj));
		}
		
		public virtual bool eq(AllCompareConflicts obj){
			if (obj == null) return false;
			if (this == obj) return true;
			// Fields are compared in the order ents, funcs, rels, and the && stops at the first
			// mismatch.
			return this.eqEnts(this, obj) && this.eqFuncs(this, obj) && this.eqRels(this, obj);
		}
		
		private bool eqEnts(AllCompareConflicts o1, AllCompareConflicts o2){
			// Because create and the setters reject null, both sides hold values here, and the
			// result comes from CompareConflicts.eq.
			return (o1.getEnts()==null)?(o2.getEnts()==null):((o2.getEnts()!=null) && o1.getEnts().eq(o2.getEnts()));
		}
		
		private bool eqFuncs(AllCompareConflicts o1, AllCompareConflicts o2){
			return (o1.getFuncs()==null)?(o2.getFuncs()==null):((o2.getFuncs()!=null) && o1.getFuncs().eq(o2.getFuncs()));
		}
		
		private bool eqRels(AllCompareConflicts o1, AllCompareConflicts o2){
			return (o1.getRels()==null)?(o2.getRels()==null):((o2.getRels()!=null) && o1.getRels().eq(o2.getRels()));
		}
		#endregion
		
		#region Serialization
		
		public override String ToString(){
			StringBuffer sb = new StringBuffer();
			sb.append( "{");
			sb.append( "ents=");
			sb.append( (Object)this.getEnts());
			sb.append( ", ");
			sb.append( "funcs=");
			sb.append( (Object)this.getFuncs());
			sb.append( ", ");
			sb.append( "rels=");
			sb.append( (Object)this.getRels());
			sb.append( "}");
			return sb.ToString();
		}
		#endregion
		
		#region Hashing
		
		override public int GetHashCode(){
			// Each field hash is shifted by its own constant before the XOR, so the same
			// CompareConflicts contributes differently when placed in ents than when placed in
			// rels.
			if (this.hash == 0){
				int varHash = TYPE_HASH;
				varHash ^= (this.ents.GetHashCode() + -606080456);
				varHash ^= (this.funcs.GetHashCode() + -1607499041);
				varHash ^= (this.rels.GetHashCode() + -605702070);
				// A zero result is swapped for TYPE_HASH so that 0 can keep meaning not yet
				// computed.
				this.hash = varHash == 0 ? TYPE_HASH : varHash;
			}
			return this.hash;
		}
		private int hash;
		#endregion
		
		internal const int TYPE_HASH = -1839921379;
		
		private readonly CompareConflicts ents;
		
		private readonly CompareConflicts funcs;
		
		private readonly CompareConflicts rels;
	} // type AllCompareConflicts
} // Package
