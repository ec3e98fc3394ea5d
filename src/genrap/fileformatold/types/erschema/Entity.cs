using System;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using com.ms.vjsharp.lang;
using java.lang;
using Genrap = genrap;

namespace genrap.fileformatold.types.erschema
{
	/// <summary>O implementare a interfetei [Entity].</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Entity : schema.runtime.datatypes.ImmObject
	{
		#region Structural Equivalence
		/// <summary>Testare egalitate, conform relatiei "== structurala"</summary>
		/// <param name="obj">Obiectul care este testat</param>
		/// <returns>true daca obj si obiectul curent sunt "== structural"</returns>
		public virtual bool eq(Entity obj) 
		{ 
			// Entities are equal when both fields match: attr structurally and the flag by value.
			if (obj == null) 
				return false;
			if (this == obj)
				return true;
			if (!eqAttr(this, obj))
				return false;
			if (!eqIsReturnEntity(this, obj))
				return false;
			return true;
		}//eq
		private static bool eqAttr(Entity o1, Entity o2)
		{
			RecAttrType fld1 = o1.getAttr();
			RecAttrType fld2 = o2.getAttr();
			// Two null attrs are equal, and a null attr never equals a non-null one.
			return null == fld1? null == fld2 : /* special case */
					null != fld2 && fld1.eq(fld2);
		}
		private static bool eqIsReturnEntity(Entity o1, Entity o2)
		{
			bool fld1 = o1.getIsReturnEntity();
			bool fld2 = o2.getIsReturnEntity();
			// This compares the boolean values, not references.
			return fld1.Equals(fld2);
		}
		#endregion
			
		#region Equals si HashCode
		/// <summary>
		/// Rescrierea operatiei equals 
		/// </summary>
		/// <param name="obj">o instanta a clasei Entity cu care este comparata instanta curenta</param>
		/// <returns>true daca egal structural, false altfel</returns>
		public override bool Equals(object obj)
		{ return (obj is Entity) && eq((Entity)obj); }		
        #endregion
		#region Proprietati
        #region attr
		/// <summary>
		/// attr: acces, return type
		/// </summary>
		public virtual RecAttrType getAttr()
		{ return this.attr; }
		/// <summary>
		/// attr: returneaza o copie cu valoarea modificata
		/// </summary>
		public virtual Entity setAttr(RecAttrType attr)
		{ 
			// attr must be non-null. The copy gets a fresh hash of 0, so it computes its own hash.
			SchemaException.ensure(attr != null); 
			return new Entity(attr, this.isReturnEntity); 
		}
        #endregion
        #region isReturnEntity
		/// <summary>
		/// isReturnEntity: acces, return type
		/// </summary>
		public virtual bool getIsReturnEntity()
		{ return this.isReturnEntity; }
		/// <summary>
		/// isReturnEntity: returneaza o copie cu valoarea modificata
		/// </summary>
		public virtual Entity setIsReturnEntity(bool isReturnEntity)
		{ 
			// The flag has no precondition, so this check always passes.
			SchemaException.ensure(true); 
			return new Entity(this.attr, isReturnEntity); 
		}
		//isReturnEntity: valoare default, si pentru compatibilitatea cu functia constructor
		/// <summary>ValDefault: isReturnEntity</summary>
		private const bool DEFAULT_ISRETURNENTITY_VALUE = false;
        #endregion
		#endregion 
		#region LangOps
		/// <summary>Rescrierea operatiei toString.</summary>
		/// <returns>obiectul curent ca un string</returns>
		public  override string ToString()
		{
			StringBuffer result = new StringBuffer();
			result.append("{");
			result.append("attr=");
			result.append(this.getAttr());
			result.append(", ");
			result.append("isReturnEntity=");
			result.append(this.getIsReturnEntity());
			result.append("}");
			return result.ToString();		
		}//toString
		#endregion 
			
		#region Immutable&VT
		/// <summary>
		/// Rescrierea operatiei hashCode. Asigura consitenta cu operatia eq, invarianta in timp
		/// si rapiditate in calculul valorii: (hashCode nu in mod obligatoriu egal pentru doua obiecte structural diferite)
		/// Valoarea pleaca de la TYPE_HASH si combina (xor) codurile campurilor; daca rezultatul este 0 se foloseste TYPE_HASH.
		/// </summary>
		/// <returns>hasCode pentru obiect</returns>
		public  override int GetHashCode()
		{
			if (this.hash == 0) 
			{
				// The hash starts from TYPE_HASH and mixes in each field.
				int h = Entity.TYPE_HASH;
				// attr is dereferenced here without a null check. create and setAttr both require
				// it to be non-null.
				h = h ^ (this.attr.GetHashCode() + -606193855);
				// The two flag constants are bitwise complements, since ~2016324402 is
				// -2016324403. Flipping the flag therefore flips every bit that this step
				// contributes.
				h = h ^ (!this.isReturnEntity? 2016324402 : /* special case */
					-2016324403);
				// A result of 0 is replaced by TYPE_HASH, because 0 marks the hash as not yet
				// computed.
				this.hash = (h != 0) ? h : Entity.TYPE_HASH;
			} //if
			return this.hash;
		}//hashCode
		/// <summary>
		/// CTOR primar
		/// </summary>
		/// <param name="attr">val: attr</param>
		/// <param name="isReturnEntity">val: isReturnEntity</param>
		private Entity(RecAttrType attr, bool isReturnEntity)
		{
			// Every new instance starts with no cached hash.
			this.hash = 0;
			this.attr = attr;
			this.isReturnEntity = isReturnEntity;
		}//constructor
		/// <summary>
		/// Constructorul primar: [Entity]
		/// </summary>
		/// <returns>o instanta a tipului de date [Entity] </returns>
		public static Entity create(RecAttrType attr, bool isReturnEntity)
		{ 
			//Pre:
			SchemaException.ensure(attr != null);
			// The flag has no precondition, so this check always passes.
			SchemaException.ensure(true);
			return new Entity(attr, isReturnEntity); 
		}
		/// <summary>Un cod caracteristic tipului</summary>
		private const int TYPE_HASH = 2080559107;

		/// <summary>Schema tipului</summary>
		public static readonly Schema SCHEMA = new Schema(typeof(Entity));

		/// <summary>
		/// valoarea campului acces: attr
		/// </summary>
		private readonly RecAttrType attr;
		/// <summary>
		/// valoarea campului acces: isReturnEntity
		/// </summary>
		private readonly bool isReturnEntity;
		/// <summary>hashcode</summary>
		int hash;

		/// <summary>Numele tipului</summary>
		public const string TYPE_NAME = "Entity";
		#endregion

		#region Traverser
		/// <summary>Constructor pentru [Entity]</summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>constructor</summary>
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{ this.next = 0; this.isDone = false; this.attrConstrOrNull = null; this.isReturnEntityConstrOrNull = null; }
			/// <summary>
			/// Checker-ul da eroare daca marcatorul 'asUntyped' nu este prezent. Un mod simplu pentru transmiterea
			/// constructorului, ca un parametru al procedurii apelate: va fi apelata
			///  metoda dispose() din constructor, pentru a obtine rezultatul final al constructiei. 
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{ return new UntypedConstr((StructConstr) new StructConstrImpl(this)); }

			/// <summary>
			/// returneaza o instanta a tipului de date [Entity] care e
			/// rezultatul constructiei 
			/// </summary>
			public virtual Entity dispose()
			{
				// dispose is allowed only after done. create then checks again that attr is
				// non-null.
				SchemaException.ensure(this.isDone); //verifica daca constructia s-a terminat
				return Entity.create(this.attrVal,this.isReturnEntityVal);
			}
			/// <summary>
			/// Implementare interna pentru [StructConstr].
			/// </summary>
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
			public class StructConstrImpl : StructConstr
			{
				/// <summary>Builder-ul extern.</summary>
				private Entity.Constr outer;

				/// <summary>constructor</summary>
				/// <param name="a">clasa outer [Constr]</param>
				public StructConstrImpl(Entity.Constr a)
				{ this.outer = a; if (a == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(a); } }
				/// <summary>Finalizeaza constructorul campului anterior.</summary>
				private void disposePrevious()
				{
					// next counts the fields that have been opened, so next-1 is the field
					// currently being built and -1 means none has been opened yet.
					switch (this.outer.next-1)
					{
						case -1:
							break;
						case 0:
							// attr is mandatory, so its builder must exist. The builder is
							// finished here and then cleared, so it is never disposed twice.
							SchemaException.ensure(this.outer.attrConstrOrNull!=null);this.outer.attrVal = this.outer.attrConstrOrNull.dispose(); this.outer.attrConstrOrNull = null;
							break;
						case 1:
							// The flag builder is null when field 1 was skipped with
							// skipNextDefField. In that case the default has already been stored
							// in isReturnEntityVal.
							if (this.outer.isReturnEntityConstrOrNull!=null) {this.outer.isReturnEntityVal = this.outer.isReturnEntityConstrOrNull.dispose().asBool(); this.outer.isReturnEntityConstrOrNull = null;}
							break;
						default:
							throw SchemaException.err();
					}//switch
				}//disposePrevious
				/// <summary>Constructorul pentru urmatorul camp.</summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					Entity.Constr.StructConstrImpl that = this;
					that.disposePrevious();
					// The post-increment moves to the next field. Fields must come in order, attr
					// (0) and then isReturnEntity (1), and opening a third field throws.
					switch (this.outer.next++)
					{
						case 0:
							this.outer.attrConstrOrNull = RecAttrType.constructor(); return this.outer.attrConstrOrNull.asUntyped();
						case 1:
							this.outer.isReturnEntityConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new UntypedConstr(this.outer.isReturnEntityConstrOrNull);
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>Sare peste urmatorul camp optional.</summary>
				public virtual void skipNextOptField()
				{
					Entity.Constr.StructConstrImpl that = this;
					that.disposePrevious();
					// Entity has no optional fields, so this always throws. next has already been
					// incremented by then.
					switch (this.outer.next++)
					{
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>Sare peste urmatorul camp cu valoare default.</summary>
				public virtual void skipNextDefField()
				{
					Entity.Constr.StructConstrImpl that = this;
					that.disposePrevious();
					switch (this.outer.next++)
					{
						// Only field 1 has a default, which is false. Skipping attr throws.
						case 1:
							 { this.outer.isReturnEntityVal = Entity.DEFAULT_ISRETURNENTITY_VALUE; break; }
						default:
							throw SchemaException.err();
					}//switch
				}
				public virtual void done()
				{ 
					SchemaException.ensure(!outer.isDone); //constructia s-a terminat
					// Both fields must have been opened or skipped, so next must equal 2 exactly.
					SchemaException.ensure(this.outer.next == 2); //sunt prelucrate toate cmp. tipului
			
					//finalizeaza ult. constructor
					Entity.Constr.StructConstrImpl that = this;
					// The last field's builder is finished here, because no later nextFieldConstr
					// call will do it.
					that.disposePrevious();
					//Constructorul este disposed!
					outer.isDone = true; 
				}
			}//interna
			/// <summary>Indexul campului urmator.</summary>
			private int next;
			/// <summary>
			/// Set by done and checked by dispose. A second done fails.
			/// </summary>
			private bool isDone;
			/// <summary>
			/// Builder for the attr field while it is in progress, cleared once it is disposed.
			/// </summary>
			private RecAttrType.Constr attrConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr isReturnEntityConstrOrNull;
			/// <summary>
			/// Finished values that dispose passes to create.
			/// </summary>
			private RecAttrType attrVal;
			private bool isReturnEntityVal;
		}//class Constr
		/// <summary>
		/// Obtine un traverser pentru obiectul curent.  
		/// </summary>
		/// <returns> un obiect traverser </returns>
		public virtual SchemaTraverser traverser()
		{ return new SchemaTraverser((StructTraverser) new StructTraverserImpl(this)); }
		/// <summary>Implementare interna pentru [StructTraverser].</summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
		public class StructTraverserImpl : StructTraverser
		{
			/// <summary>Obiectul parcurs.</summary>
			private Entity outer;

			/// <summary>constructor</summary>
			/// <param name="a">clasa outer [Entity]</param>
			public StructTraverserImpl(Entity a)
			{
				this.outer = a;
				if (a == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(a); }
			}
			/// <summary>Traverser pentru campul cu indexul dat.</summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// The field indexes match the builder order: 0 is attr and 1 is isReturnEntity.
				// Any other index throws.
				switch (fieldIndex)
				{
					case 0:
						return this.outer.getAttr().traverser();
					case 1:
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getIsReturnEntity()));
					default:
						throw SchemaException.err();
				}//switch
			}//tryGetField
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 1:
						// The flag counts as default when it is false, matching
						// DEFAULT_ISRETURNENTITY_VALUE. attr never has a default.
						return !this.outer.getIsReturnEntity();
					default:
						return false;
				}//switch
			}
		}//StructTraverserImpl
		/// <summary>
		/// Constructorul primar: [Entity]
		/// </summary>
		/// <returns>constructor builder pentru tipul de date [Entity] </returns>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Entity.Constr constructor()
		{ return new Entity.Constr(); }
	#endregion
	}//clasa
}//namespace
