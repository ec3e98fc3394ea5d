/*
 * Models a tagged choice of five variants numbered 0 to 4. Variants 0 to 3 carry no data and are
 * served as shared static instances, while variant 4 wraps a CustomOptions payload. The create
 * methods pick the variant, the is methods test the tag, and asCustom reads the payload only after
 * checking the tag. match, matchUnpack and ToString walk the variants in the same order and raise
 * an error for a tag outside that range. Equality compares the tag and the payload, and the hash
 * is cached in the only mutable field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
using System;
using java.util;
using genrap.melvoro.types;
namespace genrap.melvoro.types
{
	/// <summary>
	/// 
	///     Typ wyliczeniowy, określający tryb widoku melvoro.UFSGroups.
	///   
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFSWorkingMode : ImmObject
	{
		
		/// <summary>
		/// Used for the four payload-less variants; value stays null, and eq and GetHashCode both
		/// treat a null value as a case of its own.
		/// </summary>
		private UFSWorkingMode(int variant): base()
		{
			this.hash = 0;
			
			this.variant = variant;
			this.value = null;
		}
		
		private UFSWorkingMode(int variant, System.Object value)
		{
			this.hash = 0;
			
			// The payload-carrying variant requires a non-null value, so createCustom(null) is
			// checked here rather than later in asCustom.
			SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		}
		
		public static UFSWorkingMode  createFullEdit()
		{
			
			// Returns the same static instance on every call, so these four variants can be
			// compared by reference as well as with eq.
			return CONST_FULLEDIT;
		}
		
		public static UFSWorkingMode  createWithReady()
		{
			
			return CONST_WITHREADY;
		}
		
		public static UFSWorkingMode  createReadOnly()
		{
			
			return CONST_READONLY;
		}
		
		public static UFSWorkingMode  createOnlyUFN()
		{
			
			return CONST_ONLYUFN;
		}
		
		public static UFSWorkingMode  createCustom(CustomOptions value)
		{
			
			// Unlike the other create methods, this allocates a new instance each time; two custom
			// modes are equal only when their CustomOptions are Equal.
			return new UFSWorkingMode(4, value);
		}
		
		public static UFSWorkingMode  mkCustom(bool differentIconsForUFNames, AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, ShowUFNames showUFNames, bool showFun, bool showStack, ShowParams showParams, ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove, bool showFuncHierarchy)
		{
			
			// Passes the fourteen arguments to CustomOptions.create in the same order, then wraps
			// the result as variant 4.
			return UFSWorkingMode.createCustom(CustomOptions.create(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove, showFuncHierarchy));
		}
		
		public virtual bool  isFullEdit()
		{
			return (this.variant == 0);
		}
		
		public virtual bool  isWithReady()
		{
			return (this.variant == 1);
		}
		
		public virtual bool  isReadOnly()
		{
			return (this.variant == 2);
		}
		
		public virtual bool  isOnlyUFN()
		{
			return (this.variant == 3);
		}
		
		public virtual bool  isCustom()
		{
			return (this.variant == 4);
		}
		
		public virtual CustomOptions  asCustom()
		{
			
			// Calling this on any of the first four variants fails the check instead of returning
			// a cast null.
			SchemaException.ensure(this.isCustom());
			
			return (CustomOptions) this.value;
		}
		
		/// <summary>
		/// 
		///   Realizuje match w wyrażeniach.
		///   
		/// </summary>
		public virtual void  match()
		{
			if (this.isFullEdit())
			{
			}
			else if (this.isWithReady())
			{
			}
			else if (this.isReadOnly())
			{
			}
			else if (this.isOnlyUFN())
			{
			}
			else if (this.isCustom())
			{
			}
			else
			{
				// Reached only if variant lies outside 0 to 4, which none of the shown factories
				// produce.
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// 
		///   Realizuje matchUnpack (match w połączeniu z unspec) w wyrażeniach.
		///   
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (this.isFullEdit())
			{
			}
			else if (this.isWithReady())
			{
			}
			else if (this.isReadOnly())
			{
			}
			else if (this.isOnlyUFN())
			{
			}
			else if (this.isCustom())
			{
				// The custom variant's payload is read through asCustom, which checks the tag
				// again.
				this.asCustom();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// 
		///   Zwraca wartość bieżącego wariantu jako napis.
		///   
		/// </summary>
		public override System.String ToString()
		{
			if (this.isFullEdit())
				return "fullEdit";
			else if (this.isWithReady())
				return "withReady";
			else if (this.isReadOnly())
				return "readOnly";
			else if (this.isOnlyUFN())
				return "onlyUFN";
			else if (this.isCustom())
				return new java.lang.StringBuffer().append("custom(").append((System.Object) this.asCustom()).append(")").ToString();
			else
				throw SchemaException.err();
		}
		
		/// <summary>
		/// 
		///   Porównuje dwa obiekty.
		///   
		/// </summary>
		public virtual bool  eq(UFSWorkingMode obj)
		{
			if (obj == null)
				return false;
			if ((object) this == (object) obj)
				return true;
			// Custom modes compare their CustomOptions through Equals; payload-less variants match
			// on the tag alone, since both values are null.
			if (this.variant == obj.variant && (this.value == null?obj.value == null:this.value.Equals(obj.value)))
				return true;
			
			return false;
		}
		
		public override bool  Equals(System.Object obj)
		{
			return obj is UFSWorkingMode && this.eq(((UFSWorkingMode) obj));
		}
		
		public override int  GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed comes from the tag: variant 0 gives 1601, and variant 4 gives
				// 4*(4-79)+1601 = 1301.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					// String payloads hash through StringImpl.hashCode and other payloads through
					// ObjectImpl.hashCode; a null payload XORs in TYPE_HASH instead.
					h = h ^ (!(this.value is System.String)?ObjectImpl.hashCode(this.value):StringImpl.hashCode((System.String) this.value));
				}
				else
				{
					h = h ^ TYPE_HASH;
				}
				
				// 0 is swapped for TYPE_HASH because 0 marks the cache as empty.
				this.hash = (h == 0?TYPE_HASH:h);
			}
			
			return this.hash;
		}
		
		private const int TYPE_HASH = 539744050;
		private int hash;
		
		private static readonly UFSWorkingMode CONST_FULLEDIT = new UFSWorkingMode(0);
		private static readonly UFSWorkingMode CONST_WITHREADY = new UFSWorkingMode(1);
		private static readonly UFSWorkingMode CONST_READONLY = new UFSWorkingMode(2);
		private static readonly UFSWorkingMode CONST_ONLYUFN = new UFSWorkingMode(3);
		
		private readonly int variant;
		private readonly System.Object value;
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags((System.Int32)4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
