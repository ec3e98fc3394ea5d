/*
 * Represents one immutable parameter made of a name string, a value string and a RepParamType,
 * none of which may be null. Instances come from create, or from the set methods, which each
 * return a copy with one field replaced. They also come from Constr, which the schema runtime
 * fills field by field and which finishes by calling create. StructTravWrapper gives the runtime
 * the same three fields by index. The field order is name 0, value 1, type 2 in SCHEMA, in the
 * traverser and in the constructor alike, so these three must be changed together.
 */
using System;
using java.lang;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;


namespace ZennoRio.ds
{
	public  class RepParam: SchemaTraverser, ImmObject
	{
#region Constants		
		public   const String TYPE_NAME = "RepParam";
		/// <summary>
		/// Seed for GetHashCode, and its fallback when the mixed result comes out zero.
		/// </summary>
		private  const int TYPE_HASH = -391533040;		
#endregion
#region Variables		
		public static readonly Schema SCHEMA = new Schema (RepParam.TYPE_NAME, 
			new StructComponent (
				new StructFieldComponent [] {
					new StructFieldComponent ("name", Schema.builtinTypeName ("string"), 
						false, false, false, false, 
						null),
					new StructFieldComponent ("value", Schema.builtinTypeName ("string"), 
						false, false, false, false, 
						null),
					new StructFieldComponent ("type", Schema.namedType (RepParamType.TYPE_NAME), 
						false, false, false, false, 
						null) }));				
		/// <summary>
		/// Cached hash; zero means it has not been computed yet.
		/// </summary>
		private  int hash;	
		
		private readonly String name;
		private readonly String value;
		private readonly RepParamType type;		
#endregion
#region Constructorobject 
		
		/// <summary>
		/// Makes no null checks itself; callers reach it through create or a set method, which
		/// check first.
		/// </summary>
		private RepParam (String name, String value, RepParamType type) {
			hash = 0;
			
			this.name = name;
			this.value = value;
			this.type = type;
			
		}
		
		/// <summary>
		/// Every public path that builds a RepParam checks all three arguments, here or in the set
		/// methods, so the fields are non-null afterwards.
		/// </summary>
		public static RepParam create (String name, String value, RepParamType type)
		{
			SchemaException.ensure (name != null);
			
			SchemaException.ensure (value != null);
			
			SchemaException.ensure (type != null);
			
			return new RepParam (name, value, type);
		}
		
		
		public   virtual String getName ()
		{
			return name;
		}
		
		public   virtual String getValue ()
		{
			return value;
		}
		
		public   virtual RepParamType getType ()
		{
			return type;
		}
		
		
		public   virtual RepParam setName (String name)
		{
			SchemaException.ensure (name != null);
			return new RepParam (name, this.value, this.type);
		}
		
		public   virtual RepParam setValue (String value)
		{
			SchemaException.ensure (value != null);
			return new RepParam (this.name, value, this.type);
		}
		
		public   virtual RepParam setType (RepParamType type)
		{
			SchemaException.ensure (type != null);
			return new RepParam (this.name, this.value, type);
		}
		
#endregion

#region Eq 
		
		
		public override bool Equals (Object obj)
		{
			return (obj is RepParam && (eq ((RepParam) (obj))));
		}

		
		/// <summary>
		/// Compares field by field after a same-reference shortcut; type is compared with its own
		/// eq rather than Equals.
		/// </summary>
		public   virtual bool eq (RepParam obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return
				(RepParam.eqName (this, obj)) &&
				(RepParam.eqValue (this, obj)) &&
				(RepParam.eqType (this, obj)) &&
				true;
		}
		
		/// <summary>
		/// Two null names count as equal and null against non-null counts as different, although
		/// create keeps names non-null.
		/// </summary>
		private static bool eqName (RepParam o1, RepParam o2)
			{ return (o1.getName () == null) ? (o2.getName () == null) : 
				(o2.getName () == null) ? false :
			( ( ( o1.getName ()).Equals ( o2.getName ())));
				}
		
