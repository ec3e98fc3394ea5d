/*
 * Defines an immutable value that pairs an identifier string with a query reference, with a
 * builder and a traverser that let the schema runtime write and read it field by field. Values are
 * made only through create, which rejects nulls, and the set methods return new instances. Constr
 * fills the fields in order through FieldsConstr: each nextFieldConstr call finishes the previous
 * sub-builder before opening the next one (0 is ident, 1 is query). done must then run before
 * dispose returns the value. FieldsTraverser reads the same two indexes, and equality, hashing and
 * ToString all use both fields.
 */
#pragma warning disable 109
using System;
using System.ComponentModel;
namespace genrap.fileformatold.types.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IterRef : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(IterRef));
		public const System.String TYPE_NAME = "IterRef";
		/// <summary>
		/// Seed for GetHashCode, and the value stored instead when the mixed hash comes out as
		/// zero.
		/// </summary>
		private const  int TYPE_HASH = - 513972677;
		
		/// <summary>
		/// Zero means the hash has not been computed yet. The field is not readonly because
		/// GetHashCode fills it on first use.
		/// </summary>
		private int hash;
		private readonly System.String ident;
		private readonly genrap.fileformatold.types.query.RSQueryBaseRef query;
		
		/// <summary>
		/// Skips null checks: create, setIdent and setQuery each check the argument they change,
		/// and the kept field was checked when the source instance was made.
		/// </summary>
		private IterRef(System.String ident, genrap.fileformatold.types.query.RSQueryBaseRef query)
		{
			hash = 0;
			this.ident = ident;
			this.query = query;
		}
		
		/// <summary>
		/// Both arguments must be non-null; the equality, hash and traverser code depend on query
		/// being set.
		/// </summary>
		public static IterRef create(System.String ident, genrap.fileformatold.types.query.RSQueryBaseRef query)
		{
			schema.runtime.err.SchemaException.ensure(ident != null);
			schema.runtime.err.SchemaException.ensure(query != null);
			return new IterRef(ident, query);
		}
		
		public virtual System.String getIdent()
		{
			return ident;
		}
		
		public virtual genrap.fileformatold.types.query.RSQueryBaseRef getQuery()
		{
			return this.query;
		}
		
		/// <summary>
		/// Returns a copy with the new ident and the same query; the receiver and its cached hash
		/// are untouched, and the copy starts with hash 0.
		/// </summary>
		public virtual IterRef setIdent(System.String ident)
		{
			schema.runtime.err.SchemaException.ensure(ident != null);
			return new IterRef(ident, this.query);
		}
		
		/// <summary>
		/// Same pattern as setIdent: the ident is kept, the query is replaced, and a new instance
		/// is returned.
		/// </summary>
		public virtual IterRef setQuery(genrap.fileformatold.types.query.RSQueryBaseRef query)
		{
			schema.runtime.err.SchemaException.ensure(query != null);
			return new IterRef(ident, query);
		}
		
		public  override bool Equals(System.Object obj)
		{
			// Null and objects of other types fail the is test, so eq only ever receives an
			// IterRef.
			return obj is IterRef && eq((IterRef) obj);
		}
		
		/// <summary>
		/// The reference check is a shortcut; otherwise both fields must match, and the query is
		/// checked only when the idents are equal.
		/// </summary>
		public virtual bool eq(IterRef obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqIdent(this, obj) && eqQuery(this, obj);
		}
		
		private static bool eqIdent(IterRef o1, IterRef o2)
		{
			System.String v1 = o1.getIdent();
			System.String v2 = o2.getIdent();
			// Since create rejects null, both values are normally non-null, and this reduces to an
			// ordinal, case-sensitive string comparison.
			return v1 == null?v2 == null:v2 != null && v1.Equals(v2);
		}
		
		private static bool eqQuery(IterRef o1, IterRef o2)
		{
			genrap.fileformatold.types.query.RSQueryBaseRef v1 = o1.getQuery();
			genrap.fileformatold.types.query.RSQueryBaseRef v2 = o2.getQuery();
			// Query references are compared with eq, so two distinct but equal references count as
			// equal.
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}

		public override System.String ToString()
		{
			// For ident "x" the result is "{ident=x, query=...}", with the query part produced by
			// the query's own ToString.
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("ident").append("=").append(getIdent());
			buf.append(", ");
			// The cast makes the query go through its own ToString rather than a string overload.
			buf.append("query").append("=").append((System.Object) getQuery());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Same scheme as other schema types: a cached, never-zero hash with per-field offsets.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ident) + - 1605243232;
				// Relies on create having rejected a null query; otherwise this line would throw.
				h ^= query.GetHashCode() + - 1597348488;
				// A zero result would look uncomputed to the check above and be recomputed on
				// every call, so TYPE_HASH is cached in its place.
				hash = (h != 0?h:TYPE_HASH);
			}
			return hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// Reading goes through FieldsTraverser.tryGetField by field index over this instance.
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldsTraverser(this));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			// Each call gives a fresh builder starting at field 0 with nothing finished.
			return new Constr();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the field the next nextFieldConstr call will open; it is 2 once both fields
			/// have been opened.
			/// </summary>
			private int next;
			/// <summary>
			/// Set by done; dispose refuses to build until it is true.
			/// </summary>
			private bool isDone;
			/// <summary>
			/// Sub-builder of the ident field while it is open, null before it is opened and after
			/// it is finished.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr identConstrOrNull;
			private genrap.fileformatold.types.query.RSQueryBaseRef.Constr queryConstrOrNull;
			/// <summary>
			/// Finished field values, filled in by disposePrevious as each field is closed.
			/// </summary>
			private System.String identVal;
			private genrap.fileformatold.types.query.RSQueryBaseRef queryVal;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				identConstrOrNull = null;
				queryConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				// Every call wraps a new FieldsConstr, but they all share this Constr's state, so
				// any of them advances the same progress.
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldsConstr(this));
			}
			
			public virtual IterRef dispose()
			{
				// After done, dispose can be called repeatedly; each call builds a new IterRef
				// from the same stored values.
				schema.runtime.err.SchemaException.ensure(isDone);
				return IterRef.create(identVal, queryVal);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldsConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private Constr outer;
				
				private void  disposePrevious()
				{
					// The previous field's index is next - 1. After field 0 is opened, next is 1
					// and case 0 finishes ident; after field 1 is opened, next is 2 and case 1
					// finishes query.
					switch (outer.next - 1)
					{
						
						case -1:
							break;
						
						case 0:  {
							schema.runtime.err.SchemaException.ensure(outer.identConstrOrNull != null);
							outer.identVal = outer.identConstrOrNull.dispose().asString();
							outer.identConstrOrNull = null;
							break;
							
						}
						
						case 1:  {
							schema.runtime.err.SchemaException.ensure(outer.queryConstrOrNull != null);
							// The query builder's dispose enforces its own completion rules before
							// returning the reference.
							outer.queryVal = outer.queryConstrOrNull.dispose();
							outer.queryConstrOrNull = null;
							break;
							
						}
						
						default: 
							// Reached only when next has gone past 2, for example after a third
							// nextFieldConstr call or a skip.
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment: the switch sees the index being opened while next moves on.
					// A third request still advances next, and done then fails its next == 2
					// check.
					switch ((outer.next++))
					{
						
						case 0:  {
							// The simple builder is stored so that disposePrevious can later read
							// its string value.
							return new schema.runtime.accessors.constructors.UntypedConstr((outer.identConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create()));
						}
						
						case 1:  {
							// The query's untyped builder is returned directly, so the runtime
							// fills the nested structure through it.
							return (outer.queryConstrOrNull = genrap.fileformatold.types.query.RSQueryBaseRef.constructor()).asUntyped();
						}
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					// The switch has only a default case, so this always throws, after closing the
					// previous field and advancing next; IterRef has no optional fields.
					switch ((outer.next++))
					{
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual void  skipNextDefField()
				{
					// No field has a default, so this always throws.
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Both fields are required: done fails unless exactly two fields were started and
				/// the builder is not already finished.
				/// </summary>
				public virtual void  done()
				{
					// Example: open ident (next 1), open query (next 2), then done finishes query
					// and sets isDone. Calling it a second time fails here.
					schema.runtime.err.SchemaException.ensure(!outer.isDone);
					schema.runtime.err.SchemaException.ensure(outer.next == 2);
					disposePrevious();
					outer.isDone = true;
				}
				
				public FieldsConstr(Constr a)
				{
					this.outer = a;
					if (a == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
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

		[com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private IterRef outer;
			
			/// <summary>
			/// Index 1 returns the query's own traverser, so the nested query fields are read in
			/// place rather than as a simple value.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0:  {
						// The ident is exposed as a simple string value, matching the SimpleConstr
						// used when building.
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(outer.getIdent()));
					}
					
					case 1:  {
						return outer.getQuery().traverser();
					}
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				// Neither field has a default, so the runtime always treats both as present.
				return false;
			}
			
			public FieldsTraverser(IterRef a)
			{
				this.outer = a;
				if (a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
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
}
