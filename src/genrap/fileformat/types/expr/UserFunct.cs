/*
 * Holds an immutable pair of a FunctionRef name and ValueExprs args. It can be built directly
 * through create, or field by field through Constr. There, FieldConstr hands out one
 * sub-constructor per field in a fixed order: name, then args. Each sub-constructor is finalized
 * when the next field is requested or when done is called, and only then can dispose produce the
 * value. The setters return new instances, equality compares both fields with their eq methods,
 * and FieldTraverser reads fields back by the same indices.
 */
using System;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
namespace genrap.fileformat.types.expr
{
	public class UserFunct : schema.runtime.datatypes.ImmObject
	{
		public class Constr
		{
			/// <summary>
			/// Counts the fields handed out so far. The field at index next - 1 is the one whose
			/// sub-constructor may still be open.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Holds the open name sub-constructor until disposePrevious turns it into nameVal and
			/// clears it back to null.
			/// </summary>
			private FunctionRef.Constr nameConstrOrNull;
			private ValueExprs.Constr argsConstrOrNull;
			private FunctionRef nameVal;
			private ValueExprs argsVal;
			
			public Constr()
			{
				next = 0;
				isDone = false;
				nameConstrOrNull = null;
				argsConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr) new FieldConstr(this));
			}
			
			/// <summary>
			/// Fails through SchemaException.ensure unless done has already run, so nameVal and
			/// argsVal are both set.
			/// </summary>
			public virtual UserFunct dispose()
			{
				SchemaException.ensure(isDone);
				return UserFunct.create(nameVal, argsVal);
			}
			
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private UserFunct.Constr owner;
				
				public FieldConstr(UserFunct.Constr owner)
				{
					this.owner = owner;
				}
				
				private void  disposePrevious()
				{
					// Works out which field was handed out last. For example, on the first
					// nextFieldConstr call next is 0, giving -1, so there is nothing to finalize.
					switch (owner.next - 1)
					{
							
						case -1: 
							break;
							
						case 0: 
							SchemaException.ensure(owner.nameConstrOrNull != null);
							owner.nameVal = owner.nameConstrOrNull.dispose();
							owner.nameConstrOrNull = null;
							break;
							
						case 1: 
							SchemaException.ensure(owner.argsConstrOrNull != null);
							owner.argsVal = owner.argsConstrOrNull.dispose();
							owner.argsConstrOrNull = null;
							break;
							
						default: 
							throw SchemaException.err();
							
					}
				}
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment returns the constructor for the current index and then
					// advances. A third call reaches default and throws.
					switch (owner.next++)
					{
							
						case 0: 
							owner.nameConstrOrNull = FunctionRef.constructor();
							return owner.nameConstrOrNull.asUntyped();
							
						case 1: 
							owner.argsConstrOrNull = ValueExprs.constructor();
							return owner.argsConstrOrNull.asUntyped();
							
						default: 
							throw SchemaException.err();
							
					}
				}
				
				/// <summary>
				/// No field is optional, so every call ends in an exception, either from
				/// disposePrevious or from the default branch.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (owner.next++)
					{
							
						default: 
							throw SchemaException.err();
							
					}
				}

				/// <summary>
				/// No field has a default value.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				public virtual void  done()
				{
					SchemaException.ensure(!owner.isDone);
					// Requires that both fields were requested before the last one, args, is
					// finalized below.
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
			}
		}
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UserFunct));
		public const System.String TYPE_NAME = "UserFunct";
		private const int TYPE_HASH = (- 1974525691);
		
		/// <summary>
		/// Zero means the hash has not been computed yet. GetHashCode fills it in on first use.
		/// </summary>
		private int hash;
		
		// fields
		private readonly FunctionRef name;
		private readonly ValueExprs args;
		
		// construction
		private UserFunct(FunctionRef name, ValueExprs args)
		{
			hash = 0;
			this.name = name;
			this.args = args;
		}
		
		public static UserFunct create(FunctionRef name, ValueExprs args)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(args != null);
			return new UserFunct(name, args);
		}
		
		public virtual FunctionRef getName()
		{
			return name;
		}
		public virtual ValueExprs getArgs()
		{
			return args;
		}
		
		public virtual UserFunct setName(FunctionRef name)
		{
			SchemaException.ensure(name != null);
			return new UserFunct(name, args);
		}
		public virtual UserFunct setArgs(ValueExprs args)
		{
			SchemaException.ensure(args != null);
			return new UserFunct(name, args);
		}
		
		public  override bool Equals(System.Object obj)
		{
			// Any object that is not a UserFunct is unequal; otherwise the typed eq decides.
			return (obj is UserFunct) && eq((UserFunct) obj);
		}
		public virtual bool eq(UserFunct obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Same reference short-cuts to true; otherwise both fields must match.
			return eqName(this, obj) && eqArgs(this, obj);
		}
		private static bool eqName(UserFunct o1, UserFunct o2)
		{
			FunctionRef x1 = o1.getName();
			FunctionRef x2 = o2.getName();
			return (x1 == null)?(x2 == null):(x2 != null && x1.eq(x2));
		}
		private static bool eqArgs(UserFunct o1, UserFunct o2)
		{
			ValueExprs x1 = o1.getArgs();
			ValueExprs x2 = o2.getArgs();
			return (x1 == null)?(x2 == null):(x2 != null && x1.eq(x2));
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("args=");
			sb.Append(getArgs());
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field's hash is shifted by its own constant before being XORed in, so
				// swapping equal-hash values between fields changes the result.
				h ^= (name.GetHashCode() + (- 605825061));
				h ^= (args.GetHashCode() + (- 606196179));
				// A computed value of 0 would be indistinguishable from "not yet computed", so
				// TYPE_HASH is cached in its place.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser) new FieldTraverser(this));
		}
		
		public static UserFunct.Constr constructor()
		{
			return new UserFunct.Constr();
		}
		
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private UserFunct owner;
			
			public FieldTraverser(UserFunct owner)
			{
				this.owner = owner;
			}
			
			/// <summary>
			/// Indices match the order used by Constr: 0 is name and 1 is args. Any other index
			/// throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
						
					case 0: 
						return owner.getName().traverser();
						
					case 1: 
						return owner.getArgs().traverser();
						
					default: 
						throw SchemaException.err();
						
				}
			}
			
			/// <summary>
			/// Always false, matching skipNextDefField, which throws because no field is defaulted.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
		}
	}
}