		private static bool eqValue (RepParam o1, RepParam o2)
			{ return (o1.getValue () == null) ? (o2.getValue () == null) : 
				(o2.getValue () == null) ? false :
			( ( ( o1.getValue ()).Equals ( o2.getValue ())));
				}
		private static bool eqType (RepParam o1, RepParam o2)
			{ return (o1.getType () == null) ? (o2.getType () == null) : 
				(o2.getType () == null) ? false :
			( (o1.getType ()).eq (o2.getType ()));
			}
#endregion
#region Output 

		public override String ToString ()
		{
			StringBuffer sb = new StringBuffer ();
			sb.append ("{");
			sb.append ("name=");
			sb.append (this.getName ());
			sb.append (", ");
			sb.append ("value=");
			sb.append (this.getValue ());
			sb.append (", ");
			sb.append ("type=");
			sb.append (this.getType ());
			sb.append ("}");
			return sb.ToString ();
		}
#endregion
#region Hashing	
		
		/// <summary>
		/// Computed once and cached: each field's hash, offset by its own constant, is XORed into
		/// TYPE_HASH. A zero result is replaced by TYPE_HASH so that zero in hash still means not
		/// computed and the work is not repeated. Calling GetHashCode on the fields relies on their
		/// being non-null.
		/// </summary>
		public override int GetHashCode ()
		{			
			if (hash == 0) 
			{
				int tmp = TYPE_HASH;
				tmp ^= name.GetHashCode () + -605825061;
				tmp ^= value.GetHashCode () + -1593319903;
				tmp ^= (type.GetHashCode ()) + -605623158;
				hash = (tmp != 0) ? tmp : TYPE_HASH;
			}
			return hash;
		}
#endregion
#region Traverser 
		
		
		public override bool schemaIsStruct ()
			{ return true; }
		
		
		public override StructTraverser schemaStructTrav ()
			{ return new StructTravWrapper (this); }
#endregion

#region Accessor 
		
		
		private class StructTravWrapper: StructTraverser
		{
			private readonly RepParam unlock_this;
			
			
			/// <summary>
			/// Indexes 0 and 1 wrap name and value as simple string values. Index 2 returns the
			/// RepParamType itself, which does its own traversing, and any other index throws.
			/// </summary>
			public virtual  SchemaTraverser tryGetField (int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0: return new FieldtravWrapper ( this);
				case 1: return new FieldtravWrapper1 ( this);
				case 2: return unlock_this.getType ();
				default: throw SchemaException.err ();
				}
			}
			
			/// <summary>
			/// No field has a default, so every field is reported as present.
			/// </summary>
			public virtual bool isDefault (int fieldIndex)
				{ return false; }
			
			public StructTravWrapper (RepParam unlock_this)
			{ 
				this.unlock_this = unlock_this;
				
			}
			
			
			/// <summary>
			/// Exposes field 0, name, as a simple string, read through the outer wrapper's
			/// RepParam.
			/// </summary>
			private class FieldtravWrapper: SchemaTraverser
			{
				private readonly RepParam.StructTravWrapper unlock_this;
				
				
				public override  SimpleVal schemaSimpleTrav ()
				{
					return SimpleVal.createString (unlock_this.unlock_this.getName ());
				}
				
				
				public override  bool schemaIsSimple ()
				{ return true; }
				
				
				public FieldtravWrapper (RepParam.StructTravWrapper unlock_this)
				{ 
					this.unlock_this = unlock_this;
					
				}
			} 
			
			
			/// <summary>
			/// Works like FieldtravWrapper, for field 1, value.
			/// </summary>
			private class FieldtravWrapper1: SchemaTraverser
			{
				private readonly RepParam.StructTravWrapper unlock_this;
				
				
				public override  SimpleVal schemaSimpleTrav ()
				{
					return SimpleVal.createString (unlock_this.unlock_this.getValue ());
				}
				
				
				public override  bool schemaIsSimple ()
				{ return true; }
				
				
				public FieldtravWrapper1 (RepParam.StructTravWrapper unlock_this)
				{ 
					this.unlock_this = unlock_this;
					
				}
			} 
			
		}
#endregion


#region Constructor 
		
