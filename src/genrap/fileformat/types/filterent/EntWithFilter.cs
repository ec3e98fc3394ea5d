/*
 * Pairs a name string with a BaseEntFilter as an immutable value, giving it value equality, a
 * cached hash and a readable text form. Setters build new instances, and create refuses null for
 * either field. Constr collects the two fields in order through FieldConstr, where the second
 * field is itself built by a nested BaseEntFilter.Constr, and dispose yields the finished object
 * once done has run. FieldTraverser lets schema walkers read the name at index 0 and descend into
 * the filter at index 1.
 */
using System;
using java.lang;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;

namespace genrap.fileformat.types.filterent
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntWithFilter : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(EntWithFilter));
		
		public const System.String TYPE_NAME = "EntWithFilter";
		/// <summary>
		/// Starting value for the hash, and the value stored if mixing yields zero.
		/// </summary>
		private const int TYPE_HASH = - 246683895;
		
		/// <summary>
		/// Zero marks the hash as not yet computed; GetHashCode always stores a nonzero result.
		/// </summary>
		private int hash;
		private readonly System.String name;
		private readonly genrap.fileformat.types.filterent.BaseEntFilter baseEntFilter;
		
		/// <summary>
		/// Callers check both arguments before reaching here.
		/// </summary>
		private EntWithFilter(System.String name, genrap.fileformat.types.filterent.BaseEntFilter baseEntFilter)
		{
			this.hash = 0;
			this.name = name;
			this.baseEntFilter = baseEntFilter;
		}
		
		public static EntWithFilter create(System.String name, genrap.fileformat.types.filterent.BaseEntFilter baseEntFilter)
		{
			SchemaException.ensure(!(name == null));
			SchemaException.ensure(!(baseEntFilter == null));
			return new EntWithFilter(name, baseEntFilter);
		}
		
		public virtual System.String getName()
		{
			return this.name;
		}
		
		public virtual genrap.fileformat.types.filterent.BaseEntFilter getBaseEntFilter()
		{
			return this.baseEntFilter;
		}
		
		public virtual EntWithFilter setName(System.String name)
		{
			SchemaException.ensure(!(name == null));
			return new EntWithFilter(name, this.baseEntFilter);
		}
		/// <summary>
		/// Returns a new instance holding the same name; the original keeps its filter and its
		/// cached hash.
		/// </summary>
		public virtual EntWithFilter setBaseEntFilter(genrap.fileformat.types.filterent.BaseEntFilter baseEntFilter)
		{
			SchemaException.ensure(!(baseEntFilter == null));
			return new EntWithFilter(this.name, baseEntFilter);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is EntWithFilter) && eq((EntWithFilter) obj);
		}

		public virtual bool eq(EntWithFilter obj)
		{
			if ((obj == null))
				return false;
			if ((((System.Object) this) == ((System.Object) obj)))
				return true;
			// Equality is structural: names by string content, then filters through
			// BaseEntFilter.eq, which in turn compares base name and expression.
			return eqName(this, obj) && eqBaseEntFilter(this, obj);
		}

		private static bool eqName(EntWithFilter o1, EntWithFilter o2)
		{
			System.String f1 = o1.getName();
			System.String f2 = o2.getName();
			return ((f1 == null)?(f2 == null):(f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, f2)));
		}
		
		private static bool eqBaseEntFilter(EntWithFilter o1, EntWithFilter o2)
		{
			genrap.fileformat.types.filterent.BaseEntFilter f1 = o1.getBaseEntFilter();
			genrap.fileformat.types.filterent.BaseEntFilter f2 = o2.getBaseEntFilter();
			return ((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)));
		}

		public override System.String ToString()
		{
			// Output nests the filter's own text, e.g. {name=n, baseEntFilter={baseName=b,
			// expr=...}}.
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append('{');
			buf.append("name");
			buf.append('=');
			buf.append(getName());
			buf.append(", ");
			buf.append("baseEntFilter");
			buf.append('=');
			buf.append(getBaseEntFilter());
			buf.append('}');
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			if ((this.hash == 0))
			{
				int h = EntWithFilter.TYPE_HASH;
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + - 605825061);
				// Uses the filter's cached hash, so after its first call the nested hash is not
				// recomputed. Needs a non-null filter, which create enforces.
				h ^= (this.baseEntFilter.GetHashCode() + - 629312222);
				// Example: if the two XORs leave 0, TYPE_HASH is stored, so later calls see a
				// filled cache instead of recomputing each time.
				this.hash = ((h != 0)?h:EntWithFilter.TYPE_HASH);
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static EntWithFilter.Constr constructor()
		{
			return new EntWithFilter.Constr();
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
			/// Number of fields started, from 0 to 2; the field at next - 1 is the one still open.
			/// </summary>
			private int next;
			private bool isDone;
			private SimpleConstr nameConstrOrNull;
			/// <summary>
			/// Nested builder for the filter field; non-null only while that field is open.
			/// </summary>
			private genrap.fileformat.types.filterent.BaseEntFilter.Constr baseEntFilterConstrOrNull;
			private System.String nameVal;
			private genrap.fileformat.types.filterent.BaseEntFilter baseEntFilterVal;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.nameConstrOrNull = null;
				this.baseEntFilterConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			/// <summary>
			/// Valid only after done; otherwise the ensure throws.
			/// </summary>
			public virtual EntWithFilter dispose()
			{
				SchemaException.ensure(this.isDone);
				return EntWithFilter.create(this.nameVal, this.baseEntFilterVal);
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
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;
				private void  disposePrevious()
				{
					// Completes the open field: nothing when next is 0, the name string when it is
					// 1, the nested filter when it is 2.
					switch (this.owner.next - 1)
					{
						
						case -1: 
							break;
						
						
						case 0: 
							SchemaException.ensure(!(this.owner.nameConstrOrNull == null));
								this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
								this.owner.nameConstrOrNull = null;
							break;
						
						
						case 1: 
							SchemaException.ensure(!(this.owner.baseEntFilterConstrOrNull == null));
								// The nested builder's dispose requires its own done, so the
								// BaseEntFilter fields must have been completed through the
								// untyped builder handed out for index 1 before this outer builder
								// moves on or finishes.
								this.owner.baseEntFilterVal = this.owner.baseEntFilterConstrOrNull.dispose();
								this.owner.baseEntFilterConstrOrNull = null;
							break;
						
						
						default: 
							throw SchemaException.err();
						
					}
				}
				/// <summary>
				/// First call hands out a simple string builder for the name; the second closes the
				/// name and hands out the nested filter builder in untyped form. Any further call
				/// closes the filter and then throws.
				/// </summary>
				public virtual UntypedConstr  nextFieldConstr()
				{
					this.disposePrevious();
					switch ((this.owner.next++))
					{
						
						case 0: 
							this.owner.nameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.owner.nameConstrOrNull);
						
						
						case 1: 
							this.owner.baseEntFilterConstrOrNull = genrap.fileformat.types.filterent.BaseEntFilter.constructor();
							return this.owner.baseEntFilterConstrOrNull.asUntyped();
						
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Neither field is optional, so this throws every time once the previous field has
				/// been closed and next advanced.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch ((this.owner.next++))
					{
						
						default: 
							throw SchemaException.err();
						
					}
				}
				public virtual void  skipNextDefField()
				{
					// There are no defaulted fields to skip.
					throw SchemaException.err();
				}
				public virtual void  done()
				{
					// A second done, or a done with fewer than both fields started, fails here.
					SchemaException.ensure(this.owner.isDone == false);
					SchemaException.ensure((this.owner.next == 2));
					// Stores the filter, the last open field, before marking the builder done.
					this.disposePrevious();
					this.owner.isDone = true;
				}
				public FieldConstr(EntWithFilter.Constr a)
				{
					this.owner = a;
					if ((a == null))
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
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
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private EntWithFilter owner;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					// Index 0 yields the name as a simple string value; index 1 delegates to
					// BaseEntFilter.traverser, whose own field traverser exposes the base name and
					// expression one level further down. Other indices throw.
					case 0:  return new SchemaTraverser(SimpleVal.createString(this.owner.getName()));
					
					
					case 1:  return this.owner.getBaseEntFilter().traverser();
					
					
					default:  throw SchemaException.err();
					
				}
			}
			/// <summary>
			/// Every field is required, so none is ever reported as holding a default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldTraverser(EntWithFilter a)
			{
				this.owner = a;
				if ((a == null))
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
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
}
