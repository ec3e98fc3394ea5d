/*
 * Wraps one of two fixer messages about relationships in a tagged value. Variant 0 holds a
 * RelationshipFixerMsg for UnkRelationship, and variant 1 holds a JoinFixerMsg for
 * IncorrectJoinColumnsType. The create factories take a ready payload, while the mk factories
 * build the payload from its parts first. Callers test the case with an is method before calling
 * the matching as method, which checks the variant and casts the stored object. Equality, hashing
 * and text all go through the variant number and the payload's own methods.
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
	public class RelationshipsFixerMsgType:ImmObject{
		
		#region Constructors
		
		/// <summary>non-null value constructor</summary>
		private RelationshipsFixerMsgType(int variant, Object value)
		{
			this.hash = 0;
			// Every case carries a payload, so a null argument to either create factory is
			// rejected here.
			SchemaException.ensure( value != null);
			this.variant = variant;
			this.value = value;
		}
		#endregion
		
		#region Factory methods
		
		public static RelationshipsFixerMsgType createUnkRelationship(RelationshipFixerMsg value){
			return new RelationshipsFixerMsgType( 0, value);
		}
		
		public static RelationshipsFixerMsgType createIncorrectJoinColumnsType(JoinFixerMsg value){
			return new RelationshipsFixerMsgType( 1, value);
		}
		
		public static RelationshipsFixerMsgType mkUnkRelationship(string entity, RelationshipType relationship, bool forward){
			// Passes its arguments on to RelationshipFixerMsg.create, so that method's null checks
			// on entity and relationship apply.
			return RelationshipsFixerMsgType.createUnkRelationship( RelationshipFixerMsg.create( entity, relationship, forward));
		}
		
		public static RelationshipsFixerMsgType mkIncorrectJoinColumnsType(AttributeFixerMsg attr1, AttributeFixerMsg attr2){
			return RelationshipsFixerMsgType.createIncorrectJoinColumnsType( JoinFixerMsg.create( attr1, attr2));
		}
		#endregion
		
		#region Projections
		
		public virtual bool isUnkRelationship(){
			return (this.variant==0)?true:false;
		}
		
		public virtual RelationshipFixerMsg asUnkRelationship(){
			SchemaException.ensure( this.isUnkRelationship());
			return (RelationshipFixerMsg)this.value;
		}
		
		public virtual bool isIncorrectJoinColumnsType(){
			return (this.variant==1)?true:false;
		}
		
		public virtual JoinFixerMsg asIncorrectJoinColumnsType(){
			SchemaException.ensure( this.isIncorrectJoinColumnsType());
			return (JoinFixerMsg)this.value;
		}
		#endregion
		
		#region Matchers
		
		public virtual void match(){
			if (isUnkRelationship()){}
			else if (isIncorrectJoinColumnsType()) {}
			else throw Err.errM(this);
		}
		#endregion
		
		#region Matchers with unpacking
		
		public virtual void matchUnpack(){
			// Calls the as accessor of the active case and discards its result, which runs the
			// variant check and the payload cast; any other variant throws through Err.errM.
			if (isUnkRelationship()){ asUnkRelationship();}
			else if (isIncorrectJoinColumnsType()){ asIncorrectJoinColumnsType();}
			else throw Err.errM(this);
		}
		#endregion
		
		#region Serialization
		
		public override String ToString(){
			// Renders the case name wrapped around the payload text, for example
			// UnkRelationship({entity=Order, relationship=user, forward=false}).
			if (isUnkRelationship()){ return new StringBuffer().append("UnkRelationship(").append((Object)this.asUnkRelationship()).append(")").ToString();}
			else if (isIncorrectJoinColumnsType()){ return new StringBuffer().append("IncorrectJoinColumnsType(").append((Object)this.asIncorrectJoinColumnsType()).append(")").ToString();}
			else throw SchemaException.err();
		}
		#endregion
		
		#region Comparison
		
		public virtual bool eq(RelationshipsFixerMsgType obj){
			if (obj == null) return false;
			if (this == obj) return true;
			// Payloads are compared with Equals, which for a RelationshipFixerMsg ends in its
			// field-by-field eq.
			if ((this.variant == obj.variant) &&
				((this.value==null)?(obj.value==null):((obj.value!=null) && this.value.Equals(obj.value))))				 return true;
			return false;
		}
		
		public override bool Equals(Object obj){
			return obj is RelationshipsFixerMsgType && this.eq(((RelationshipsFixerMsgType)obj));
		}
		#endregion
		
		#region Hashing
		
		override public int GetHashCode(){
			if ( this.hash == 0){
				// Variant 0 seeds 1601 and variant 1 seeds 1523 before the payload hash is XORed
				// in. A zero result is swapped for TYPE_HASH so the zero cache marker keeps its
				// meaning.
				int varHash = (this.variant*(this.variant - 79))+1601;
				if( this.value!=null){ varHash ^= ((this.value is String)?
				StringImpl.hashCode((String)this.value):ObjectImpl.hashCode(this.value));} else varHash ^= TYPE_HASH;
				this.hash = varHash==0?TYPE_HASH:varHash;
			}
			return this.hash;
		}
		private int hash;
		#endregion
		
		internal const int TYPE_HASH = 935698740;
		
		private readonly int variant;
		
		/// <summary>value constructor argument or null</summary>
		private readonly Object value;
	} // type RelationshipsFixerMsgType
} // Package
