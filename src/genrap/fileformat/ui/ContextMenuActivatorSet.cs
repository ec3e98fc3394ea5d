/*
 * Pairs a context menu type with a set of menu item activators as an immutable schema struct whose
 * two fields must both be non-null. The setters return new instances, and equality compares the
 * fields through their own eq methods. The hash combines both field hashes and is cached. Constr
 * fills the fields in order, menu then activators, each through the field type's own builder, and
 * dispose turns the results into a value through create. TraverserImpl gives generic schema
 * readers each field's traverser by index.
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
    public class ContextMenuActivatorSet : ImmObject
    {
        public static readonly Schema SCHEMA;
        public const System.String TYPE_NAME = "ContextMenuActivatorSet";
        private const System.Int32 TYPE_HASH = 308775867;
        /// <summary>
        /// Cache for GetHashCode; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly ContextMenuType menu;
        private readonly MenuItemActivators activators;

		private ContextMenuActivatorSet(ContextMenuType menu, MenuItemActivators activators) : base() 
		{
			this.hash = 0;
			this.menu = menu;
			this.activators = activators;
		}
		
		/// <summary>
		/// Both arguments are checked, so every instance has a non-null menu and activators;
		/// GetHashCode and TraverserImpl call methods on both.
		/// </summary>
		public static ContextMenuActivatorSet create(ContextMenuType menu, MenuItemActivators activators)
		{
			SchemaException.ensure(menu != null);
			SchemaException.ensure(activators != null);
			return new ContextMenuActivatorSet(menu, activators);
		}
		
		public virtual ContextMenuType getMenu()
		{
			return menu;
		}
		
		public virtual MenuItemActivators getActivators()
		{
			return activators;
		}
		
		/// <summary>
		/// Returns a new instance with the given menu and this instance's activators, leaving this
		/// one untouched.
		/// </summary>
		public virtual ContextMenuActivatorSet setMenu(ContextMenuType menu)
		{
			SchemaException.ensure(menu != null);
			return new ContextMenuActivatorSet(menu, activators);
		}
		
		/// <summary>
		/// Returns a new instance with the given activators and this instance's menu, leaving this
		/// one untouched.
		/// </summary>
		public virtual ContextMenuActivatorSet setActivators(MenuItemActivators activators)
		{
			SchemaException.ensure(activators != null);
			return new ContextMenuActivatorSet(menu, activators);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ContextMenuActivatorSet) && eq((ContextMenuActivatorSet) obj);
		}
		
		/// <summary>
		/// The same reference returns true at once. Otherwise both fields must match, and
		/// activators are compared only when the menus match.
		/// </summary>
		public virtual bool eq(ContextMenuActivatorSet obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqMenu(this, obj) && eqActivators(this, obj);
		}
		
		private static bool eqMenu(ContextMenuActivatorSet o1, ContextMenuActivatorSet o2)
		{
			ContextMenuType m1 = o1.getMenu();
			ContextMenuType m2 = o2.getMenu();
			// Delegates to ContextMenuType.eq when both are set; null on both sides counts as
			// equal.
			return m1 == null?m2 == null:m2 != null && m1.eq(m2);
		}
		
		private static bool eqActivators(ContextMenuActivatorSet o1, ContextMenuActivatorSet o2)
		{
			MenuItemActivators a1 = o1.getActivators();
			MenuItemActivators a2 = o2.getActivators();
			return a1 == null?a2 == null:a2 != null && a1.eq(a2);
		}
		
		/// <summary>
		/// The casts to System.Object select the object overload of append, giving output of the
		/// form {menu=..., activators=...}.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("menu=");
			sb.append((System.Object) getMenu());
			sb.append(", ");
			sb.append("activators=");
			sb.append((System.Object) getActivators());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// Computes (TYPE_HASH ^ (menu hash + -605850961)) ^ (activators hash + -53233330), with
		/// each + applied before its ^. A zero result is stored as TYPE_HASH so that 0 keeps
		/// meaning not computed. Caching is correct because both fields are readonly.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ this.menu.GetHashCode() + - 605850961;
				h = h ^ this.activators.GetHashCode() + - 53233330;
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
		
		static ContextMenuActivatorSet()
		{
			// Field order here, menu at index 0 and activators at index 1, is the order that
			// Constr fills and TraverserImpl reads.
			SCHEMA = new StructSchema(new SchemaField[]{new SchemaField("menu", ContextMenuType.SCHEMA, false), new SchemaField("activators", MenuItemActivators.SCHEMA, false)});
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
			/// Index of the next field to start: 0 before any field, 2 once both have been started.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Nested builder for the field in progress. Each is cleared once its value is moved
			/// into menuVal or activatorsVal.
			/// </summary>
			private ContextMenuType.Constr menuConstrOrNull;
			private MenuItemActivators.Constr activatorsConstrOrNull;
			private ContextMenuType menuVal;
			private MenuItemActivators activatorsVal;
			
			[JavaFlags(0x2)]
			public Constr() : base()
			{
				next = 0;
				isDone = false;
				menuConstrOrNull = null;
				activatorsConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ConstrImpl(this));
			}
			
			/// <summary>
			/// Works only after done; create checks again that both collected values are non-null.
			/// </summary>
			public virtual ContextMenuActivatorSet dispose()
			{
				SchemaException.ensure(isDone);
				return ContextMenuActivatorSet.create(menuVal, activatorsVal);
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
            /// Adapter that lets generic schema code fill the owning Constr field by field through
            /// the nested builders.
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
				/// Finishes the field at next - 1. At next 0 nothing was started, at next 1 the
				/// menu builder is disposed, and at next 2 the activators builder is; any larger
				/// value throws.
				/// </summary>
				private void  disposePrevious()
				{
					switch (owner.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0: 
							SchemaException.ensure(owner.menuConstrOrNull != null);
							owner.menuVal = owner.menuConstrOrNull.dispose();
							owner.menuConstrOrNull = null;
							break;
						
						case 1: 
							SchemaException.ensure(owner.activatorsConstrOrNull != null);
							owner.activatorsVal = owner.activatorsConstrOrNull.dispose();
							owner.activatorsConstrOrNull = null;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Trace: on the first call next goes from 0 to 1 and a ContextMenuType builder is
				/// returned for the caller to fill. On the second call that builder is disposed
				/// into menuVal, next goes from 1 to 2, and a MenuItemActivators builder is
				/// returned. A third call finishes activators and then throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch ((owner.next++))
					{
						
						case 0: 
							owner.menuConstrOrNull = ContextMenuType.constructor();
							return owner.menuConstrOrNull.asUntyped();
						
						case 1: 
							owner.activatorsConstrOrNull = MenuItemActivators.constructor();
							return owner.activatorsConstrOrNull.asUntyped();
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Throws for every index because neither field is optional. The earlier field is
				/// still finished and next advanced before the throw.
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
				/// Always throws, since neither field is skipped to a default.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Requires that done has not run and that both fields were started, with next
				/// equal to 2. It then disposes the activators builder, so both values are in place
				/// before isDone is set.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(owner.isDone ^ true);
					SchemaException.ensure(owner.next == 2);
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
        /// Read-only view of one ContextMenuActivatorSet for generic schema traversal.
        /// </summary>
        [InnerAttribute()]
        [JavaFlags(0x20)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class TraverserImpl : schema.runtime.accessors.traversers.StructTraverser
		{
			[JavaFlags(0x8002)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ContextMenuActivatorSet target;
			
			/// <summary>
			/// Index 0 returns the menu's traverser and index 1 the activators' traverser, matching
			/// SCHEMA order; any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return target.getMenu().traverser();
					
					case 1: 
						return target.getActivators().traverser();
					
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
			
			public TraverserImpl(ContextMenuActivatorSet target)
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
