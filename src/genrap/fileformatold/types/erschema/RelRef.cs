/*
 * Holds one non-null relation-name string as an immutable value, with value equality, a lazily
 * cached hash and schema-runtime support for building and walking it field by field. Instances
 * come from create or setRelName, which both reject null and return a fresh object rather than
 * changing an existing one. Constr assembles a RelRef in steps: StructConstrImpl hands out a
 * string constructor for field 0 and turns its result into relNameVal when the next step or done
 * runs. Only after done does dispose return the object. TraverserImpl exposes the same single
 * field for reading.
 */
using java.lang;
namespace genrap.fileformatold.types.erschema
{
	using SchemaException = schema.runtime.err.SchemaException;
	using Schema = schema.runtime.types.Schema;
	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
	using DictExtKeyElemConstr = schema.runtime.accessors.constructors.DictExtKeyElemConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using DictExtKeyElemTraverser = schema.runtime.accessors.traversers.DictExtKeyElemTraverser;
	using SimpleVal = schema.runtime.accessors.types.SimpleVal;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using java.util;
	
	
	/// <summary> Reference to a JST relation (Relation => Relation.id).
	/// 
	/// Memory-efficient serialized form is
	/// 
	///  { 0:string }  // relation name
	/// 
	/// </summary>
	public class RelRef:ImmObject
	{
		public const System.String TYPE_NAME = "RelRef";
		
		private RelRef(System.String relName)
		{
			// 0 marks the hash as not yet computed; GetHashCode fills it on the first call.
			hash = 0;
			this.relName = relName;
		}
		
		public static RelRef create(System.String relName)
		{
			SchemaException.ensure(relName != null);
			return new RelRef(relName);
		}
		
		public virtual System.String getRelName()
		{
			return relName;
		}
		
		/// <summary>
		/// Leaves this instance unchanged and returns a new RelRef with the given name.
		/// </summary>
		public virtual RelRef setRelName(System.String relName)
		{
			SchemaException.ensure(relName != null);
			return new RelRef(relName);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RelRef && eq((RelRef) obj));
		}
		
		public virtual bool eq(RelRef obj)
		{
			if (obj == null)
				return false;
			// Reference equality short-circuits before the string comparison.
			if (this == obj)
				return true;
			return eqRelName(this, obj);
		}
		
		private static bool eqRelName(RelRef o1, RelRef o2)
		{
			System.String str1 = o1.getRelName();
			System.String str2 = o2.getRelName();
			// The private constructor is reached only through create and setRelName, which both
			// reject null, so in practice this compares two non-null names by content.
			return (str1 == null)?(str2 == null):(str2 != null && StringImpl.equals(str1, str2));
		}
		
		public  override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("relName=");
			buf.append(getRelName());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Combines the type seed with the name's string hash offset by a fixed constant,
				// so equal names always give equal hashes.
				h ^= StringImpl.hashCode(relName) + (- 1313762444);
				// A result of 0 would look uncomputed and be recalculated on every call, so it is
				// replaced by TYPE_HASH.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new TraverserImpl(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary> A RelRef.Constr object is obtained from RelRef.constructor().
		/// </summary>
		/// <seealso cref="RelRef.constructor">
		/// </seealso>
		public class Constr
		{
			/// <summary>
			/// Count of field steps taken so far: 0 before any, 1 once the relName constructor has
			/// been handed out.
			/// </summary>
			private int next;
			private bool isDone;
			private SimpleConstr relNameConstrOrNull;
			/// <summary>
			/// Filled from the field constructor when that field is closed, and read by dispose.
			/// </summary>
			private System.String relNameVal;
			
			public Constr()
			{
				next = 0;
				isDone = false;
				relNameConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}
			
			/// <summary> Conversion to non-compact form.
			/// Throws SchemaException if not all fields initialized.
			/// </summary>
			public virtual RelRef dispose()
			{
				// done must have run, so relNameVal has been extracted; create then still rejects
				// a null name.
				SchemaException.ensure(isDone);
				return RelRef.create(relNameVal);
			}
			
			public class StructConstrImpl:StructConstr
			{
				private Constr enclosing_instance;
				
				public StructConstrImpl(Constr enclosing_instance)
				{
					this.enclosing_instance = enclosing_instance;
				}
				
				/// <summary>
				/// Closes the field opened by the last step: with next 0 there is nothing to close,
				/// and with next 1 field 0's constructor is disposed into a string.
				/// </summary>
				private void  disposePrevious()
				{
					switch (enclosing_instance.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0: 
							SchemaException.ensure(enclosing_instance.relNameConstrOrNull != null);
							enclosing_instance.relNameVal = enclosing_instance.relNameConstrOrNull.dispose().asString();
							// Clearing the slot means a later step after the field was closed
							// fails the ensure above instead of disposing the constructor twice.
							enclosing_instance.relNameConstrOrNull = null;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// Example: the first call sees next 0, closes nothing, moves next to 1 and
					// returns a fresh string constructor; a second call closes field 0 and then
					// reaches default with next 1, throwing.
					switch ((enclosing_instance.next++))
					{
						
						case 0: 
							enclosing_instance.relNameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(enclosing_instance.relNameConstrOrNull);
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					// The type has no optional fields, so every position throws once the previous
					// field is closed.
					switch ((enclosing_instance.next++))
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
					SchemaException.ensure(!enclosing_instance.isDone);
					// Requires exactly one field step; done then extracts the name and marks the
					// constructor finished, which dispose checks.
					SchemaException.ensure(enclosing_instance.next == 1);
					this.disposePrevious();
					enclosing_instance.isDone = true;
				}
			}
		}
		
		
		public class TraverserImpl:StructTraverser
		{
			private RelRef enclosing_instance;
			
			public TraverserImpl(RelRef enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
			}
			
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						// Only index 0 exists, and it is read as a string value.
						return new SchemaTraverser(SimpleVal.createString(enclosing_instance.getRelName()));
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				// No field has a default, so none is ever reported as defaulted.
				return false;
			}
		}
		
		/// <summary> relation name </summary>
		private readonly System.String relName;
		
		/// <summary> static schema for the type </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(RelRef));
		private int hash;

		private const int TYPE_HASH = - 1850801830;
	}
}
