/*
 * Holds an immutable reference made of one non-null entity name string, with value equality, a
 * cached hash and a debug string. setEntityName returns a new instance and leaves this one
 * unchanged. The nested Constr builds an instance through the schema runtime's struct-constructor
 * protocol. SimpleStructConstr hands out a SimpleConstr for the name and collects its string when
 * done runs. dispose then passes that string to create. SimpleStructTraverser goes the other way,
 * exposing the name as field 0 wrapped in a SimpleVal string so schema code can walk the value.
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
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
namespace genrap.fileformat.types.expr
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityRef:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(EntityRef));
		public const System.String TYPE_NAME = "EntityRef";
		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 1263390096;
		/// <summary>
		/// Lazily cached hash; zero means not yet computed.
		/// </summary>
		private int hash;
		private readonly System.String entityName;
		private EntityRef(System.String entityName)
		{
			this.hash = 0;
			this.entityName = entityName;
		}
		public static EntityRef create(System.String entityName)
		{
			// Null names are rejected here and in setEntityName before an instance is built.
			SchemaException.ensure(entityName != null);
			return new EntityRef(entityName);
		}
		public virtual System.String getEntityName()
		{
			return entityName;
		}
		public virtual EntityRef setEntityName(System.String entityName)
		{
			SchemaException.ensure(entityName != null);
			return new EntityRef(entityName);
		}
		public  override bool Equals(System.Object obj)
		{
			return (obj is EntityRef && eq((EntityRef) obj))?true:false;
		}
		public virtual bool eq(EntityRef obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqEntityName(this, obj);
		}
		private static bool eqEntityName(EntityRef o1, EntityRef o2)
		{
			System.String v1 = o1.getEntityName();
			System.String v2 = o2.getEntityName();
			// Compares names by string value rather than by reference; two null names count as
			// equal.
			return (v1 == null?v2 == null:(v2 != null && v1.Equals(v2)))?true:false;
		}
		public  override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("entityName=");
			// For the name Order this gives {entityName=Order}.
			sb.append(getEntityName());
			sb.append("}");
			return sb.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Mixes the name's string hash, plus a fixed offset, into the seed; the result
				// depends only on the name, so equal instances hash alike.
				h ^= (StringImpl.hashCode(entityName)) + 717310558;
				// If the XOR yields 0, TYPE_HASH is stored instead, so the zero check above does
				// not recompute on every call.
				this.hash = (h != 0?h:TYPE_HASH);
			}
			return hash;
		}
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Count of fields handed out; disposePrevious reads next - 1 to find the field issued
			/// last.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Pending constructor for the name, set while field 0 is being filled and cleared once
			/// its string is collected.
			/// </summary>
			private SimpleConstr entityNameConstrOrNull;
			private System.String entityNameVal;
			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.entityNameConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new SimpleStructConstr(this));
			}
			public virtual EntityRef dispose()
			{
				// Valid only after SimpleStructConstr.done, which is the step that moves the
				// collected name into entityNameVal.
				SchemaException.ensure(isDone);
				return EntityRef.create(entityNameVal);
			}
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class SimpleStructConstr:StructConstr
			{
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Trace: the first call sees next 0, disposes nothing, returns the name
					// constructor and leaves next at 1; a second call collects the name and then
					// throws, since there is only one field.
					switch (Constr_this.next++)
					{
						
						case 0: 
							//set next type constr
							Constr_this.entityNameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(Constr_this.entityNameConstrOrNull);
						
						default: 
							throw SchemaException.err();
						
					}
				}
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (Constr_this.next++)
					{
						
						
						// EntityRef has no optional fields, so skipping always fails.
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
					// Exactly one field must have been handed out; calling done with next at 0
					// fails because the name was never requested.
					SchemaException.ensure(Constr_this.next == 1?true:false);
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
					// next - 1 is the field most recently handed out: -1 before any field, 0 after
					// the name.
					switch (Constr_this.next - 1)
					{
						
						case 0: 
							SchemaException.ensure(Constr_this.entityNameConstrOrNull != null);
							// Takes the finished string from the name constructor and drops the
							// constructor so it is not collected twice.
							Constr_this.entityNameVal = Constr_this.entityNameConstrOrNull.dispose().asString();
							Constr_this.entityNameConstrOrNull = null;
							break;
						
						case -1: 
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
			}
		}
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class SimpleStructTraverser:StructTraverser
		{
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// Field 0 is the only field; the name is wrapped as a string value for traversal.
				switch (fieldIndex)
				{
					
					case 0: 
						return new SchemaTraverser(SimpleVal.createString(SimpleStructTraverser_this.getEntityName()));
					
					default: 
						throw SchemaException.err();
					
				}
			}
			public virtual bool isDefault(int fieldIndex)
			{
				// The single field has no default, so no index is reported as default.
				return false;
			}
			public SimpleStructTraverser(EntityRef arg)
			{
				SimpleStructTraverser_this = arg;
				if (arg == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(arg);
				}
			}
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private EntityRef SimpleStructTraverser_this;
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
