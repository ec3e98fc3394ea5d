using System;
using System.ComponentModel;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;

namespace genrap.fileformatold.types.erschema {
	/// <summary>
	/// Immutable record with one field, groupName, which is never null: create and setGroupName
	/// both reject null.
	/// </summary>
	public class GroupRef: ImmObject {
		
		
		
		/// <summary>
		/// Reader-side struct builder. next counts the fields opened so far (only field 0,
		/// groupName, exists). isDone marks that done() has collected every field.
		/// </summary>
		public class Constr {
			
			
			private int next = 0;
			
			
			private bool isDone = false;
			
			
			/// <summary>
			/// This holds the open constructor for the current field until the next step disposes
			/// it into groupNameVal.
			/// </summary>
			private SimpleConstr groupNameConstrOrNull = null;
			
			
			private string groupNameVal;
			
			
            ///<summary>
            ///Converts to untyped
            ///</summary>
            ///<return>
            ///converted value
            ///</return>
			public virtual UntypedConstr asUntyped() {
				StructConstr builder = new Builder(this);
				return new UntypedConstr(builder);
			}
			
			/// <summary>
			/// This fails until done(). Every call builds a new GroupRef from the collected name.
			/// </summary>
			public virtual GroupRef dispose() {
				SchemaException.ensure(this.isDone);
				return GroupRef.create(this.groupNameVal);
			}

            ///<summary>
            ///Creates a new object of the same type as <code>this</code>(this unlike the equals() method, which determines if <code>this</code>
            ///represents the 'same value' as the one of the <code>obj</code>), but of the Classhierarchy level, in which this method is declared.(MemberwiseClone is used)
            ///</summary>
            ///<return>
            ///a new object of the same type as <code>this</code>(this unlike the equals() method, which determines if <code>this</code><br></br>
            ///represents the 'same value' as the one of the <code>obj</code>), but of the Classhierarchy level, in which this method is declared.(MemberwiseClone is used)
            ///</return>
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

            ///<summary>
            ///Returns a string representation of the object. In general, the
            ///<code>toString</code> method returns a string that
            ///"textually represents" this object. The result should
            ///be a concise but informative representation that is easy for a
            ///person to read.
            ///It is recommended that all subclasses override this method.
            ///<p>The <code>toString</code> method for class <code>Object</code>
            ///returns a string consisting of the name of the class of which the
            ///object is an instance, the at-sign character `<code>@</code>', and
            ///the unsigned hexadecimal representation of the hash code of the
            ///object. In other words, this method returns a string equal to the
            ///value of:
            ///<blockquote>
            ///<pre>
            ///getClass().getName() + '@' + Integer.toHexString(hashCode())
            ///</pre></blockquote>
            ///
            ///</summary>
            ///<return>
            ///a string representation of the object.
            ///</return>
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
			
			
			public class Builder: schema.runtime.accessors.constructors.StructConstr {
				
				
				[EditorBrowsable(EditorBrowsableState.Never)]
				private GroupRef.Constr owner;
				
				private void disposePrevious() {
					// This finalizes the field opened by the previous step. next-1 == -1 means no
					// field was opened yet, and 0 means groupName is pending and gets converted to
					// a string.
					switch (this.owner.next - 1) {
						
					case -1: break;
					
					case 0: 
						SchemaException.ensure((this.owner.groupNameConstrOrNull != null));
						this.owner.groupNameVal = this.owner.groupNameConstrOrNull.dispose().asString();
						this.owner.groupNameConstrOrNull = null;
						break;
					
					default: 
						throw SchemaException.err();
					}
				}
				
				public virtual UntypedConstr nextFieldConstr() {
					disposePrevious();
					// The post-increment means the next call disposes this field. A second request
					// (next already 1) falls through to the error.
					switch ((this.owner.next++)) {
						
					case 0: 
						{
							this.owner.groupNameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.owner.groupNameConstrOrNull);
						}
					}
					throw SchemaException.err();
				}
				
				public virtual void skipNextOptField() {
					disposePrevious();
					// The single field is mandatory, so skipping always fails after disposing any
					// pending field.
					switch ((this.owner.next++)) {
					}
					throw SchemaException.err();
				}
				
				public virtual void skipNextDefField() {
					throw SchemaException.err();
				}
				
				public virtual void done() {
					SchemaException.ensure((this.owner.isDone == false));
					// Exactly one field must have been opened. Calling done() without the
					// groupName field fails here before anything is disposed.
					SchemaException.ensure((this.owner.next == 1));
					disposePrevious();
					this.owner.isDone = true;
				}
				
				
				public Builder(GroupRef.Constr owner) {
					this.owner = owner;
					if (owner == null) {
						// A null owner makes getClass throw at once, so a Builder never exists
						// without an owner.
						object o = ObjectImpl.getClass(owner);
					}
				}
				
				public virtual object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override string ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		
        ///<summary>
        ///SCHEMA of GroupRef
        ///</summary>
		
		public static readonly Schema SCHEMA = new Schema(typeof(GroupRef));
		
		
		public const string TYPE_NAME = "GroupRef";
		
		private const int TYPE_HASH = 570993076;
		
		
		private int hash;
		
