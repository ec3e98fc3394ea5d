/*
 * Defines the schema data types used for document registration. MetaSchemaRegistration carries a
 * schema object, RegisteredData is an immutable list of RegistrationKey values, and
 * RegistrationData is a three-way variant: unregistered, registered with a RegisteredData list, or
 * noNeedToRegister. Both data types provide traversers for reading and builder-style Constr
 * classes for writing. Building runs as constructor(), asUntyped(), element or variant selection,
 * done(), then dispose(), and SchemaException.ensure guards each step so out-of-order calls fail.
 * A registered RegistrationData hands traversal and construction down to the RegisteredData
 * machinery, which in turn hands each element to RegistrationKey.
 */
namespace genrap.registration.types
{
	using System;
	
	using System.ComponentModel;
	
	
	
	/// <summary>
	/// Przechowywuje informacje globalne (poza definicjami typów)
	/// dla schemy.
	/// </summary>
	public class MetaSchemaRegistration
	{
		#region For class
		/// <summary>
		/// Schema descriptor built from this class's own type and held statically.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MetaSchemaRegistration));
		#endregion
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			// Uses the library's default object string form rather than describing any schema
			// content.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
	
	/// <summary>
	/// Immutable list of RegistrationKey elements backed by an ObjectArray; every modifying method
	/// returns a new RegisteredData that wraps whatever array the ObjectArray call returns.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class RegisteredData : schema.runtime.datatypes.ImmObject
	{
		#region For class
		/// <summary>
		/// Shared empty list, used by the builder as its starting value.
		/// </summary>
		public static readonly RegisteredData EMPTY = new RegisteredData();
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RegisteredData));
		/// <summary>
		/// Nazwa typu RegisteredData w adapterze
		/// </summary>
		public const string TYPE_NAME = "RegisteredData";
		#endregion
		/// <summary>
		/// Backing storage; equality and hashing delegate straight to it.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private RegisteredData(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>
		/// Public constructor that starts from ObjectArray.ZERO, the same backing value EMPTY uses.
		/// </summary>
		public RegisteredData():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// There is no null check on obj here; Equals reaches this only after its is test, which
		/// rejects null.
		/// </summary>
		public virtual bool eq(RegisteredData obj)
		{
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			return obj is RegisteredData && this.eq((RegisteredData)obj);
		}
		public virtual int size()
		{
			return this.arr.size();
		}
		/// <summary>
		/// add, put and insert reject null elements through ensure; index checks are left to
		/// ObjectArray.
		/// </summary>
		public virtual RegisteredData add(RegistrationKey elem)
		{
			schema.runtime.err.SchemaException.ensure(elem!=null);
			return new RegisteredData(this.arr.add(elem));
		}
		public virtual RegisteredData put(int i, RegistrationKey elem)
		{
			schema.runtime.err.SchemaException.ensure(elem!=null);
			return new RegisteredData(this.arr.put(i, elem));
		}
		public virtual RegisteredData insert(int pos, RegistrationKey elem)
		{
			schema.runtime.err.SchemaException.ensure(elem!=null);
			return new RegisteredData(this.arr.insert(pos, elem));
		}
		public virtual RegisteredData remove(int index)
		{
			return new RegisteredData(this.arr.remove(index));
		}
		public virtual RegisteredData move(int oldpos, int newpos)
		{
			return new RegisteredData(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time in order, creating an intermediate list per
		/// element; for example [a, b] concat [c] yields [a, b, c], and concatenating an empty list
		/// returns this same instance.
		/// </summary>
		public virtual RegisteredData concat(RegisteredData obj)
		{
			RegisteredData tmp = this;
			for(int i = 0; i<obj.size(); i++)
				{
					tmp = tmp.add(obj.get(i));
				}
			return tmp;
		}
		public virtual RegistrationKey get(int ix)
		{
			return (RegistrationKey)this.arr.get(ix);
		}
		public virtual int find(RegistrationKey elem)
		{
			return this.arr.find(elem);
		}
		public override string ToString()
		{
			// Produces text such as [a, b, c]; an empty list prints as [] and a single element
			// gets no separator.
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append("[");
			for(int i = 0; i<this.size(); i++)
				{
					builder.Append(this.get(i));
					if(i<(this.size()-1))
						{
							builder.Append(", ");
						}
				}
			builder.Append("]");
			return builder.ToString();
		}
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		/// <summary>
		/// Reading goes through ArrayTraverserImpl, which hands out each element's own traverser in
		/// index order.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new RegisteredData.ArrayTraverserImpl(this));
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RegisteredData.Constr constructor()
		{
			return new RegisteredData.Constr();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Builder for RegisteredData: asUntyped exposes it as an array constructor that adds the
		/// elements, and dispose returns the result only after done has been called.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Accumulated list, grown by the array constructor as each element is finished.
			/// </summary>
			private RegisteredData constructed;
			/// <summary>
			/// Set by ArrayConstrImpl.done; dispose refuses to return a result before then.
			/// </summary>
			private bool isDone;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.constructed = RegisteredData.EMPTY;
				this.isDone = false;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new RegisteredData.Constr.ArrayConstrImpl(this));
			}
			public virtual RegisteredData dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ArrayConstrImpl : schema.runtime.accessors.constructors.ArrayConstr
			{
				/// <summary>
				/// Builder of the element currently being filled, or null before the first element;
				/// it becomes a value only when the next element starts or done is called.
				/// </summary>
				private RegistrationKey.Constr nextOrNull;
				#region For class
                [com.ms.vjsharp.cor.JavaFlags(32770)]
				[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private RegisteredData.Constr owner;
				#endregion
				/// <summary>
				/// Finishes the pending element by calling its dispose and appends the result to
				/// the owner's list; any failure in that dispose propagates to the caller.
				/// </summary>
				private void disposePrevious()
				{
					if(this.nextOrNull!=null)
						{
							this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
						}
				}
				/// <summary>
				/// Flushes the previous element before creating the next, so elements land in the
				/// order they were started; two calls followed by done append element 0, then
				/// element 1.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = RegistrationKey.constructor();
					return this.nextOrNull.asUntyped();
				}
				public virtual void done()
				{
					bool tmp = true;
					// tmp is true, so this requires isDone to be false; a second done fails here
					// before the last element can be appended twice.
					schema.runtime.err.SchemaException.ensure(this.owner.isDone^tmp);
					this.disposePrevious();
					this.owner.isDone = true;
				}
				public ArrayConstrImpl(RegisteredData.Constr owner)
				{
					this.owner = owner;
				    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					this.nextOrNull = null;
				}
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ArrayTraverserImpl : schema.runtime.accessors.traversers.ArrayTraverser
		{
			/// <summary>
			/// Index of the next element to hand out, starting at 0.
			/// </summary>
			private int position;
			#region For class
            [com.ms.vjsharp.cor.JavaFlags(32770)]
			[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RegisteredData owner;
			#endregion
			/// <summary>
			/// With two elements, the first call moves position to 1 and returns element 0's
			/// traverser, the second moves to 2 and returns element 1's, and a third fails the
			/// hasNext check.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				schema.runtime.err.SchemaException.ensure(this.hasNext());
				this.position++;
				return this.owner.get(this.position-1).traverser();
			}
			public virtual bool hasNext()
			{
				return this.position<this.owner.size();
			}
			public ArrayTraverserImpl(RegisteredData owner)
			{
				this.owner = owner;
				this.position = 0;
			    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
	
	/// <summary>
	/// Typ dla adaptera używany przy rejestracji dokumentu
	///  regexp:
	///  unregistered<br/>
	///registered\((.*)\)<br/>
	///noNeedToRegister
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class RegistrationData : schema.runtime.datatypes.ImmObject
	{
		#region For class
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RegistrationData));
		/// <summary>
		/// Nazwa typu RegistrationData w adapterze
		/// </summary>
		public const string TYPE_NAME = "RegistrationData";
		#endregion
		/// <summary>
		/// Seed mixed into the hash of the payload-less variants and stored instead of a zero
		/// result.
		/// </summary>
		private const int TYPE_HASH = -748450781;
		private int hash;
		
		#region For class
		/// <summary>
		/// The two payload-less variants are singletons, so only createRegistered allocates a new
		/// instance.
		/// </summary>
		private static readonly RegistrationData CONST_UNREGISTERED = new RegistrationData(0);
		private static readonly RegistrationData CONST_NONEEDTOREGISTER = new RegistrationData(2);
		#endregion
		/// <summary>
		/// 0 is unregistered, 1 is registered with value holding a RegisteredData, and 2 is
		/// noNeedToRegister.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		private RegistrationData(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private RegistrationData(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static RegistrationData createUnregistered()
		{
			return CONST_UNREGISTERED;
		}
		public static RegistrationData createRegistered(RegisteredData value)
		{
			return new RegistrationData(1, value);
		}
		public static RegistrationData createNoNeedToRegister()
		{
			return CONST_NONEEDTOREGISTER;
		}
		public virtual bool isUnregistered()
		{
			return this.variant==0?true:false;
		}
		public virtual bool isRegistered()
		{
			return this.variant==1?true:false;
		}
		public virtual RegisteredData asRegistered()
		{
			schema.runtime.err.SchemaException.ensure(this.isRegistered());
			return (RegisteredData)this.value;
		}
		public virtual bool isNoNeedToRegister()
		{
			return this.variant==2?true:false;
		}
		public virtual void match()
		{
			if(this.isUnregistered())
				{
					return ;
				}
			if(this.isRegistered())
				{
					return ;
				}
			if(this.isNoNeedToRegister())
				{
					return ;
				}
			throw ocean.common.Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			if(this.isUnregistered())
				{
					return ;
				}
			if(this.isRegistered())
				{
					object _tmp = this.asRegistered();
					return ;
				}
			if(this.isNoNeedToRegister())
				{
					return ;
				}
			throw ocean.common.Err.errM(this);
		}
		public override string ToString()
		{
			if(this.isUnregistered())
				{
					return "unregistered";
				}
			if(this.isRegistered())
				{
					return new System.Text.StringBuilder().Append("registered(").Append(this.asRegistered()).Append(")").ToString();
				}
			if(this.isNoNeedToRegister())
				{
					return "noNeedToRegister";
				}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(RegistrationData obj)
		{
			if(obj==null)
				{
					return false;
				}
			if(this==obj)
				{
					return true;
				}
			if(this.variant!=obj.variant)
				{
					return false;
				}
			if(this.value==null)
				{
					return obj.value==null;
				}
			if(obj.value==null)
				{
					return false;
				}
			if(this.value.Equals(obj.value))
				{
					return true;
				}
			return false;
		}
		public override bool Equals(object obj)
		{
			return obj is RegistrationData && this.eq((RegistrationData)obj);
		}
		public override int GetHashCode()
		{
			// Worked values: unregistered hashes to 1601 ^ TYPE_HASH, noNeedToRegister to
			// (2*(2-79)+1601 = 1447) ^ TYPE_HASH, and registered to 1523 ^ the list's hash from
			// ObjectImpl.hashCode.
			if(this.hash==0)
				{
					int res = this.variant*(this.variant-79)+1601;
					if(this.value!=null)
						{
							int _1 = this.variant*(this.variant-79)+1601;
							object _2 = this.value;
							res = _1 ^(_2 is string?com.ms.vjsharp.lang.StringImpl.hashCode((string)_2):com.ms.vjsharp.lang.ObjectImpl.hashCode(_2));
						}
					else
						{
							res = res ^ TYPE_HASH;
						}
					this.hash = res!=0?res:TYPE_HASH;
				}
			return this.hash;
		}
		/// <summary>
		/// Traversal exposes the variant name, plus the nested list's traverser for the registered
		/// case only.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new RegistrationData.VariantTraverserImpl(this));
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RegistrationData.Constr constructor()
		{
			return new RegistrationData.Constr();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Builder for RegistrationData: pick exactly one variant through VariantConstrImpl, call
		/// done, then call dispose.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Set only when registered is picked; that list builder must be finished before done
			/// is called.
			/// </summary>
			private RegisteredData.Constr registeredConstr;
			/// <summary>
			/// Stays -1 until a variant is picked, then holds 0, 1 or 2, matching the variant
			/// field.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Null until done builds the value; dispose requires it to be set.
			/// </summary>
			private RegistrationData resultOrNull;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.registeredConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new RegistrationData.Constr.VariantConstrImpl(this));
			}
			public virtual RegistrationData dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull!=null);
				return this.resultOrNull;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				#region For class
                [com.ms.vjsharp.cor.JavaFlags(32770)]
				[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private RegistrationData.Constr owner;
				#endregion
				/// <summary>
				/// Registered is the only variant with a payload, so it is the only name accepted
				/// here; this also creates the nested list builder whose untyped form the caller
				/// then fills.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
				{
					// Both selection methods require that no variant has been picked yet, so a
					// second pick fails.
					schema.runtime.err.SchemaException.ensure(this.owner.chosen==-1);
					if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "registered"))
						{
							this.owner.chosen = 1;
							this.owner.registeredConstr = RegisteredData.constructor();
							return this.owner.registeredConstr.asUntyped();
						}
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Handles only the payload-less names; "registered" or any unknown name throws
				/// here.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					schema.runtime.err.SchemaException.ensure(this.owner.chosen==-1);
					if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "unregistered"))
						{
							this.owner.chosen = 0;
						}
					else
						{
							if(com.ms.vjsharp.lang.StringImpl.equals(variantName, "noNeedToRegister"))
								{
									this.owner.chosen = 2;
								}
							else
								{
									throw schema.runtime.err.SchemaException.err();
								}
						}
				}
				public virtual void done()
				{
					// Runs at most once, because an already built result makes a second call fail.
					schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull==null);
					switch(this.owner.chosen)
						{
							case 0:
							{
								this.owner.resultOrNull = RegistrationData.createUnregistered();
								return ;
							}
							case 1:
							{
								// The nested builder's dispose requires its own done, so the list
								// must be completed before this done runs.
								this.owner.resultOrNull = RegistrationData.createRegistered(this.owner.registeredConstr.dispose());
								return ;
							}
							case 2:
							{
								this.owner.resultOrNull = RegistrationData.createNoNeedToRegister();
								return ;
							}
						}
					// Reached when no variant was picked and chosen is still -1.
					throw schema.runtime.err.SchemaException.err();
				}
				public VariantConstrImpl(RegistrationData.Constr owner)
				{
					this.owner = owner;
				    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
		{
			#region For class
            [com.ms.vjsharp.cor.JavaFlags(32770)]
			[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RegistrationData owner;
			#endregion
			/// <summary>
			/// Payload-less variants return null rather than a traverser, so callers must check the
			/// result.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				if(this.owner.isUnregistered())
					{
						return null;
					}
				if(this.owner.isRegistered())
					{
						return this.owner.asRegistered().traverser();
					}
				if(this.owner.isNoNeedToRegister())
					{
						return null;
					}
				throw schema.runtime.err.SchemaException.err();
			}
			/// <summary>
			/// These names match the strings the builder accepts and ToString prints, so a
			/// traversed value's variant name can be passed back into construction.
			/// </summary>
			public virtual string getVariantName()
			{
				if(this.owner.isUnregistered())
					{
						return "unregistered";
					}
				if(this.owner.isRegistered())
					{
						return "registered";
					}
				if(this.owner.isNoNeedToRegister())
					{
						return "noNeedToRegister";
					}
				throw schema.runtime.err.SchemaException.err();
			}
			public VariantTraverserImpl(RegistrationData owner)
			{
				this.owner = owner;
			    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
