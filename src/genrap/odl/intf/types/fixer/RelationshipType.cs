/*
 * Models a two-case relationship kind: a user case with no payload, shared as one cached instance,
 * and a system case that carries a non-null string. The factories set a variant number, 0 for user
 * and 1 for system, and the is/as projections read it back; asSystem refuses to run on the wrong
 * case. Equality and hashing work on the variant plus the payload.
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
	public class RelationshipType:ImmObject{
		
		#region Constructors
		
		private RelationshipType(int variant){
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>non-null value constructor</summary>
		private RelationshipType(int variant, Object value)
		{
			this.hash = 0;
			// Only the system case uses this constructor, so createSystem(null) fails here.
			SchemaException.ensure( value != null);
			this.variant = variant;
			this.value = value;
		}
		#endregion
		
		#region Factory methods
		
		public static RelationshipType createUser(){
			return RelationshipType.CONST_USER;
		}
		
		public static RelationshipType createSystem(string value){
			return new RelationshipType( 1, value);
		}
		#endregion
		
		#region Projections
		
		public virtual bool isUser(){
			return (this.variant==0)?true:false;
		}
		
		public virtual bool isSystem(){
			return (this.variant==1)?true:false;
		}
		
		public virtual string asSystem(){
			SchemaException.ensure( this.isSystem());
			return (String)this.value;
		}
		#endregion
		
		#region Matchers
		
		/// <summary>
		/// Checks that the variant is one the class knows and throws through Err.errM otherwise;
		/// both known branches are empty.
		/// </summary>
		public virtual void match(){
			if (isUser()){}
			else if (isSystem()) {}
			else throw Err.errM(this);
		}
		#endregion
		
		#region Matchers with unpacking
		
		public virtual void matchUnpack(){
			if (isUser()){}
			else if (isSystem()){ asSystem();}
			else throw Err.errM(this);
		}
		#endregion
		
		#region Serialization
		
		public override String ToString(){
			if (isUser()){ return "user";}
			else if (isSystem()){ return new StringBuffer().append("system(").append(this.asSystem()).append(")").ToString();}
			else throw SchemaException.err();
		}
		#endregion
		
		#region Comparison
		
		public virtual bool eq(RelationshipType obj){
			if (obj == null) return false;
			if (this == obj) return true;
			// Variant and payload must both match. The user case compares equal through its null
			// payload, and system payloads are compared with string Equals.
			if ((this.variant == obj.variant) &&
				((this.value==null)?(obj.value==null):((obj.value!=null) && this.value.Equals(obj.value))))				 return true;
			return false;
		}
		
		public override bool Equals(Object obj){
			return obj is RelationshipType && this.eq(((RelationshipType)obj));
		}
		#endregion
		
		#region Hashing
		
		override public int GetHashCode(){
			if ( this.hash == 0){
				// Seeds the hash from the variant: 0 gives 1601 and 1 gives 1*(1-79)+1601 = 1523.
				// Then the payload hash, or TYPE_HASH when there is no payload, is XORed in.
				int varHash = (this.variant*(this.variant - 79))+1601;
				if( this.value!=null){ varHash ^= ((this.value is String)?
				StringImpl.hashCode((String)this.value):ObjectImpl.hashCode(this.value));} else varHash ^= TYPE_HASH;
				this.hash = varHash==0?TYPE_HASH:varHash;
			}
			return this.hash;
		}
		private int hash;
		#endregion
		
		internal const int TYPE_HASH = 1849352626;
		
		private readonly int variant;
		
		/// <summary>value constructor argument or null</summary>
		private readonly Object value;
		
		private static readonly RelationshipType CONST_USER = new RelationshipType( 0);
	} // type RelationshipType
} // Package
