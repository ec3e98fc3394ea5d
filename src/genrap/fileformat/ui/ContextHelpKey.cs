/*
 * Holds a single non-null string key as an immutable schema struct with value equality and a
 * cached hash. create and setKey both check the key and return a new instance, so a value never
 * changes after construction. Constr builds a value field by field: its ConstrImpl hands out a
 * string builder for the key and finishes it when done is called. dispose then turns the collected
 * string into a ContextHelpKey. TraverserImpl exposes the key as field 0 for generic schema
 * readers.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using ocean.common;
using System.ComponentModel;

namespace genrap.fileformat.ui
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ContextHelpKey : ImmObject
    {
        public static readonly Schema SCHEMA;
        public const System.String TYPE_NAME = "ContextHelpKey";
        private const System.Int32 TYPE_HASH = -735592753;
        /// <summary>
        /// Filled on first use by GetHashCode; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly System.String key;

		private ContextHelpKey(System.String key) : base() 
		{
			this.hash = 0;
			this.key = key;
		}
		
		/// <summary>
		/// Rejects a null key through SchemaException.ensure, so an instance made here always has a
		/// non-null key.
		/// </summary>
		public static ContextHelpKey create(System.String key)
		{
			SchemaException.ensure(key != null);
			return new ContextHelpKey(key);
		}
		
		public virtual System.String getKey()
		{
			return key;
		}
		
		/// <summary>
		/// Leaves this instance unchanged and returns a new one with the given key, which must not
		/// be null.
		/// </summary>
		public virtual ContextHelpKey setKey(System.String key)
		{
			SchemaException.ensure(key != null);
			return new ContextHelpKey(key);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ContextHelpKey) && eq((ContextHelpKey) obj);
		}
		
		/// <summary>
		/// The same reference returns true at once. Otherwise the keys are compared with
		/// StringImpl.equals, so two instances with equal text are equal.
		/// </summary>
		public virtual bool eq(ContextHelpKey obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqKey(this, obj);
		}
		
		private static bool eqKey(ContextHelpKey o1, ContextHelpKey o2)
		{
			System.String k1 = o1.getKey();
			System.String k2 = o2.getKey();
			// If the first key is null, equality holds only when the second is null too; otherwise
			// the second must be non-null and equal.
			return k1 == null?k2 == null:k2 != null && StringImpl.equals(k1, k2);
		}
		
		/// <summary>
		/// For the key "help1" this yields {key=help1}.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("key=");
			sb.append(getKey());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// Computes TYPE_HASH XOR (key hash + 1227380495), with + applied before ^. A result of 0
		/// is replaced by TYPE_HASH so that the cache never stores 0, which keeps the zero test a
		/// valid "not computed" marker. The cache stays correct because key is readonly.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ StringImpl.hashCode(this.key) + 1227380495;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new TraverserImpl(this));
		}
		
		[JavaFlags(0x19)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		static ContextHelpKey()
		{
			// Declares one field, "key", of the schema string type. Its index 0 is the index that
			// Constr and TraverserImpl use.
			SCHEMA = new StructSchema(new SchemaField[]{new SchemaField("key", PrimType.getString(), false)});
		}
		
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

        [JavaFlags(0x29)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start; the field being filled is next - 1.
			/// </summary>
			private int next;
			/// <summary>
			/// Set by done; dispose refuses to build until then.
			/// </summary>
			private bool isDone;
			/// <summary>
			/// Builder for the key while it is being filled. It is cleared to null once its string
			/// has been read into keyVal.
			/// </summary>
			private SimpleConstr keyConstrOrNull;
			private System.String keyVal;
			
			[JavaFlags(0x2)]
			public Constr() : base()
			{
				next = 0;
				isDone = false;
				keyConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ConstrImpl(this));
			}
			
			/// <summary>
			/// Passes the collected string to create, which rejects null.
			/// </summary>
			public virtual ContextHelpKey dispose()
			{
				SchemaException.ensure(isDone);
				return ContextHelpKey.create(keyVal);
			}
			
			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			/// <summary>
			/// Adapter that lets generic schema code fill the owning Constr one field at a time.
			/// </summary>
			[InnerAttribute()]
			[JavaFlags(0x20)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class ConstrImpl : schema.runtime.accessors.constructors.StructConstr
			{
				[JavaFlags(0x8002)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;
				
				/// <summary>
				/// Finishes the field started most recently. At next 0 nothing was started; at next
				/// 1 the key builder is disposed and its string stored; any higher next throws.
				/// </summary>
				private void  disposePrevious()
				{
					switch (owner.next - 1)
					{

						case - 1: 
							break;

                        case 0: 
							SchemaException.ensure(owner.keyConstrOrNull != null);
							owner.keyVal = owner.keyConstrOrNull.dispose().asString();
							owner.keyConstrOrNull = null;
							break;

						default: 
							throw SchemaException.err();

					}
				}
				
				/// <summary>
				/// Finishes any earlier field, then starts the field at next and advances next.
				/// Only index 0 exists: the first call returns a string builder, and a second call
				/// finishes the key and then throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch ((owner.next++))
					{
						
						case 0: 
							owner.keyConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.keyConstrOrNull);
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Throws for every index because the struct has no optional field. The earlier
				/// field is still finished and next advanced before the throw.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch ((owner.next++))
					{
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Always throws, since no field of this struct is skipped to a default.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Requires that done has not run and that exactly one field was started; after one
				/// nextFieldConstr call next is 1. It then stores the key and marks the builder
				/// done.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(owner.isDone ^ true);
					SchemaException.ensure(owner.next == 1);
					disposePrevious();
					owner.isDone = true;
				}
				
				public ConstrImpl(Constr owner)
				{
					this.owner = owner;
					if (owner == null) ObjectImpl.getClass(owner);
				}
				
				[JavaFlags(0x408005)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		/// <summary>
		/// Read-only view of one ContextHelpKey for generic schema traversal.
		/// </summary>
		[JavaFlags(0x20)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute()]
		public class TraverserImpl : schema.runtime.accessors.traversers.StructTraverser
		{
            [JavaFlags(0x8002)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ContextHelpKey target;

			/// <summary>
			/// Index 0 returns the key wrapped as a schema string value; any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(target.getKey()));
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// Reports no field as holding a default, whatever the index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public TraverserImpl(ContextHelpKey target)
			{
				this.target = target;
				if (target == null) ObjectImpl.getClass(target);
			}
			
			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
