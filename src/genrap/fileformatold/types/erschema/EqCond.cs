/*
 * Holds an immutable pair of column-name strings that compare by value, and lets the schema
 * runtime build and walk that pair. create and the set methods reject null strings and always
 * return a new instance. The hash is computed lazily and then cached. Constr, through FieldConstr,
 * receives the two fields in order, col1 then col2, over the untyped constructor protocol. It
 * finishes each string builder when the next step begins and yields an instance only after done.
 * FieldTraverser reads the fields back by index 0 and 1.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.fileformatold.types.erschema
{
	
	[JavaInterfaces(new System.String[]{"1;schema/runtime/datatypes/ImmObject;"})]
	public class EqCond:ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EqCond));
		
		public const System.String TYPE_NAME = "EqCond";
		
		// Seed for GetHashCode, and its fallback when the mixed value comes out zero.
		private const int TYPE_HASH = 2081875470;
		
		// Cached hash code; zero means it has not been computed yet.
		private int hash;
		
		private readonly System.String col1;
		private readonly System.String col2;
		
		[JavaFlags(2)]
		private EqCond(System.String col1, System.String col2)
		{
			hash = 0;
			this.col1 = col1;
			this.col2 = col2;
		}
		
		// Only public way to build an instance; a null column throws through
		// SchemaException.ensure.
		public static EqCond create(System.String col1, System.String col2)
		{
			SchemaException.ensure(col1 != null);
			SchemaException.ensure(col2 != null);
			return new EqCond(col1, col2);
		}
		
		public virtual System.String getCol1()
		{
			return col1;
		}
		
		public virtual System.String getCol2()
		{
			return col2;
		}
		
		// Returns a copy with col1 replaced and leaves this instance unchanged.
		public virtual EqCond setCol1(System.String col1)
		{
			SchemaException.ensure(col1 != null);
			return new EqCond(col1, this.col2);
		}
		
		public virtual EqCond setCol2(System.String col2)
		{
			SchemaException.ensure(col2 != null);
			return new EqCond(this.col1, col2);
		}
		
		// Only another EqCond can be equal; eq then compares both column strings.
		public  override bool Equals(System.Object obj)
		{
			return ((obj is EqCond) && eq((EqCond) obj))?true:false;
		}
		
		public virtual bool eq(EqCond obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Both columns must match by string value, not by reference.
			return (eqCol1(this, obj) && eqCol2(this, obj))?true:false;
		}
		
		private static bool eqCol1(EqCond o1, EqCond o2)
		{
			System.String col1 = o1.getCol1();
			System.String col2 = o2.getCol1();
			// Two nulls count as equal; a null against a non-null does not.
			if (col1 == null)
				return col2 == null;
			else
				return (col2 != null && com.ms.vjsharp.lang.StringImpl.equals(col1, col2))?true:false;
		}
		
		private static bool eqCol2(EqCond o1, EqCond o2)
		{
			System.String col1 = o1.getCol2();
			System.String col2 = o2.getCol2();
			if (col1 == null)
				return col2 == null;
			else
				return (col2 != null && com.ms.vjsharp.lang.StringImpl.equals(col1, col2))?true:false;
		}
		
		// Produces text such as {col1=a, col2=b} for columns a and b.
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("col1=");
			sb.Append(getCol1());
			sb.Append(", ");
			sb.Append("col2=");
			sb.Append(getCol2());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Zero marks an empty cache, so a hash that mixes to zero is stored as TYPE_HASH
			// instead; otherwise such a value would be recomputed on every call.
			if (this.hash == 0)
			{
				int hash = TYPE_HASH;
				// Each column's string hash is offset by its own constant before being folded in
				// with XOR.
				hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(col1) + -606139391);
				hash ^= (com.ms.vjsharp.lang.StringImpl.hashCode(col2) + -606139390);
				this.hash = (hash != 0)?hash:TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>Constructors</summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		
		/// <summary>Constr</summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out: 0 for col1, 1 for col2, and 2 once both have
			/// been started.
			/// </summary>
			private int next;
			private bool isDone;
			
			/// <summary>
			/// Builder for the field being filled, kept until the next step turns it into col1Val
			/// or col2Val.
			/// </summary>
			private SimpleConstr col1ConstrOrNull;
			private SimpleConstr col2ConstrOrNull;
			private System.String col1Val;
			private System.String col2Val;
			
			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				col1ConstrOrNull = null;
				col2ConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			
			/// <summary>
			/// Fails unless done has run; create then checks that both strings were actually set.
			/// </summary>
			public virtual EqCond dispose()
			{
				SchemaException.ensure(isDone);
				return EqCond.create(col1Val, col2Val);
			}
			
			/// <summary>Class: FieldConstr</summary>
			[InnerAttribute]
			[JavaInterfaces(new System.String[]{"1;schema/runtime/accessors/constructors/StructConstr;"})]
			[JavaFlags(32)]
			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr constr;
				private void  disposePrevious()
				{
					// Finishes the builder started by the previous nextFieldConstr call, since
					// next - 1 is that call's field index. For example, after the first call next
					// is 1, so the second call lands in case 0 and stores col1Val.
					switch (constr.next - 1)
					{
						
						// When next is 0, no field builder has been started yet.
						case- 1: 
							// no previous constr
							break;
						
						case 0: 
							// disposing a previously created constructor
							SchemaException.ensure(this.constr.col1ConstrOrNull != null);
							this.constr.col1Val = constr.col1ConstrOrNull.dispose().asString();
							this.constr.col1ConstrOrNull = null;
							break;
						
						case 1: 
							// disposing a previously created constructor
							SchemaException.ensure(this.constr.col2ConstrOrNull != null);
							this.constr.col2Val = constr.col2ConstrOrNull.dispose().asString();
							this.constr.col2ConstrOrNull = null;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					// The post-increment picks the field for this call and advances next for the
					// following one; a third call throws.
					switch (constr.next++)
					{
						
						case 0: 
							constr.col1ConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(constr.col1ConstrOrNull);
						
						case 1: 
							constr.col2ConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(constr.col2ConstrOrNull);
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				// Neither column is optional, so every branch throws after the previous field is
				// finished.
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (constr.next++)
					{
						
						case 0: 
							// field col1 : String
							throw SchemaException.err();
						
						case 1: 
							// field col2 : String
							throw SchemaException.err();
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				// No field has a default value, so skipping one is always an error.
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				// Requires exactly two fields to have been started. The last one, col2, is
				// finished here because no later nextFieldConstr call will do it. A second done
				// throws.
				public virtual void  done()
				{
					SchemaException.ensure(!(constr.isDone));
					SchemaException.ensure(constr.next == 2);
					disposePrevious();
					constr.isDone = true;
				}
				
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
				public FieldConstr(Constr a)
				{
					this.constr = a;
					if (a == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
			
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>Class: FieldTraverser</summary>
		[InnerAttribute]
		[JavaInterfaces(new System.String[]{"1;schema/runtime/accessors/traversers/StructTraverser;"})]
		[JavaFlags(32)]
		public class FieldTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private EqCond cond;
			// Wraps the requested column as a string value: index 0 is col1, 1 is col2, and
			// anything else throws.
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						// col1 : String
						return new SchemaTraverser(SimpleVal.createString(cond.getCol1()));
					
					case 1: 
						// col2 : String
						return new SchemaTraverser(SimpleVal.createString(cond.getCol2()));
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			// No field has a default, so this is always false.
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			public FieldTraverser(EqCond a)
			{
				this.cond = a;
				if (a == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
			}
		}
		
		// Entry point for reading the fields; the traverser keeps this instance and reads it on
		// demand.
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}
		
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
