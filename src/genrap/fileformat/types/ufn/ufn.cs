/*
 * Defines immutable schema datatypes: GroupFormat is a four-way tagged union (none, a plain
 * integer group, a group with separator held as a NewGroupFormat, and an unknown variant),
 * LotusDatabaseServer is a record of two strings, and MetaSchemaUFN carries only a Schema. Each
 * datatype offers a traverser so generic schema code can read it, and a nested Constr builder that
 * generic code fills through untyped constructor interfaces before calling dispose to get the
 * finished value. A builder must be driven in order: pick a variant or fill fields, call done,
 * then dispose. Both value types compute their hash lazily and cache it, with zero meaning not yet
 * computed.
 */
namespace genrap.fileformat.types.ufn
{
	
	using System;
	/// <summary>
	/// Immutable tagged union: variant holds the tag 0 to 3, and value holds the payload, a boxed
	/// Integer for tag 1, a NewGroupFormat for tag 2, and null for tags 0 and 3.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GroupFormat : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(GroupFormat));
		public const System.String TYPE_NAME = "GroupFormat";
		/// <summary>
		/// Mixed into the hash when there is no payload, and used as the fallback when the computed
		/// hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 2050385718;
		/// <summary>
		/// Cached hash code, written on first call to GetHashCode; zero means not computed yet, so
		/// the field cannot be readonly.
		/// </summary>
		private int hash;
		/// <summary>
		/// The payload-free variants are shared instances, so createNone and createUnknownVariant
		/// return the same object on every call.
		/// </summary>
		private static readonly GroupFormat CONST_NONE = new GroupFormat(0);
		private static readonly GroupFormat CONST_UNKNOWNVARIANT = new GroupFormat(3);
		private readonly int variant;
		private readonly System.Object value;
		/// <summary>
		/// Payload-free constructor, used only to build the two shared constants above.
		/// </summary>
		private GroupFormat(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			value = null;
		}
		private GroupFormat(int variant, System.Object value)
		{
			this.hash = 0;
			// Tags 1 and 2 must carry a payload; a null value throws a SchemaException here
			// instead of failing later in asGroup or asGroupWithSep.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static GroupFormat createNone()
		{
			return CONST_NONE;
		}
		public static GroupFormat createGroup(int value)
		{
			// The int is boxed so it fits the Object payload field; asGroup unboxes it again.
			return new GroupFormat(1, new java.lang.Integer(value));
		}
		public static GroupFormat createGroupWithSep(NewGroupFormat value)
		{
			return new GroupFormat(2, value);
		}
		public static GroupFormat createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		/// <summary>
		/// Convenience factory that builds the NewGroupFormat from its two parts and wraps it as
		/// the groupWithSep variant.
		/// </summary>
		public static GroupFormat mkGroupWithSep(int group, System.String groupSep)
		{
			return createGroupWithSep(NewGroupFormat.create(group, groupSep));
		}
		public virtual bool isNone()
		{
			return variant == 0;
		}
		public virtual bool isGroup()
		{
			return variant == 1;
		}
		public virtual int asGroup()
		{
			// Calling this on any other variant throws through ensure, so callers test isGroup
			// first.
			schema.runtime.err.SchemaException.ensure(isGroup());
			return ((java.lang.Integer) value).intValue();
		}
		public virtual bool isGroupWithSep()
		{
			return variant == 2;
		}
		public virtual NewGroupFormat asGroupWithSep()
		{
			schema.runtime.err.SchemaException.ensure(isGroupWithSep());
			return (NewGroupFormat) value;
		}
		public virtual bool isUnknownVariant()
		{
			return variant == 3;
		}
		/// <summary>
		/// Throws through Err.errM when the tag is outside 0 to 3; the branches for the known tags
		/// do nothing.
		/// </summary>
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (isGroup())
			{
			}
			else if (isGroupWithSep())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Like match, but also calls the payload accessor of the tag that is set, which checks the
		/// tag again.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isGroup())
			{
				asGroup();
			}
			else if (isGroupWithSep())
			{
				asGroupWithSep();
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Example: createGroup(3) prints as "group(3)"; groupWithSep embeds the payload's own
		/// ToString between the parentheses.
		/// </summary>
		public override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			else if (isGroup())
			{
				return "group(" + asGroup() + ")";
			}
			else if (isGroupWithSep())
			{
				return "groupWithSep(" + asGroupWithSep() + ")";
			}
			else if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(GroupFormat obj)
		{
			// Identity short-cut first, then the tag and the payload; payloads are compared with
			// Equals, so two separately boxed Integers holding the same number are equal, and a
			// null payload equals only another null payload.
			return (obj != null) && (this == obj || (variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)))));
		}
		public  override bool Equals(System.Object obj)
		{
			return (obj is GroupFormat) && eq((GroupFormat) obj);
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed from the tag alone: tag 0 gives 1601, tag 1 gives 1*(-78)+1601 = 1523, tag
				// 2 gives 1447 and tag 3 gives 1373; this seed is then XORed with the payload's
				// hash, or with TYPE_HASH when there is no payload.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// String payloads go through StringImpl.hashCode; every other payload type
					// goes through ObjectImpl.hashCode.
					h ^= ( (value is System.String)?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A result of zero would look like "not computed" and be worked out again on every
				// call, so it is replaced by TYPE_HASH.
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// Wraps a VariantTraverserImpl so generic code can read the tag name and payload
			// without knowing this type.
			return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			private schema.runtime.accessors.constructors.SimpleConstr groupConstr;
			private NewGroupFormat.Constr groupWithSepConstr;
			private int chosen;
			private GroupFormat resultOrNull;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				groupConstr = null;
				groupWithSepConstr = null;
				// -1 means no variant chosen; both variant-choosing methods require this, so a
				// variant can be chosen only once.
				chosen = - 1;
				resultOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
			}
			/// <summary>
			/// Throws until done has set the result; after that it returns the same instance on
			/// every call.
			/// </summary>
			public virtual GroupFormat dispose()
			{
				schema.runtime.err.SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private GroupFormat.Constr owner;
				public VariantConstrImpl(GroupFormat.Constr owner)
				{
					this.owner = owner;
					// The owner is assigned before the null check, but a null owner still ends
					// construction with a NullReferenceException.
					if (owner == null)
					{
						throw new System.NullReferenceException();
					}
				}
				/// <summary>
				/// Handles the variants that have a payload: "group" sets tag 1 and hands back a
				/// fresh SimpleConstr for the int, and "groupWithSep" sets tag 2 and hands back a
				/// NewGroupFormat builder. Any other name, including "none", throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(owner.chosen == - 1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "group"))
					{
						owner.chosen = 1;
						owner.groupConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.groupConstr);
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "groupWithSep"))
					{
						owner.chosen = 2;
						owner.groupWithSepConstr = NewGroupFormat.constructor();
						return owner.groupWithSepConstr.asUntyped();
					}
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Handles the payload-free variants "none" and "unknownVariant"; any other name
				/// throws, and nothing else is needed before done.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(owner.chosen == - 1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "none"))
					{
						owner.chosen = 0;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 3;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// Builds the result from chosen and the sub-builder. Example: after
				/// typedVariantConstr("group") and a payload of 5 in the sub-builder, this stores
				/// createGroup(5). A second call fails the ensure, and with no variant chosen (-1)
				/// the default branch throws.
				/// </summary>
				public virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						
						case 0:  owner.resultOrNull = GroupFormat.createNone();
							break;
						
						case 1:  owner.resultOrNull = GroupFormat.createGroup(owner.groupConstr.dispose().asInt());
							break;
						
						case 2:  owner.resultOrNull = GroupFormat.createGroupWithSep(owner.groupWithSepConstr.dispose());
							break;
						
						case 3:  owner.resultOrNull = GroupFormat.createUnknownVariant();
							break;
						
						default: throw schema.runtime.err.SchemaException.err();
						
					}
				}
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		/// <summary> A variant traverser for the GroupFormat datatype.
		/// 
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
		{
			/// <summary>
			/// The value being read; the traverser keeps no state of its own.
			/// </summary>
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][com.ms.vjsharp.cor.JavaFlags(32770)]
			private GroupFormat owner;
			public VariantTraverserImpl(GroupFormat owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					throw new System.NullReferenceException();
				}
			}
			/// <summary> If true, it returns a schema traverser for the value of the current
			/// variant, otherwise null.
			/// 
			/// </summary>
			/// <returns> a sthema traverser for the value of the current variant,
			/// or null.
			/// 
			/// </returns>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				// Unlike the two null cases, a tag outside the four known ones throws; group
				// payloads are handed back as SimpleVal ints, and groupWithSep payloads through
				// the NewGroupFormat's own traverser.
				if (owner.isNone())
				{
					return null;
				}
				else if (owner.isGroup())
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(
						schema.runtime.accessors.types.SimpleVal.createInt(owner.asGroup()));
				}
				else if (owner.isGroupWithSep())
				{
					return owner.asGroupWithSep().traverser();
				}
				else if (owner.isUnknownVariant())
				{
					return null;
				}
				
				throw schema.runtime.err.SchemaException.err();
			}
			/// <summary> Gets the name of the current variant.
			/// 
			/// </summary>
			/// <returns> the name of the current variant.
			/// 
			/// </returns>
			public virtual System.String getVariantName()
			{
				// These names are exactly the ones the builder accepts, so a value can be read by
				// name and rebuilt through Constr.
				if (owner.isNone())
				{
					return "none";
				}
				else if (owner.isGroup())
				{
					return "group";
				}
				else if (owner.isGroupWithSep())
				{
					return "groupWithSep";
				}
				else if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				
				throw schema.runtime.err.SchemaException.err();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
	}
	/// <summary>
	/// Immutable record of two strings; "setters" return a new instance and leave the original
	/// unchanged.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LotusDatabaseServer : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(LotusDatabaseServer));
		public const System.String TYPE_NAME = "LotusDatabaseServer";
		private const int TYPE_HASH = 1613659149;
		private int hash;
		private readonly System.String dbFileName;
		private readonly System.String serverName;
		/// <summary>
		/// Performs no null checks itself; create and both setters check before calling it.
		/// </summary>
		private LotusDatabaseServer(System.String dbFileName, System.String serverName)
		{
			this.hash = 0;
			this.dbFileName = dbFileName;
			this.serverName = serverName;
		}
		
		
		/// <summary>
		/// Both parts are required; a null for either throws a SchemaException.
		/// </summary>
		public static LotusDatabaseServer create(System.String dbFileName, System.String serverName)
		{
			schema.runtime.err.SchemaException.ensure(dbFileName != null);
			schema.runtime.err.SchemaException.ensure(serverName != null);
			return new LotusDatabaseServer(dbFileName, serverName);
		}
		
		
		public virtual System.String getDbFileName()
		{
			return dbFileName;
		}
		
		
		public virtual System.String getServerName()
		{
			return serverName;
		}
		
		
		/// <summary>
		/// Copies serverName into a new instance with the new file name.
		/// </summary>
		public virtual LotusDatabaseServer setDbFileName(System.String dbFileName)
		{
			schema.runtime.err.SchemaException.ensure(dbFileName != null);
			return new LotusDatabaseServer(dbFileName, serverName);
		}
		public virtual LotusDatabaseServer setServerName(System.String serverName)
		{
			schema.runtime.err.SchemaException.ensure(serverName != null);
			return new LotusDatabaseServer(dbFileName, serverName);
		}
		public  override bool Equals(System.Object obj)
		{
			return (obj is LotusDatabaseServer) && eq((LotusDatabaseServer) obj);
		}
		public virtual bool eq(LotusDatabaseServer obj)
		{
			return (obj != null) && (this == obj || (eqDbFileName(this, obj) && eqServerName(this, obj)));
		}
		
		/// <summary>
		/// Null-aware comparison: two nulls are equal, a null and a non-null are not, and otherwise
		/// StringImpl.equals decides; eqServerName follows the same rule.
		/// </summary>
		private static bool eqDbFileName(LotusDatabaseServer o1, LotusDatabaseServer o2)
		{
			System.String s1 = o1.getDbFileName();
			System.String s2 = o2.getDbFileName();
			
			return (s1 == null) ? (s2 == null) ? true : false : (s2 == null) ? false : (com.ms.vjsharp.lang.StringImpl.equals(s1, s2)) ? true : false;
		}
		private static bool eqServerName(LotusDatabaseServer o1, LotusDatabaseServer o2)
		{
			System.String s1 = o1.getServerName();
			System.String s2 = o2.getServerName();
			
			return (s1 == null) ? (s2 == null) ? true : false : (s2 == null) ? false : (com.ms.vjsharp.lang.StringImpl.equals(s1, s2)) ? true : false;
		}
		/// <summary>
		/// Example: a file name "x" and a server name "y" print as "{dbFileName=x, serverName=y}".
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("dbFileName=");
			sb.Append(getDbFileName());
			sb.Append(", ");
			sb.Append("serverName=");
			sb.Append(getServerName());
			sb.Append("}");
			return sb.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// TYPE_HASH is XORed with each field's string hash plus a fixed per-field
				// constant; the additions wrap around on int overflow.
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(dbFileName) + - 1978926571;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(serverName) + 374400446;
				// A zero result is replaced by TYPE_HASH so that the cache, where zero means
				// empty, still takes effect.
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// Wraps a StructTraverserImpl that reads the fields by index.
			return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
		}
		
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
				/// <summary>
				/// Index of the next field to start: 0 means none started, 1 means dbFileName is
				/// open, and 2 means both have been started.
				/// </summary>
				private int next;
				private bool isDone;
				/// <summary>
				/// Sub-builder of the field currently being filled; it is set back to null once its
				/// string has been copied into the matching Val field.
				/// </summary>
				schema.runtime.accessors.constructors.SimpleConstr dbFileNameConstrOrNull;
				schema.runtime.accessors.constructors.SimpleConstr serverNameConstrOrNull;
				
				System.String dbFileNameVal;
				System.String serverNameVal;
				
				[com.ms.vjsharp.cor.JavaFlags(2)]
				public Constr()
				{
					this.next = 0;
					this.isDone = false;
					dbFileNameConstrOrNull = null;
					serverNameConstrOrNull = null;
				}
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
				{
					return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
				}
				public virtual LotusDatabaseServer dispose()
				{
					// Requires done; the value goes through create, so the null checks there apply
					// to the collected strings.
					schema.runtime.err.SchemaException.ensure(isDone);
					return LotusDatabaseServer.create(dbFileNameVal, serverNameVal);
				}
				
				
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
				[com.ms.vjsharp.cor.InnerAttribute][com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")][com.ms.vjsharp.cor.JavaFlags(32)]
				public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
				{
					[com.ms.vjsharp.cor.JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
					private LotusDatabaseServer.Constr owner;
					public StructConstrImpl(LotusDatabaseServer.Constr owner)
					{
						this.owner = owner;
						if (owner == null)
						{
							throw new System.NullReferenceException();
						}
					}
					/// <summary>
					/// Finishes the field started last, at index next - 1. Example: with next = 1,
					/// case 0 copies the dbFileName string out of its sub-builder and clears it;
					/// with next = 0 nothing has been started and nothing happens.
					/// </summary>
					private void  disposePrevious()
					{
						switch (owner.next - 1)
						{
							case - 1: 
								break;
							
							case 0: 
								schema.runtime.err.SchemaException.ensure(owner.dbFileNameConstrOrNull != null); 
								owner.dbFileNameVal = owner.dbFileNameConstrOrNull.dispose().asString();
								owner.dbFileNameConstrOrNull = null;
								break;
							
							case 1: 
								schema.runtime.err.SchemaException.ensure(owner.serverNameConstrOrNull != null); 
								owner.serverNameVal = owner.serverNameConstrOrNull.dispose().asString();
								owner.serverNameConstrOrNull = null;
								break;
							
							default: throw schema.runtime.err.SchemaException.err(); 
							
						}
					}
					/// <summary>
					/// Finishes the previous field, then starts field next and advances the
					/// counter. A third call finishes serverName and then throws, because index 2
					/// has no case.
					/// </summary>
					public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
					{
						disposePrevious();
						switch (owner.next++)
						{
							
							case 0: 
								owner.dbFileNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
								return new schema.runtime.accessors.constructors.UntypedConstr(owner.dbFileNameConstrOrNull);
							
							case 1: 
								owner.serverNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
								return new schema.runtime.accessors.constructors.UntypedConstr(owner.serverNameConstrOrNull);
							
							default: throw schema.runtime.err.SchemaException.err();
							
						}
					}
					/// <summary>
					/// This type has no optional fields, so after finishing the previous field and
					/// advancing next it always throws.
					/// </summary>
					public virtual void  skipNextOptField()
					{
						disposePrevious();
						switch (owner.next++)
						{
							
							default: throw schema.runtime.err.SchemaException.err();
							
						}
					}
					/// <summary>
					/// No field has a default value, so this always throws.
					/// </summary>
					public virtual void  skipNextDefField()
					{
						throw schema.runtime.err.SchemaException.err();
					}
					/// <summary>
					/// Requires both fields started and done not yet called; the disposePrevious
					/// call finishes the serverName field, which no later nextFieldConstr call
					/// would otherwise do.
					/// </summary>
					public virtual void  done()
					{
						schema.runtime.err.SchemaException.ensure(!owner.isDone); 
						schema.runtime.err.SchemaException.ensure(owner.next == 2); 
						disposePrevious();
						owner.isDone = true;
					}
					[com.ms.vjsharp.cor.JavaFlags(4227077)]
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					public virtual System.Object MemberwiseClone()
					{
						com.ms.vjsharp.lang.ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					[com.ms.vjsharp.cor.JavaFlags(4227073)]
					public override System.String ToString()
					{
						return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					}
				}
		}
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute][com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private LotusDatabaseServer owner;
			public StructTraverserImpl(LotusDatabaseServer owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					throw new System.NullReferenceException();
				}
			}
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return new schema.runtime.accessors.traversers.SchemaTraverser(
							schema.runtime.accessors.types.SimpleVal.createString(owner.getDbFileName()));
					
					case 1: 
						return new schema.runtime.accessors.traversers.SchemaTraverser(
							schema.runtime.accessors.types.SimpleVal.createString(owner.getServerName()));
					
					default: throw schema.runtime.err.SchemaException.err();
					
				}
			}
			public virtual bool isDefault(int fieldIndex)
			{
				// Always false, because no field of this type has a default value.
				return false;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
	/// <summary>
	/// Has no instance state; its only content is the Schema built from its own type.
	/// </summary>
	public class MetaSchemaUFN
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MetaSchemaUFN));
		
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
