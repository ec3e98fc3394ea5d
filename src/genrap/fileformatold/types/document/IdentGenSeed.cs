/*
 * An immutable value pairs a non-null string prefix with an int index. It provides field-wise
 * equality, a lazily cached hash code, and "set" methods that return new instances instead of
 * changing the current one. Constr builds an instance one field at a time through FieldsConstr:
 * each nextFieldConstr call closes the previous field's sub-constructor and opens the next, done
 * closes the last field, and dispose then creates the object. FieldsTraverser exposes the same two
 * fields by index (0 prefix, 1 ix) for reading through the schema runtime.
 */
#pragma warning disable 109
using System;
using System.ComponentModel;
namespace genrap.fileformatold.types.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IdentGenSeed : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(IdentGenSeed));
		public const System.String TYPE_NAME = "IdentGenSeed";
		private const  int TYPE_HASH = - 506403343;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed. Both fields are readonly, so recomputing it
		/// always gives the same value.
		/// </summary>
		private int hash;
		private readonly System.String prefix;
		private readonly int ix;
		
		private IdentGenSeed(System.String prefix, int ix)
		{
			hash = 0;
			this.prefix = prefix;
			this.ix = ix;
		}
		
		/// <summary>
		/// Only prefix is validated, so any int is accepted for ix, negative values included.
		/// </summary>
		public static IdentGenSeed create(System.String prefix, int ix)
		{
			schema.runtime.err.SchemaException.ensure(prefix != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new IdentGenSeed(prefix, ix);
		}
		
		public virtual System.String getPrefix()
		{
			return prefix;
		}
		
		public virtual int getIx()
		{
			return ix;
		}
		
		/// <summary>
		/// Builds a fresh instance and leaves this one unchanged. The new instance starts with hash
		/// 0 and computes its own hash when first asked.
		/// </summary>
		public virtual IdentGenSeed setPrefix(System.String prefix)
		{
			schema.runtime.err.SchemaException.ensure(prefix != null);
			return new IdentGenSeed(prefix, ix);
		}
		
		public virtual IdentGenSeed setIx(int ix)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new IdentGenSeed(prefix, ix);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is IdentGenSeed && eq((IdentGenSeed) obj);
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference without comparing fields;
		/// otherwise both fields must match.
		/// </summary>
		public virtual bool eq(IdentGenSeed obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqPrefix(this, obj) && eqIx(this, obj);
		}
		
		private static bool eqPrefix(IdentGenSeed o1, IdentGenSeed o2)
		{
			System.String v1 = o1.getPrefix();
			System.String v2 = o2.getPrefix();
			// Compares prefixes while tolerating nulls on either side, even though create and
			// setPrefix reject a null prefix.
			return v1 == null?v2 == null:v2 != null && v1.Equals(v2);
		}
		
		private static bool eqIx(IdentGenSeed o1, IdentGenSeed o2)
		{
			int v1 = o1.getIx();
			int v2 = o2.getIx();
			return v1 == v2;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			// For prefix "a" and ix 3, the whole result reads {prefix=a, ix=3}.
			buf.append("prefix").append("=").append(getPrefix());
			buf.append(", ");
			buf.append("ix").append("=").append(getIx());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Mixes the type constant with offset hashes of both fields by XOR. It computes only on
		/// the first call and reuses the cached value afterward.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(prefix) + 1990392802;
				h ^= ix + - 1345880449;
				// Because 0 marks "not computed", a result of exactly 0 is replaced by TYPE_HASH,
				// which keeps the cache from being recomputed on every call.
				hash = (h != 0?h:TYPE_HASH);
			}
			return hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldsTraverser(this));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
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
			/// Index of the next field to open: 0 is prefix, 1 is ix, and 2 means both have been
			/// opened.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Sub-constructor of the field currently open. It is null until that field is opened
			/// and again after disposePrevious reads its value out.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr prefixConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr ixConstrOrNull;
			private System.String prefixVal;
			private int ixVal;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				prefixConstrOrNull = null;
				ixConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldsConstr(this));
			}
			
			/// <summary>
			/// Throws unless done has already completed, so both values have been stored before the
			/// object is created.
			/// </summary>
			public virtual IdentGenSeed dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return IdentGenSeed.create(prefixVal, ixVal);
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
					// next - 1 is the field opened most recently, and -1 means none has been
					// opened yet. For example, after the first nextFieldConstr call next is 1, so
					// the second call hits case 0 and stores the prefix string.
					switch (outer.next - 1)
					{
						
						case -1:
							break;
						
						case 0:  {
							schema.runtime.err.SchemaException.ensure(outer.prefixConstrOrNull != null);
							outer.prefixVal = outer.prefixConstrOrNull.dispose().asString();
							outer.prefixConstrOrNull = null;
							break;
							
						}
						
						case 1:  {
							schema.runtime.err.SchemaException.ensure(outer.ixConstrOrNull != null);
							outer.ixVal = outer.ixConstrOrNull.dispose().asInt();
							outer.ixConstrOrNull = null;
							break;
							
						}
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// Post-increment switches on the current index and then advances it. A third
					// call therefore throws with next already at 3.
					switch ((outer.next++))
					{
						
						case 0:  {
							return new schema.runtime.accessors.constructors.UntypedConstr((outer.prefixConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create()));
						}
						
						case 1:  {
							return new schema.runtime.accessors.constructors.UntypedConstr((outer.ixConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create()));
						}
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// This type has no optional fields. Each call closes the open field and advances
				/// next, then throws.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch ((outer.next++))
					{
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field of this type has a default, so skipping one is always an error.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				public virtual void  done()
				{
					// done may run only once and only after both fields are opened. Its
					// disposePrevious call closes ix, the last field, before the build is marked
					// complete.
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
			private IdentGenSeed outer;
			
			/// <summary>
			/// Field indices match the order Constr uses: 0 is prefix and 1 is ix. Any other index
			/// throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0:  {
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(outer.getPrefix()));
					}
					
					case 1:  {
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(outer.getIx()));
					}
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// Reports no field as defaulted, consistent with skipNextDefField always throwing.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldsTraverser(IdentGenSeed a)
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