		public static  Constr  constructor ()
		{
			return new Constr ();
		}
		
		
		/// <summary>
		/// Builds a RepParam from field constructors handed out in order. Each started field waits
		/// in its constructor slot until the next step reads its result into the matching value
		/// field.
		/// </summary>
		public class Constr
		{
#region Constrobject 		
			/// <summary>
			/// Number of fields begun so far, 0 to 3; field next - 1 is the one still open.
			/// </summary>
			private  int next = 0;
			private  bool isDone = false;
			
			private SimpleConstr nameConstrOrNull = null;
			private SimpleConstr valueConstrOrNull = null;
			private RepParamType.Constr typeConstrOrNull = null;
			
			private String nameVal;
			private String valueVal;
			private RepParamType typeVal;		
#endregion		
			private class StructConstrWrapper1: StructConstr
			{
				private readonly RepParam.Constr unlock_this;
				
				
				/// <summary>
				/// Finishes the field opened last, chosen by next - 1. At -1 none is open yet; 0 to
				/// 2 store name, value or type and clear the slot; any other value throws.
				/// </summary>
				private void disposePrevious ()
				{
					switch (unlock_this.next - 1)
					{
					case -1:
						break;
					case 0:
						
						SchemaException.errN (unlock_this.nameConstrOrNull);
						unlock_this.nameVal = unlock_this.nameConstrOrNull.dispose ().asString ();
						unlock_this.nameConstrOrNull = null;
						break;
					case 1:
						
						SchemaException.errN (unlock_this.valueConstrOrNull);
						unlock_this.valueVal = unlock_this.valueConstrOrNull.dispose ().asString ();
						unlock_this.valueConstrOrNull = null;
						break;
					case 2:
						
						SchemaException.errN (unlock_this.typeConstrOrNull);
						unlock_this.typeVal = unlock_this.typeConstrOrNull.dispose ();
						unlock_this.typeConstrOrNull = null;
						break;
					default:
						throw SchemaException.err ();
					}
				}
				
				/// <summary>
				/// Closes the previous field, then opens field next and advances next. Trace: the
				/// first call (next 0) finds nothing open, returns the name constructor and next
				/// becomes 1. The second call stores nameVal and returns the value constructor. The
				/// third stores valueVal and returns the type constructor, leaving next at 3, and a
				/// fourth call throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr ()
				{
					disposePrevious ();
					switch (unlock_this.next++)
					{
					
					case 0:
						unlock_this.nameConstrOrNull = SimpleConstr.create ();
						return new UntypedConstr(unlock_this.nameConstrOrNull);
						
					case 1:
						unlock_this.valueConstrOrNull = SimpleConstr.create ();
						return new UntypedConstr(unlock_this.valueConstrOrNull);
						
					case 2:
						unlock_this.typeConstrOrNull = RepParamType.constructor ();
						return unlock_this.typeConstrOrNull.asUntyped ();
						
					default: 
						throw SchemaException.err ();
					}
				}
				
				/// <summary>
				/// RepParam has no optional fields, so this always throws, after closing the
				/// previous field and advancing next.
				/// </summary>
				public virtual void skipNextOptField () 
				{
					disposePrevious ();
					switch (unlock_this.next++)
					{
					
					default: 
						throw SchemaException.err ();
					}
				}
				
				/// <summary>
				/// No field has a default value, so skipping one always throws.
				/// </summary>
				public virtual void skipNextDefField () 
				{
					throw SchemaException.err ();
				}
				
				/// <summary>
				/// All three fields must have been opened (next 3). This stores the type field,
				/// which no later call would close, and it can run only once.
				/// </summary>
				public virtual void done ()
				{
					SchemaException.ensure (!unlock_this.isDone);
					SchemaException.ensure (unlock_this.next == 3);
					disposePrevious (); 

					unlock_this.isDone = true;
				}
				
				public StructConstrWrapper1 (RepParam.Constr unlock_this)
				{
					this.unlock_this = unlock_this;
				}
			}  

			public Constr ()
			{
			}
			
			public virtual UntypedConstr asUntyped ()
			{
				return new UntypedConstr(new StructConstrWrapper1 (this));
			}

			/// <summary>
			/// Only allowed after done; create then checks each collected value for null again.
			/// </summary>
			public virtual RepParam dispose ()
			{
				SchemaException.ensure  (isDone);
				return create (
					nameVal, 
					valueVal, 
					typeVal);
			}			
		}
#endregion
	}
}
