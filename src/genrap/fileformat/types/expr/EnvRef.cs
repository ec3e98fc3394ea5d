/*
 * Holds an immutable pair of a non-null EnvRefKind and a non-null EntityRef type, with field-wise
 * value equality, a cached hash and a debug string. setRef and setType each return a new instance
 * with one field replaced. The nested Constr fills the two fields in order, ref then type, through
 * the schema runtime's struct-constructor protocol. It delegates each field to that field type's
 * own constructor and collects the result before moving on. SimpleStructTraverser exposes the
 * fields as indexes 0 and 1 by returning each field's own traverser, so traversal nests through
 * EntityRef down to its name.
 */
using System;
using System.ComponentModel;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
namespace genrap.fileformat.types.expr
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EnvRef:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(EnvRef));
		public const System.String TYPE_NAME = "EnvRef";
		private const int TYPE_HASH = 2080596102;
		/// <summary>
		/// Lazily cached hash; zero means not yet computed.
		/// </summary>
		private int hash;
		private readonly EnvRefKind @ref;
		private readonly EntityRef type;
		private EnvRef(EnvRefKind @ref, EntityRef type)
		{
			this.hash = 0;
			this.@ref = @ref;
			this.type = type;
		}
		public static EnvRef create(EnvRefKind @ref, EntityRef type)
		{
			// Both fields are required here and in the setters before an instance is built.
			SchemaException.ensure(@ref != null);
			SchemaException.ensure(type != null);
			return new EnvRef(@ref, type);
		}
		public virtual EnvRefKind getRef()
		{
			return @ref;
		}
		public virtual EntityRef getType()
		{
			return type;
		}
		public virtual EnvRef setRef(EnvRefKind @ref)
		{
			SchemaException.ensure(@ref != null);
			return new EnvRef(@ref, type);
		}
		public virtual EnvRef setType(EntityRef type)
		{
			SchemaException.ensure(type != null);
			return new EnvRef(@ref, type);
		}
		public  override bool Equals(System.Object obj)
		{
			return (obj is EnvRef && eq((EnvRef) obj))?true:false;
		}
		public virtual bool eq(EnvRef obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both fields must match, and each is compared with its own type's eq rather than by
			// reference.
			return (eqRef(this, obj) && eqType(this, obj))?true:false;
		}
		private static bool eqRef(EnvRef o1, EnvRef o2)
		{
			EnvRefKind v1 = o1.getRef();
			EnvRefKind v2 = o2.getRef();
			return (v1 == null?v2 == null:(v2 != null && v1.eq(v2)))?true:false;
		}
		private static bool eqType(EnvRef o1, EnvRef o2)
		{
			EntityRef v1 = o1.getType();
			EntityRef v2 = o2.getType();
			return (v1 == null?v2 == null:(v2 != null && v1.eq(v2)))?true:false;
		}
		public  override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("ref=");
			// Output looks like {ref=..., type={entityName=X}}, with ref printed by EnvRefKind's
			// own ToString.
			sb.append(getRef());
			sb.append(", ");
			sb.append("type=");
			sb.append(getType());
			sb.append("}");
			return sb.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field's hash gets a different offset before the XOR; this calls GetHashCode
				// on both fields, which create and the setters require to be non-null.
				h ^= (@ref.GetHashCode()) + 1227387203;
				h ^= (type.GetHashCode()) + -605623158;
				// A zero result is replaced by TYPE_HASH so the zero check above keeps working as
				// a cache flag.
				this.hash = (h != 0?h:TYPE_HASH);
			}
			return hash;
		}
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Number of fields handed out so far: 0, 1 or 2 in normal use.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Pending per-field constructors; each is non-null only while its field is being
			/// filled.
			/// </summary>
			private EnvRefKind.Constr refConstrOrNull;
			private EntityRef.Constr typeConstrOrNull;
			/// <summary>
			/// Finished field values, set by disposePrevious and read by dispose.
			/// </summary>
			private EnvRefKind refVal;
			private EntityRef typeVal;
			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.refConstrOrNull = null;
				this.typeConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new SimpleStructConstr(this));
			}
			public virtual EnvRef dispose()
			{
				SchemaException.ensure(isDone);
				return EnvRef.create(refVal, typeVal);
			}
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class SimpleStructConstr:StructConstr
			{
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Trace: the first call (next 0) disposes nothing and returns the ref
					// constructor; the second (next 1) collects ref into refVal and returns the
					// type constructor; a third collects type and then throws.
					switch (Constr_this.next++)
					{
						
						case 0: 
							//set next type constr
							Constr_this.refConstrOrNull = EnvRefKind.constructor();
							return Constr_this.refConstrOrNull.asUntyped();
						
						case 1: 
							//set next type constr
							Constr_this.typeConstrOrNull = EntityRef.constructor();
							return Constr_this.typeConstrOrNull.asUntyped();
						
						default: 
							throw SchemaException.err();
						
					}
				}
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					// EnvRef has no optional fields, so skipping fails.
					switch (Constr_this.next++)
					{
						
						
						default: 
							throw SchemaException.err();
						
					}
				}
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				public virtual void  done()
				{
					SchemaException.ensure(!Constr_this.isDone);
					// Both fields must have been requested; this call collects the type value,
					// which is still pending from the second nextFieldConstr call.
					SchemaException.ensure(Constr_this.next == 2?true:false);
					disposePrevious();
					Constr_this.isDone = true;
				}
				public SimpleStructConstr(Constr arg)
				{
					Constr_this = arg;
					if (arg == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(arg);
					}
				}
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private Constr Constr_this;
				private void  disposePrevious()
				{
					// next - 1 selects the field last handed out: -1 none, 0 ref, 1 type.
					switch (Constr_this.next - 1)
					{
						
						case 0: 
							SchemaException.ensure(Constr_this.refConstrOrNull != null);
							Constr_this.refVal = Constr_this.refConstrOrNull.dispose();
							Constr_this.refConstrOrNull = null;
							break;
						
						case 1: 
							SchemaException.ensure(Constr_this.typeConstrOrNull != null);
							// EntityRef.Constr.dispose needs that nested constructor's own done to
							// have run first.
							Constr_this.typeVal = Constr_this.typeConstrOrNull.dispose();
							Constr_this.typeConstrOrNull = null;
							break;
						
						case -1: 
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
			}
		}
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class SimpleStructTraverser:StructTraverser
		{
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						// Returns the field's own traverser instead of wrapping a simple value,
						// since both fields are structured types.
						return SimpleStructTraverser_this.getRef().traverser();
					
					case 1: 
						return SimpleStructTraverser_this.getType().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}
			public virtual bool isDefault(int fieldIndex)
			{
				// Neither field has a default.
				return false;
			}
			public SimpleStructTraverser(EnvRef arg)
			{
				SimpleStructTraverser_this = arg;
				if (arg == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(arg);
				}
			}
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private EnvRef SimpleStructTraverser_this;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new SimpleStructTraverser(this));
		}
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