		private readonly string groupName;

        
        ///<summary>
        ///Creates a value with the given group name.
        ///</summary>
		private GroupRef(string groupName) {
			this.hash = 0;
			this.groupName = groupName;
		}

        ///<summary>
        ///Create a new Value of GroupRef.
        ///</summary>
        ///<return>
        ///Value of the newly created GroupRef
        ///</return>
		public static GroupRef create(string groupName) {
			SchemaException.ensure((groupName != null));
			return new GroupRef(groupName);
		}

        ///<summary>
        ///Gets the GroupName from the GroupRef 'this'.
        ///</summary>
        ///<return>
        ///the GroupName from the GroupRef 'this'
        ///</return>
		public virtual string getGroupName() {
			return this.groupName;
		}

        ///<summary>
        ///Sets the groupName of the GroupRef 'this' to 'groupName'.
        ///</summary>
        ///<return>
        ///a new GroupRef which differs from 'this' only in value of the GroupName. The new value of the GroupName is the specified 'groupName'
        ///</return>
        ///<param name="groupName">the new value for groupName</param>
		public virtual GroupRef setGroupName(string groupName) {
			SchemaException.ensure((groupName != null));
			// This returns a new instance and leaves this one unchanged. Its cached hash is not
			// carried over.
			return new GroupRef(groupName);
		}

        ///<summary>
        ///GroupRef equals method, compares the instance with the specified object and indicates if they are equal.
        ///</summary>
        ///<return>
        ///true if 'obj' is a GroupRef and all members are equal, otherwise false.
        ///</return>
        ///<param name="obj">the object that is compared.</param>
		public override bool Equals(object obj) {
			return ((obj is GroupRef) && eq(((GroupRef)(obj))));
		}

        ///<summary>
        ///GroupRef equals method, compares the instance with the specified object and indicates if they are equal.
        ///</summary>
        ///<return>
        ///true if 'obj' is a GroupRef and all members are equal, otherwise false.
        ///</return>
        ///<param name="obj">the object that is compared.</param>
		public virtual bool eq(GroupRef obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqGroupName(this, obj);
		}

		private static bool eqGroupName(GroupRef o1, GroupRef o2) {
			string first = o1.getGroupName();
			string second = o2.getGroupName();
			// The null branches are defensive; construction already guarantees non-null names.
			// Comparison is by string content.
			return ((first == null) ? (second == null) : ((second != null) && StringImpl.equals(first, second)));
		}

        ///<summary>
        ///Returns a String that represents the value of this object.
        ///</summary>
        ///<return>
        ///a string representation of the receiver
        ///</return>
		public override string ToString() {
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("groupName" + "=");
			buffer.append(this.getGroupName());
			buffer.append("}");
			return buffer.ToString();
		}

        ///<summary>
        ///Returns a hash code value for the object.
        ///</summary>
        ///<return>
        ///a hash code value for this object.
        ///</return>
		public override int GetHashCode() {
			if (hash == 0) {
				int result = TYPE_HASH;
				// Addition binds tighter than ^. The hash is TYPE_HASH ^ (nameHash + -719453606),
				// with any overflow wrapping in int arithmetic.
				result ^= StringImpl.hashCode(this.groupName) + -719453606;
				// A zero result is replaced by TYPE_HASH so the lazy cache, which treats 0 as
				// empty, still works.
				hash = ((result == 0) ? TYPE_HASH : result);
			}
			return hash;
		}

        ///<summary>
        ///Gets a Traverser of this extern Value.
        ///</summary>
        ///<return>
        ///Traverser of this extern Value
        ///</return>
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new Traverser(this));
		}

        ///<summary>
        ///Create a new Constr of GroupRef.
        ///</summary>
        ///<return>
        ///Constr of the newly created GroupRef
        ///</return>
		public static GroupRef.Constr constructor() {
			return new GroupRef.Constr();
		}

        ///<summary>
        ///Creates a new object of the same type as <code>this</code>(this unlike the equals() method, which determines if <code>this</code>
        ///represents the 'same value' as the one of the <code>obj</code>), but of the Classhierarchy level, in which this method is declared.(MemberwiseClone is used)
        ///</summary>
        ///<return>
        ///a new object of the same type as <code>this</code>(this unlike the equals() method, which determines if <code>this</code><br></br>
        ///represents the 'same value' as the one of the <code>obj</code>), but of the Classhierarchy level, in which this method is declared.(MemberwiseClone is used)
        ///</return>
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

        ///<summary>
        ///Implements a traverser of the datatype GroupRef
        ///</summary>
		
		
		public class Traverser: schema.runtime.accessors.traversers.StructTraverser {
			
			
			[EditorBrowsable(EditorBrowsableState.Never)]
			private GroupRef owner;
			
			public virtual SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					
				case 0: 
					{
						// Field 0 is exposed as a simple string value, mirroring nextFieldConstr
						// on the reading side.
						return new SchemaTraverser(SimpleVal.createString(this.owner.getGroupName()));
					}
				
				default: 
					throw SchemaException.err();
				}
			}
			
			public virtual bool isDefault(int fieldIndex) {
				// The single field has no default, so it is always written out.
				return false;
			}
			
			
			public Traverser(GroupRef owner) {
				this.owner = owner;
				if (owner == null) {
					object o = ObjectImpl.getClass(owner);
				}
			}
			
			public virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
