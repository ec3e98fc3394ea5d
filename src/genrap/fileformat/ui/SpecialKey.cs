/*
 * Models a closed set of keyboard keys as an immutable tagged value: an integer variant from 0 to
 * 28 plus, only for the ordinary key (27), a string payload. SpecialKey instances come from static
 * create methods, and every variant except ordinary reuses one shared instance. Constr and its
 * VariantBuilder assemble a key step by step from variant names: choose exactly one variant, call
 * done, then dispose to get the key. VariantAccessor goes the other way, exposing a key's variant
 * name and optional string payload to a SchemaTraverser. Constr.chosen and SpecialKey.variant use
 * the same numbering, which is what lets done map a chosen name back to the right factory.
 */
namespace genrap.fileformat.ui
{
	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.lang;
	using schema.runtime;
	using schema.runtime.accessors;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using ocean.common;

	/// <summary>
	/// Instances never change after construction except for the lazily cached hash, so the shared
	/// constants can be handed out freely and compared by value through eq and Equals.
	/// </summary>
	public class SpecialKey : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(SpecialKey));
		
		/// <summary>
		/// Mutable builder for one SpecialKey. The order is: pick a variant once through a
		/// VariantBuilder, call done once, then dispose. Each step checks the state the previous
		/// step left behind.
		/// </summary>
		public class Constr
		{
		
			/// <summary>
			/// A chosen value of -1 means no variant has been picked yet. Both variant-choosing
			/// methods require it, and done throws if it is still -1.
			/// </summary>
			public Constr()
			{
				this.ordinaryConstr = null;
				this.chosen = (-1);
				this.resultOrNull = null;
			}
			
			/// <summary>
			/// Every call makes a new VariantBuilder, but each one writes into this same Constr, so
			/// all of them share the single choice and the single result.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new Constr.VariantBuilder(this));
			}

			/// <summary>
			/// Fails the ensure check until done has stored a result. Calling it again returns the
			/// same key, because resultOrNull is never cleared.
			/// </summary>
			public virtual SpecialKey dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
			
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			
			/// <summary>
			/// Carries out the variant-choosing and finishing steps for its owner Constr. It keeps
			/// no state of its own apart from the owner reference.
			/// </summary>
			public class VariantBuilder : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;
				
				/// <summary>
				/// Handles the one variant that carries data. Any other name, including the
				/// payload-less ones, throws, and so does a second choice once chosen is no longer
				/// -1.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(String variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					if (StringImpl.equals(variantName, "ordinary"))
					{
						this.owner.chosen = 27;
						// The nested constructor is returned to the caller to fill in. done later
						// reads its string back through dispose().asString(), so it must be
						// completed before done is called.
						this.owner.ordinaryConstr = SimpleConstr.create();
						return new UntypedConstr(this.owner.ordinaryConstr);
					}
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Handles the payload-less variants. Names are matched exactly and
				/// case-sensitively, so "PageUp" or "ordinary" both reach the final throw.
				/// </summary>
				public virtual void untypedVariantConstr(String variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					// Each code here equals the variant number used by the matching SpecialKey
					// constant; for example, "tab" stores 4 and done then returns CONST_TAB, whose
					// variant is also 4.
					if (StringImpl.equals(variantName, "enter"))
					{
						this.owner.chosen = 0;
					}
					else if (StringImpl.equals(variantName, "insert"))
					{
						this.owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName, "delete"))
					{
						this.owner.chosen = 2;
					}
					else if (StringImpl.equals(variantName, "backspace"))
					{
						this.owner.chosen = 3;
					}
					else if (StringImpl.equals(variantName, "tab"))
					{
						this.owner.chosen = 4;
					}
					else if (StringImpl.equals(variantName, "home"))
					{
						this.owner.chosen = 5;
					}
					else if (StringImpl.equals(variantName, "end"))
					{
						this.owner.chosen = 6;
					}
					else if (StringImpl.equals(variantName, "pageUp"))
					{
						this.owner.chosen = 7;
					}
					else if (StringImpl.equals(variantName, "pageDown"))
					{
						this.owner.chosen = 8;
					}
					else if (StringImpl.equals(variantName, "left"))
					{
						this.owner.chosen = 9;
					}
					else if (StringImpl.equals(variantName, "right"))
					{
						this.owner.chosen = 10;
					}
					else if (StringImpl.equals(variantName, "up"))
					{
						this.owner.chosen = 11;
					}
					else if (StringImpl.equals(variantName, "down"))
					{
						this.owner.chosen = 12;
					}
					else if (StringImpl.equals(variantName, "spacebar"))
					{
						this.owner.chosen = 13;
					}
					else if (StringImpl.equals(variantName, "f1"))
					{
						this.owner.chosen = 14;
					}
					else if (StringImpl.equals(variantName, "f2"))
					{
						this.owner.chosen = 15;
					}
					else if (StringImpl.equals(variantName, "f3"))
					{
						this.owner.chosen = 16;
					}
					else if (StringImpl.equals(variantName, "f4"))
					{
						this.owner.chosen = 17;
					}
					else if (StringImpl.equals(variantName, "f5"))
					{
						this.owner.chosen = 18;
					}
					else if (StringImpl.equals(variantName, "f6"))
					{
						this.owner.chosen = 19;
					}
					else if (StringImpl.equals(variantName, "f7"))
					{
						this.owner.chosen = 20;
					}
					else if (StringImpl.equals(variantName, "f8"))
					{
						this.owner.chosen = 21;
					}
					else if (StringImpl.equals(variantName, "f9"))
					{
						this.owner.chosen = 22;
					}
					else if (StringImpl.equals(variantName, "f10"))
					{
						this.owner.chosen = 23;
					}
					else if (StringImpl.equals(variantName, "f11"))
					{
						this.owner.chosen = 24;
					}
					else if (StringImpl.equals(variantName, "f12"))
					{
						this.owner.chosen = 25;
					}
					else if (StringImpl.equals(variantName, "escape"))
					{
						this.owner.chosen = 26;
					}
					else if (StringImpl.equals(variantName, "unknownVariant"))
					{
						this.owner.chosen = 28;
					}
					else
					{
						throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Turns the stored code into a key. The ensure check allows only one successful
				/// call per Constr; a second call fails even if nothing else has changed.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(this.owner.resultOrNull == null);
					if (this.owner.chosen == 0)
					{
						this.owner.resultOrNull = SpecialKey.createEnter();
					}
					else if (this.owner.chosen == 1)
					{
						this.owner.resultOrNull = SpecialKey.createInsert();
					}
					else if (this.owner.chosen == 2)
					{
						this.owner.resultOrNull = SpecialKey.createDelete();
					}
					else if (this.owner.chosen == 3)
					{
						this.owner.resultOrNull = SpecialKey.createBackspace();
					}
					else if (this.owner.chosen == 4)
					{
						this.owner.resultOrNull = SpecialKey.createTab();
					}
					else if (this.owner.chosen == 5)
					{
						this.owner.resultOrNull = SpecialKey.createHome();
					}
					else if (this.owner.chosen == 6)
					{
						this.owner.resultOrNull = SpecialKey.createEnd();
					}
					else if (this.owner.chosen == 7)
					{
						this.owner.resultOrNull = SpecialKey.createPageUp();
					}
					else if (this.owner.chosen == 8)
					{
						this.owner.resultOrNull = SpecialKey.createPageDown();
					}
					else if (this.owner.chosen == 9)
					{
						this.owner.resultOrNull = SpecialKey.createLeft();
					}
					else if (this.owner.chosen == 10)
					{
						this.owner.resultOrNull = SpecialKey.createRight();
					}
					else if (this.owner.chosen == 11)
					{
						this.owner.resultOrNull = SpecialKey.createUp();
					}
					else if (this.owner.chosen == 12)
					{
						this.owner.resultOrNull = SpecialKey.createDown();
					}
					else if (this.owner.chosen == 13)
					{
						this.owner.resultOrNull = SpecialKey.createSpacebar();
					}
					else if (this.owner.chosen == 14)
					{
						this.owner.resultOrNull = SpecialKey.createF1();
					}
					else if (this.owner.chosen == 15)
					{
						this.owner.resultOrNull = SpecialKey.createF2();
					}
					else if (this.owner.chosen == 16)
					{
						this.owner.resultOrNull = SpecialKey.createF3();
					}
					else if (this.owner.chosen == 17)
					{
						this.owner.resultOrNull = SpecialKey.createF4();
					}
					else if (this.owner.chosen == 18)
					{
						this.owner.resultOrNull = SpecialKey.createF5();
					}
					else if (this.owner.chosen == 19)
					{
						this.owner.resultOrNull = SpecialKey.createF6();
					}
					else if (this.owner.chosen == 20)
					{
						this.owner.resultOrNull = SpecialKey.createF7();
					}
					else if (this.owner.chosen == 21)
					{
						this.owner.resultOrNull = SpecialKey.createF8();
					}
					else if (this.owner.chosen == 22)
					{
						this.owner.resultOrNull = SpecialKey.createF9();
					}
					else if (this.owner.chosen == 23)
					{
						this.owner.resultOrNull = SpecialKey.createF10();
					}
					else if (this.owner.chosen == 24)
					{
						this.owner.resultOrNull = SpecialKey.createF11();
					}
					else if (this.owner.chosen == 25)
					{
						this.owner.resultOrNull = SpecialKey.createF12();
					}
					else if (this.owner.chosen == 26)
					{
						this.owner.resultOrNull = SpecialKey.createEscape();
					}
					else if (this.owner.chosen == 27)
					{
						this.owner.resultOrNull = SpecialKey.createOrdinary(this.owner.ordinaryConstr.dispose().asString());
					}
					else if (this.owner.chosen == 28)
					{
						this.owner.resultOrNull = SpecialKey.createUnknownVariant();
					}
					else
					{
						throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Keeps a reference to the owner rather than copying it, which is why choices made
				/// through this builder show up in the owner's fields.
				/// </summary>
				public VariantBuilder(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
						ObjectImpl.getClass(owner);
				}
				
				
				public new virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
				
			}
			
			/// <summary>
			/// Non-null only after typedVariantConstr picked ordinary; it holds the payload that is
			/// still being built.
			/// </summary>
			private SimpleConstr ordinaryConstr;
			
			/// <summary>
			/// Variant code chosen so far, or -1 if none. It uses the same 0–28 numbering as
			/// SpecialKey.variant.
			/// </summary>
			private int chosen;
			
			/// <summary>
			/// Stays null until done succeeds; dispose depends on it being set.
			/// </summary>
			private SpecialKey resultOrNull;
		}
		
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		
		/// <summary>
		/// Read-only view of one key for schema traversal. Both methods test the variants in the
		/// same fixed order as the class's predicates.
		/// </summary>
		public class VariantAccessor : VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private SpecialKey key;
			
			/// <summary>
			/// Only the ordinary variant has a value to expose, wrapped as a string SimpleVal. Each
			/// payload-less variant, unknownVariant included, returns null instead of a traverser.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (this.key.isEnter())
				{
					return null;
				}
				else if (this.key.isInsert())
				{
					return null;
				}
				else if (this.key.isDelete())
				{
					return null;
				}
				else if (this.key.isBackspace())
				{
					return null;
				}
				else if (this.key.isTab())
				{
					return null;
				}
				else if (this.key.isHome())
				{
					return null;
				}
				else if (this.key.isEnd())
				{
					return null;
				}
				else if (this.key.isPageUp())
				{
					return null;
				}
				else if (this.key.isPageDown())
				{
					return null;
				}
				else if (this.key.isLeft())
				{
					return null;
				}
				else if (this.key.isRight())
				{
					return null;
				}
				else if (this.key.isUp())
				{
					return null;
				}
				else if (this.key.isDown())
				{
					return null;
				}
				else if (this.key.isSpacebar())
				{
					return null;
				}
				else if (this.key.isF1())
				{
					return null;
				}
				else if (this.key.isF2())
				{
					return null;
				}
				else if (this.key.isF3())
				{
					return null;
				}
				else if (this.key.isF4())
				{
					return null;
				}
				else if (this.key.isF5())
				{
					return null;
				}
				else if (this.key.isF6())
				{
					return null;
				}
				else if (this.key.isF7())
				{
					return null;
				}
				else if (this.key.isF8())
				{
					return null;
				}
				else if (this.key.isF9())
				{
					return null;
				}
				else if (this.key.isF10())
				{
					return null;
				}
				else if (this.key.isF11())
				{
					return null;
				}
				else if (this.key.isF12())
				{
					return null;
				}
				else if (this.key.isEscape())
				{
					return null;
				}
				else if (this.key.isOrdinary())
				{
					return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.key.asOrdinary()));
				}
				else if (this.key.isUnknownVariant())
				{
					return null;
				}
				throw SchemaException.err();
			}
			
			/// <summary>
			/// Returns exactly the names that VariantBuilder accepts, so a name read here can be
			/// passed back through the builder to rebuild an equal key.
			/// </summary>
			public virtual String getVariantName()
			{
				if (this.key.isEnter())
				{
					return "enter";
				}
				else if (this.key.isInsert())
				{
					return "insert";
				}
				else if (this.key.isDelete())
				{
					return "delete";
				}
				else if (this.key.isBackspace())
				{
					return "backspace";
				}
				else if (this.key.isTab())
				{
					return "tab";
				}
				else if (this.key.isHome())
				{
					return "home";
				}
				else if (this.key.isEnd())
				{
					return "end";
				}
				else if (this.key.isPageUp())
				{
					return "pageUp";
				}
				else if (this.key.isPageDown())
				{
					return "pageDown";
				}
				else if (this.key.isLeft())
				{
					return "left";
				}
				else if (this.key.isRight())
				{
					return "right";
				}
				else if (this.key.isUp())
				{
					return "up";
				}
				else if (this.key.isDown())
				{
					return "down";
				}
				else if (this.key.isSpacebar())
				{
					return "spacebar";
				}
				else if (this.key.isF1())
				{
					return "f1";
				}
				else if (this.key.isF2())
				{
					return "f2";
				}
				else if (this.key.isF3())
				{
					return "f3";
				}
				else if (this.key.isF4())
				{
					return "f4";
				}
				else if (this.key.isF5())
				{
					return "f5";
				}
				else if (this.key.isF6())
				{
					return "f6";
				}
				else if (this.key.isF7())
				{
					return "f7";
				}
				else if (this.key.isF8())
				{
					return "f8";
				}
				else if (this.key.isF9())
				{
					return "f9";
				}
				else if (this.key.isF10())
				{
					return "f10";
				}
				else if (this.key.isF11())
				{
					return "f11";
				}
				else if (this.key.isF12())
				{
					return "f12";
				}
				else if (this.key.isEscape())
				{
					return "escape";
				}
				else if (this.key.isOrdinary())
				{
					return "ordinary";
				}
				else if (this.key.isUnknownVariant())
				{
					return "unknownVariant";
				}
				// Reached only if variant lies outside 0–28. The creation paths shown here only
				// ever pass values in that range.
				throw SchemaException.err();
			}
			
			public VariantAccessor(SpecialKey key)
			{
				this.key = key;
				if (key == null)
					ObjectImpl.getClass(key);
			}
			
			
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
		}
		
		/// <summary>
		/// Public type name string; this class itself does not read it.
		/// </summary>
		public const String TYPE_NAME = "SpecialKey";
		
		/// <summary>
		/// Mixed into hash codes of payload-less keys, and used in place of any hash that would
		/// otherwise come out as 0.
		/// </summary>
		private const int TYPE_HASH = 0x3B55DB06;
		
		/// <summary>
		/// A value of 0 means not computed yet; GetHashCode never stores 0, so the cache is filled
		/// at most once per instance.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// One shared instance per payload-less variant, so every create call for that key returns
		/// the same object.
		/// </summary>
		private static readonly SpecialKey CONST_ENTER = new SpecialKey(0);
		
		private static readonly SpecialKey CONST_INSERT = new SpecialKey(1);
		
		private static readonly SpecialKey CONST_DELETE = new SpecialKey(2);
		
		private static readonly SpecialKey CONST_BACKSPACE = new SpecialKey(3);
		
		private static readonly SpecialKey CONST_TAB = new SpecialKey(4);
		
		private static readonly SpecialKey CONST_HOME = new SpecialKey(5);
		
		private static readonly SpecialKey CONST_END = new SpecialKey(6);
		
		private static readonly SpecialKey CONST_PAGEUP = new SpecialKey(7);
		
		private static readonly SpecialKey CONST_PAGEDOWN = new SpecialKey(8);
		
		private static readonly SpecialKey CONST_LEFT = new SpecialKey(9);
		
		private static readonly SpecialKey CONST_RIGHT = new SpecialKey(10);
		
		private static readonly SpecialKey CONST_UP = new SpecialKey(11);
		
		private static readonly SpecialKey CONST_DOWN = new SpecialKey(12);
		
		private static readonly SpecialKey CONST_SPACEBAR = new SpecialKey(13);
		
		private static readonly SpecialKey CONST_F1 = new SpecialKey(14);
		
		private static readonly SpecialKey CONST_F2 = new SpecialKey(15);
		
		private static readonly SpecialKey CONST_F3 = new SpecialKey(16);
		
		private static readonly SpecialKey CONST_F4 = new SpecialKey(17);
		
		private static readonly SpecialKey CONST_F5 = new SpecialKey(18);
		
		private static readonly SpecialKey CONST_F6 = new SpecialKey(19);
		
		private static readonly SpecialKey CONST_F7 = new SpecialKey(20);
		
		private static readonly SpecialKey CONST_F8 = new SpecialKey(21);
		
		private static readonly SpecialKey CONST_F9 = new SpecialKey(22);
		
		private static readonly SpecialKey CONST_F10 = new SpecialKey(23);
		
		private static readonly SpecialKey CONST_F11 = new SpecialKey(24);
		
		private static readonly SpecialKey CONST_F12 = new SpecialKey(25);
		
		private static readonly SpecialKey CONST_ESCAPE = new SpecialKey(26);
		
		/// <summary>
		/// Variant 27 has no shared constant because every ordinary key carries its own string and
		/// is built by createOrdinary.
		/// </summary>
		private static readonly SpecialKey CONST_UNKNOWNVARIANT = new SpecialKey(28);
		
		/// <summary>
		/// Which key this is: 0–26 for the named keys, 27 for ordinary, 28 for unknownVariant.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// The string payload for variant 27; null for all other variants.
		/// </summary>
		private readonly Object value;
		
		/// <summary>
		/// Used only for payload-less variants, which leaves value null; eq and GetHashCode rely on
		/// that null.
		/// </summary>
		private SpecialKey(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Rejects a null payload, so an ordinary key always has a string and asOrdinary never
		/// returns null.
		/// </summary>
		private SpecialKey(int variant, Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// Each of these factories returns the matching shared constant, so two keys from the same
		/// factory are the same object and the reference check in eq succeeds at once.
		/// </summary>
		public static SpecialKey createEnter()
		{
			return SpecialKey.CONST_ENTER;
		}
		public static SpecialKey createInsert()
		{
			return SpecialKey.CONST_INSERT;
		}
		public static SpecialKey createDelete()
		{
			return SpecialKey.CONST_DELETE;
		}
		public static SpecialKey createBackspace()
		{
			return SpecialKey.CONST_BACKSPACE;
		}
		public static SpecialKey createTab()
		{
			return SpecialKey.CONST_TAB;
		}
		public static SpecialKey createHome()
		{
			return SpecialKey.CONST_HOME;
		}
		public static SpecialKey createEnd()
		{
			return SpecialKey.CONST_END;
		}
		public static SpecialKey createPageUp()
		{
			return SpecialKey.CONST_PAGEUP;
		}
		public static SpecialKey createPageDown()
		{
			return SpecialKey.CONST_PAGEDOWN;
		}
		public static SpecialKey createLeft()
		{
			return SpecialKey.CONST_LEFT;
		}
		public static SpecialKey createRight()
		{
			return SpecialKey.CONST_RIGHT;
		}
		public static SpecialKey createUp()
		{
			return SpecialKey.CONST_UP;
		}
		public static SpecialKey createDown()
		{
			return SpecialKey.CONST_DOWN;
		}
		public static SpecialKey createSpacebar()
		{
			return SpecialKey.CONST_SPACEBAR;
		}
		public static SpecialKey createF1()
		{
			return SpecialKey.CONST_F1;
		}
		public static SpecialKey createF2()
		{
			return SpecialKey.CONST_F2;
		}
		public static SpecialKey createF3()
		{
			return SpecialKey.CONST_F3;
		}
		public static SpecialKey createF4()
		{
			return SpecialKey.CONST_F4;
		}
		public static SpecialKey createF5()
		{
			return SpecialKey.CONST_F5;
		}
		public static SpecialKey createF6()
		{
			return SpecialKey.CONST_F6;
		}
		public static SpecialKey createF7()
		{
			return SpecialKey.CONST_F7;
		}
		public static SpecialKey createF8()
		{
			return SpecialKey.CONST_F8;
		}
		public static SpecialKey createF9()
		{
			return SpecialKey.CONST_F9;
		}
		public static SpecialKey createF10()
		{
			return SpecialKey.CONST_F10;
		}
		public static SpecialKey createF11()
		{
			return SpecialKey.CONST_F11;
		}
		public static SpecialKey createF12()
		{
			return SpecialKey.CONST_F12;
		}
		public static SpecialKey createEscape()
		{
			return SpecialKey.CONST_ESCAPE;
		}
		/// <summary>
		/// Makes a new instance on every call, so two ordinary keys with equal strings are equal by
		/// eq but are not the same object. A null argument fails the constructor's ensure check.
		/// </summary>
		public static SpecialKey createOrdinary(String value)
		{
			return new SpecialKey(27, value);
		}
		public static SpecialKey createUnknownVariant()
		{
			return SpecialKey.CONST_UNKNOWNVARIANT;
		}
		/// <summary>
		/// Each predicate compares variant with one fixed code, so exactly one of them is true for
		/// any key made through the shown factories.
		/// </summary>
		public virtual bool isEnter()
		{
			return this.variant == 0;
		}
		public virtual bool isInsert()
		{
			return this.variant == 1;
		}
		public virtual bool isDelete()
		{
			return this.variant == 2;
		}
		public virtual bool isBackspace()
		{
			return this.variant == 3;
		}
		public virtual bool isTab()
		{
			return this.variant == 4;
		}
		public virtual bool isHome()
		{
			return this.variant == 5;
		}
		public virtual bool isEnd()
		{
			return this.variant == 6;
		}
		public virtual bool isPageUp()
		{
			return this.variant == 7;
		}
		public virtual bool isPageDown()
		{
			return this.variant == 8;
		}
		public virtual bool isLeft()
		{
			return this.variant == 9;
		}
		public virtual bool isRight()
		{
			return this.variant == 10;
		}
		public virtual bool isUp()
		{
			return this.variant == 11;
		}
		public virtual bool isDown()
		{
			return this.variant == 12;
		}
		public virtual bool isSpacebar()
		{
			return this.variant == 13;
		}
		public virtual bool isF1()
		{
			return this.variant == 14;
		}
		public virtual bool isF2()
		{
			return this.variant == 15;
		}
		public virtual bool isF3()
		{
			return this.variant == 16;
		}
		public virtual bool isF4()
		{
			return this.variant == 17;
		}
		public virtual bool isF5()
		{
			return this.variant == 18;
		}
		public virtual bool isF6()
		{
			return this.variant == 19;
		}
		public virtual bool isF7()
		{
			return this.variant == 20;
		}
		public virtual bool isF8()
		{
			return this.variant == 21;
		}
		public virtual bool isF9()
		{
			return this.variant == 22;
		}
		public virtual bool isF10()
		{
			return this.variant == 23;
		}
		public virtual bool isF11()
		{
			return this.variant == 24;
		}
		public virtual bool isF12()
		{
			return this.variant == 25;
		}
		public virtual bool isEscape()
		{
			return this.variant == 26;
		}
		public virtual bool isOrdinary()
		{
			return this.variant == 27;
		}
		/// <summary>
		/// Fails the ensure check on any other variant, so callers should test isOrdinary first or
		/// be ready for the exception.
		/// </summary>
		public virtual String asOrdinary()
		{
			SchemaException.ensure(this.isOrdinary());
			return (String) this.value;
		}
		public virtual bool isUnknownVariant()
		{
			return this.variant == 28;
		}
		/// <summary>
		/// Goes through every known variant and returns as soon as one matches. It throws only for
		/// a variant outside the known set, so a successful return confirms the key's tag is valid.
		/// </summary>
		public virtual void match()
		{
			if (this.isEnter())
			{
				return;
			}
			if (this.isInsert())
			{
				return;
			}
			if (this.isDelete())
			{
				return;
			}
			if (this.isBackspace())
			{
				return;
			}
			if (this.isTab())
			{
				return;
			}
			if (this.isHome())
			{
				return;
			}
			if (this.isEnd())
			{
				return;
			}
			if (this.isPageUp())
			{
				return;
			}
			if (this.isPageDown())
			{
				return;
			}
			if (this.isLeft())
			{
				return;
			}
			if (this.isRight())
			{
				return;
			}
			if (this.isUp())
			{
				return;
			}
			if (this.isDown())
			{
				return;
			}
			if (this.isSpacebar())
			{
				return;
			}
			if (this.isF1())
			{
				return;
			}
			if (this.isF2())
			{
				return;
			}
			if (this.isF3())
			{
				return;
			}
			if (this.isF4())
			{
				return;
			}
			if (this.isF5())
			{
				return;
			}
			if (this.isF6())
			{
				return;
			}
			if (this.isF7())
			{
				return;
			}
			if (this.isF8())
			{
				return;
			}
			if (this.isF9())
			{
				return;
			}
			if (this.isF10())
			{
				return;
			}
			if (this.isF11())
			{
				return;
			}
			if (this.isF12())
			{
				return;
			}
			if (this.isEscape())
			{
				return;
			}
			if (this.isOrdinary())
			{
				return;
			}
			if (this.isUnknownVariant())
			{
				return;
			}
			// Builds its exception from this key, unlike the SchemaException thrown by ToString
			// and the accessor.
			throw Err.errM(this);
		}
		/// <summary>
		/// Same walk as match, but for ordinary it also reads the payload through asOrdinary, which
		/// re-checks the variant.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isEnter())
			{
				return;
			}
			if (this.isInsert())
			{
				return;
			}
			if (this.isDelete())
			{
				return;
			}
			if (this.isBackspace())
			{
				return;
			}
			if (this.isTab())
			{
				return;
			}
			if (this.isHome())
			{
				return;
			}
			if (this.isEnd())
			{
				return;
			}
			if (this.isPageUp())
			{
				return;
			}
			if (this.isPageDown())
			{
				return;
			}
			if (this.isLeft())
			{
				return;
			}
			if (this.isRight())
			{
				return;
			}
			if (this.isUp())
			{
				return;
			}
			if (this.isDown())
			{
				return;
			}
			if (this.isSpacebar())
			{
				return;
			}
			if (this.isF1())
			{
				return;
			}
			if (this.isF2())
			{
				return;
			}
			if (this.isF3())
			{
				return;
			}
			if (this.isF4())
			{
				return;
			}
			if (this.isF5())
			{
				return;
			}
			if (this.isF6())
			{
				return;
			}
			if (this.isF7())
			{
				return;
			}
			if (this.isF8())
			{
				return;
			}
			if (this.isF9())
			{
				return;
			}
			if (this.isF10())
			{
				return;
			}
			if (this.isF11())
			{
				return;
			}
			if (this.isF12())
			{
				return;
			}
			if (this.isEscape())
			{
				return;
			}
			if (this.isOrdinary())
			{
				this.asOrdinary();
				return;
			}
			if (this.isUnknownVariant())
			{
				return;
			}
			throw Err.errM(this);
		}
		/// <summary>
		/// Uses the same names as getVariantName, except that ordinary shows its payload in
		/// parentheses.
		/// </summary>
		public override String ToString()
		{
			if (this.isEnter())
			{
				return "enter";
			}
			if (this.isInsert())
			{
				return "insert";
			}
			if (this.isDelete())
			{
				return "delete";
			}
			if (this.isBackspace())
			{
				return "backspace";
			}
			if (this.isTab())
			{
				return "tab";
			}
			if (this.isHome())
			{
				return "home";
			}
			if (this.isEnd())
			{
				return "end";
			}
			if (this.isPageUp())
			{
				return "pageUp";
			}
			if (this.isPageDown())
			{
				return "pageDown";
			}
			if (this.isLeft())
			{
				return "left";
			}
			if (this.isRight())
			{
				return "right";
			}
			if (this.isUp())
			{
				return "up";
			}
			if (this.isDown())
			{
				return "down";
			}
			if (this.isSpacebar())
			{
				return "spacebar";
			}
			if (this.isF1())
			{
				return "f1";
			}
			if (this.isF2())
			{
				return "f2";
			}
			if (this.isF3())
			{
				return "f3";
			}
			if (this.isF4())
			{
				return "f4";
			}
			if (this.isF5())
			{
				return "f5";
			}
			if (this.isF6())
			{
				return "f6";
			}
			if (this.isF7())
			{
				return "f7";
			}
			if (this.isF8())
			{
				return "f8";
			}
			if (this.isF9())
			{
				return "f9";
			}
			if (this.isF10())
			{
				return "f10";
			}
			if (this.isF11())
			{
				return "f11";
			}
			if (this.isF12())
			{
				return "f12";
			}
			if (this.isEscape())
			{
				return "escape";
			}
			if (this.isOrdinary())
			{
				// For example, an ordinary key holding "x" prints as ordinary(x).
				return "ordinary" + "(" + this.asOrdinary() + ")";
			}
			if (this.isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}
		/// <summary>
		/// Keys are equal when they share a variant and either both payloads are null or the
		/// payloads are equal by Equals. A null argument gives false.
		/// </summary>
		public virtual bool eq(SpecialKey obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((Object) this == (Object) obj)
			{
				return true;
			}
			// Different variants are never equal, even though ordinary is the only variant that
			// can have a payload.
			if (this.variant == obj.variant)
			{
				Object o;
				o = this.value;
				// A null payload here means a payload-less variant. Since the variants already
				// match, obj.value is then null too.
				if (o == null)
				{
					return obj.value == null;
				}
				return obj.value != null && o.Equals(obj.value);
			}
			return false;
		}
		/// <summary>
		/// Accepts any object; anything that is not a SpecialKey is unequal, and a SpecialKey goes
		/// through eq.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (obj is SpecialKey && this.eq((SpecialKey) obj))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Computed on first use and cached in hash. Equal keys get equal codes because the code
		/// depends only on variant and the payload's hash.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int k;
				// The variant is spread by a quadratic: 0 gives 1601, 1 gives 1*(1-79)+1601 =
				// 1523, 27 gives 27*(-52)+1601 = 197, and 28 gives 28*(-51)+1601 = 173.
				k = (this.variant * (this.variant - 79) + 1601);
				int j;
				Object o;
				if ((o = this.value) != null)
				{
					j = (k ^ (o is String? StringImpl.hashCode((String) o) : ObjectImpl.hashCode(o)));
				}
				else
				{
					j = (k ^ TYPE_HASH);
				}
				// Replacing 0 with TYPE_HASH keeps 0 free to mean not computed. Without this, a
				// key whose mix came out as 0 would be rehashed on every call.
				this.hash = (j != 0? j : TYPE_HASH);
			}
			return this.hash;
		}
		/// <summary>
		/// Wraps a new VariantAccessor each time, so traversal reads this key's variant and payload
		/// without copying them.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantAccessor(this));
		}
		
		/// <summary>
		/// Static field initializers run before this body, so the objects stored here are the
		/// constants that the create methods later return.
		/// </summary>
		static SpecialKey()
		{
			SpecialKey.CONST_ENTER = new SpecialKey(0);
			SpecialKey.CONST_INSERT = new SpecialKey(1);
			SpecialKey.CONST_DELETE = new SpecialKey(2);
			SpecialKey.CONST_BACKSPACE = new SpecialKey(3);
			SpecialKey.CONST_TAB = new SpecialKey(4);
			SpecialKey.CONST_HOME = new SpecialKey(5);
			SpecialKey.CONST_END = new SpecialKey(6);
			SpecialKey.CONST_PAGEUP = new SpecialKey(7);
			SpecialKey.CONST_PAGEDOWN = new SpecialKey(8);
			SpecialKey.CONST_LEFT = new SpecialKey(9);
			SpecialKey.CONST_RIGHT = new SpecialKey(10);
			SpecialKey.CONST_UP = new SpecialKey(11);
			SpecialKey.CONST_DOWN = new SpecialKey(12);
			SpecialKey.CONST_SPACEBAR = new SpecialKey(13);
			SpecialKey.CONST_F1 = new SpecialKey(14);
			SpecialKey.CONST_F2 = new SpecialKey(15);
			SpecialKey.CONST_F3 = new SpecialKey(16);
			SpecialKey.CONST_F4 = new SpecialKey(17);
			SpecialKey.CONST_F5 = new SpecialKey(18);
			SpecialKey.CONST_F6 = new SpecialKey(19);
			SpecialKey.CONST_F7 = new SpecialKey(20);
			SpecialKey.CONST_F8 = new SpecialKey(21);
			SpecialKey.CONST_F9 = new SpecialKey(22);
			SpecialKey.CONST_F10 = new SpecialKey(23);
			SpecialKey.CONST_F11 = new SpecialKey(24);
			SpecialKey.CONST_F12 = new SpecialKey(25);
			SpecialKey.CONST_ESCAPE = new SpecialKey(26);
			SpecialKey.CONST_UNKNOWNVARIANT = new SpecialKey(28);
		}
		/// <summary>
		/// Entry point for building a key by name. Each call gives a fresh builder whose state
		/// starts as unchosen.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}
	}
}
