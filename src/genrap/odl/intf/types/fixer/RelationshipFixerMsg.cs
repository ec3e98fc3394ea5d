/*
 * Holds an immutable message made of an entity name, a RelationshipType and a forward flag, with
 * value equality, a cached hash and a readable text form. Instances come only from create, which
 * rejects a null entity or relationship. Each setter checks its argument the same way and returns
 * a new copy with one field replaced, leaving the original untouched. Equality compares the three
 * fields in turn, and GetHashCode folds them into one value that is computed on the first call and
 * then kept.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
namespace genrap.odl.intf.types.fixer{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RelationshipFixerMsg:ImmObject{
		
		#region Constructors
		
		private RelationshipFixerMsg(string entity, RelationshipType relationship, bool forward)
		{
			this.hash = 0;
			this.entity = entity;
			this.relationship = relationship;
			this.forward = forward;
		}
		#endregion
		
		#region Factory methods
		
		/// <summary>
		/// This is the only way to build an instance. SchemaException.ensure stops a null entity or
		/// relationship here, which lets GetHashCode later call methods on both fields without
		/// checking them.
		/// </summary>
		public static RelationshipFixerMsg create(string entity, RelationshipType relationship, bool forward){
			SchemaException.ensure( entity != null);
			SchemaException.ensure( relationship != null);
			SchemaException.ensure( true);
			return new RelationshipFixerMsg( entity, relationship, forward);
		}
		#endregion
		
		#region Getters
		
		public virtual string getEntity(){
			return this.entity;
		}
		
		public virtual RelationshipType getRelationship(){
			return this.relationship;
		}
		
		public virtual bool getForward(){
			return this.forward;
		}
		#endregion
		
		#region Setters
		
		public virtual RelationshipFixerMsg setEntity(string entity){
			SchemaException.ensure( entity != null);
			return new RelationshipFixerMsg( entity, this.relationship, this.forward);
		}
		
		public virtual RelationshipFixerMsg setRelationship(RelationshipType relationship){
			SchemaException.ensure( relationship != null);
			return new RelationshipFixerMsg( this.entity, relationship, this.forward);
		}
		
		public virtual RelationshipFixerMsg setForward(bool forward){
			SchemaException.ensure( true);
			return new RelationshipFixerMsg( this.entity, this.relationship, forward);
		}
		#endregion
		
		#region Comparison
		
		public override bool Equals(Object obj){
			return obj is RelationshipFixerMsg && this.eq(((RelationshipFixerMsg)obj));
		}
		
		public virtual bool eq(RelationshipFixerMsg obj){
			if (obj == null) return false;
			if (this == obj) return true;
			return this.eqEntity(this, obj) && this.eqRelationship(this, obj) && this.eqForward(this, obj);
		}
		
		private bool eqEntity(RelationshipFixerMsg o1, RelationshipFixerMsg o2){
			// Compares string contents, not references, so two messages built from equal but
			// separately made entity strings are equal.
			return (o1.getEntity()==null)?(o2.getEntity()==null):((o2.getEntity()!=null) && StringImpl.equals(o1.getEntity(), (Object)o2.getEntity()));
		}
		
		private bool eqRelationship(RelationshipFixerMsg o1, RelationshipFixerMsg o2){
			// Delegates to RelationshipType.eq, which matches both variant and payload, so two
			// system relationships with equal strings compare equal.
			return (o1.getRelationship()==null)?(o2.getRelationship()==null):((o2.getRelationship()!=null) && o1.getRelationship().eq(o2.getRelationship()));
		}
		
		private bool eqForward(RelationshipFixerMsg o1, RelationshipFixerMsg o2){
			return (o1.getForward()==o2.getForward())?true:false;
		}
		#endregion
		
		#region Serialization
		
		/// <summary>
		/// Produces text such as {entity=Order, relationship=user, forward=true}, with the middle
		/// part coming from RelationshipType's own ToString.
		/// </summary>
		public override String ToString(){
			StringBuffer sb = new StringBuffer();
			sb.append( "{");
			sb.append( "entity=");
			sb.append( this.getEntity());
			sb.append( ", ");
			sb.append( "relationship=");
			sb.append( (Object)this.getRelationship());
			sb.append( ", ");
			sb.append( "forward=");
			sb.append( this.getForward());
			sb.append( "}");
			return sb.ToString();
		}
		#endregion
		
		#region Hashing
		
		override public int GetHashCode(){
			// A hash of 0 means not yet computed. The fields are readonly, so any later
			// computation gives the same value.
			if (this.hash == 0){
				int varHash = TYPE_HASH;
				varHash ^= (StringImpl.hashCode(this.entity) + 1672228147);
				varHash ^= (this.relationship.GetHashCode() + 1305117576);
				varHash ^= this.forward ? 1214149493 : (-1214149494);
				// A result of exactly 0 is replaced by TYPE_HASH so the cache marker stays
				// distinct from a real hash and the work is not redone on every call.
				this.hash = varHash == 0 ? TYPE_HASH : varHash;
			}
			return this.hash;
		}
		private int hash;
		#endregion
		
		internal const int TYPE_HASH = 1054234391;
		
		private readonly string entity;
		
		private readonly RelationshipType relationship;
		
		private readonly bool forward;
	} // type RelationshipFixerMsg
} // Package
