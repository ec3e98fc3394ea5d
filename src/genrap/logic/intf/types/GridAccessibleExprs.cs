using java.lang;
#pragma warning disable 108
#pragma warning disable 162
namespace genrap.logic.intf.types {
	using System;
	/// <remarks>
	/// * <em>
	/// * GENERATED FILE. Do NOT change it manually, use ocean sources instead
	/// * Source: identObj.txt
	/// * Project name: $Name$
	/// * Project archive: $Archive$
	/// * Project revision: $Revision$
	/// * This file can be opened and readed by: OCEAN 2.x, OCEAN 3.x, OCEAN 4.x
	/// </em>
	/// *
	/// * <p>
	/// *  The public constructor of the class GridAccessibleExprs.
	/// </p>
	/// *
	/// * <p>
	/// *  param Dalnerix.Genrap.Odl.Intf.Types.GridDetailsAccessibleExprsOption detailsOrNull
	/// </p>
	/// *
	/// * <p>
	/// *  param Dalnerix.Genrap.Odl.Intf.Types.StackAccessibleExprs stack
	/// </p>
	/// *
	/// * <p>
	/// *  param Dalnerix.Genrap.Odl.Intf.Types.StackItemAccessibleExprs main
	/// </p>
	/// </remarks>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridAccessibleExprs
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seeds the hash and replaces a computed zero, which keeps zero free to mean "not yet
		/// cached".
		/// </summary>
		private const int TYPE_HASH = 1788418754;
		
		private int hash;
		
		private readonly GridDetailsAccessibleExprs details;
		
		private readonly StackAccessibleExprs stack;
		
		private readonly StackItemAccessibleExprs main;
		/// <summary>
		/// details may be null, while stack and main are checked by the callers before this runs.
		/// </summary>
		GridAccessibleExprs(GridDetailsAccessibleExprs details, StackAccessibleExprs stack, StackItemAccessibleExprs main)
		{
			hash = 0;
			this.details = details;
			this.stack = stack;
			this.main = main;
		}
		/// <summary>
		/// * <p>
		/// *  This method creates a new data object  GridAccessibleExprs.
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.Odl.Intf.Types.GridDetailsAccessibleExprsOption detailsOrNull
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.Odl.Intf.Types.StackAccessibleExprs stack
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.Odl.Intf.Types.StackItemAccessibleExprs main
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GridAccessibleExprs
		/// </p>
		/// </summary>
		public static GridAccessibleExprs create(GridDetailsAccessibleExprs detailsOrNull, StackAccessibleExprs stack, StackItemAccessibleExprs main)
		{
			// details is optional and is not checked, while stack and main are required.
			schema.runtime.err.SchemaException.ensure(stack != null);
			schema.runtime.err.SchemaException.ensure(main != null);
			return new GridAccessibleExprs(detailsOrNull, stack, main);
		}
		/// <summary>
		/// * <p>
		/// * This method returns the value of the component details of the current object.
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GridDetailsAccessibleExprsOption
		/// </p>
		/// </summary>
		public virtual GridDetailsAccessibleExprs tryGetDetails()
		{
			// May return null when the grid has no details, so callers must test for it.
			return details;
		}
		/// <summary>
		/// * <p>
		/// * This method returns the value of the component stack of the current object.
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.StackAccessibleExprs
		/// </p>
		/// </summary>
		public virtual StackAccessibleExprs getStack()
		{
			return stack;
		}
		/// <summary>
		/// * <p>
		/// * This method returns the value of the component main of the current object.
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.StackItemAccessibleExprs
		/// </p>
		/// </summary>
		public virtual StackItemAccessibleExprs getMain()
		{
			return main;
		}
		/// <summary>
		/// * <p>
		/// * This method creates a copy of the current object containing a new value of the details
		/// * component.
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.Odl.Intf.Types.GridDetailsAccessibleExprsOption detailsOrNull
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GridAccessibleExprs
		/// </p>
		/// </summary>
		public virtual GridAccessibleExprs setDetails(GridDetailsAccessibleExprs detailsOrNull)
		{
			// Accepts null, which clears the details in the new copy.
			return new GridAccessibleExprs(detailsOrNull, stack, main);
		}
		/// <summary>
		/// * <p>
		/// * This method creates a copy of the current object containing a new value of the stack component.
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.Odl.Intf.Types.StackAccessibleExprs stack
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GridAccessibleExprs
		/// </p>
		/// </summary>
		public virtual GridAccessibleExprs setStack(StackAccessibleExprs stack)
		{
			schema.runtime.err.SchemaException.ensure(stack != null);
			return new GridAccessibleExprs(details, stack, main);
		}
		/// <summary>
		/// * <p>
		/// * This method creates a copy of the current object containing a new value of the main component.
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.Odl.Intf.Types.StackItemAccessibleExprs main
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GridAccessibleExprs
		/// </p>
		/// </summary>
		public virtual GridAccessibleExprs setMain(StackItemAccessibleExprs main)
		{
			schema.runtime.err.SchemaException.ensure(main != null);
			return new GridAccessibleExprs(details, stack, main);
		}
		/// <summary>
		/// * <p>
		/// *  Does the given object equal to the current object?
		/// </p>
		/// *
		/// * <p>
		/// *  param java.lang.Object - the given object
		/// </p>
		/// *
		/// * <p>
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (((obj is GridAccessibleExprs)) && eq((GridAccessibleExprs)obj)) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  The equality testing.
		/// </p>
		/// </summary>
		public virtual bool eq(GridAccessibleExprs obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Two null details compare equal, while a null and a non-null details do not.
			return eqDetails(this, obj) && eqStack(this, obj) && eqMain(this, obj);
		}
		/// <summary>
		/// * <p>
		/// *  Internal testing for the field details.
		/// </p>
		/// </summary>
		private static bool eqDetails(GridAccessibleExprs o1, GridAccessibleExprs o2)
		{
			GridDetailsAccessibleExprs v1 = o1.tryGetDetails();
			GridDetailsAccessibleExprs v2 = o2.tryGetDetails();
			return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
		}
		/// <summary>
		/// * <p>
		/// *  Internal testing for the field stack.
		/// </p>
		/// </summary>
		private static bool eqStack(GridAccessibleExprs o1, GridAccessibleExprs o2)
		{
			StackAccessibleExprs v1 = o1.getStack();
			StackAccessibleExprs v2 = o2.getStack();
			return v1 == null ? v2 == null : (((schema.runtime.datatypes.ImmObject) v2) != null && v1.eq(v2));
		}
		/// <summary>
		/// * <p>
		/// *  Internal testing for the field main.
		/// </p>
		/// </summary>
		private static bool eqMain(GridAccessibleExprs o1, GridAccessibleExprs o2)
		{
			StackItemAccessibleExprs v1 = o1.getMain();
			StackItemAccessibleExprs v2 = o2.getMain();
			return v1 == null ? v2 == null : (((schema.runtime.datatypes.ImmObject) v2) != null && v1.eq(v2));
		}
		/// <summary>
		/// * <p>
		/// *  Returns a readable representation of the object.
		/// </p>
		/// *
		/// * <p>
		/// *  return java.lang.String
		/// </p>
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer sbStr = new StringBuffer();
			sbStr.append("{");
			sbStr.append("details=");
			// A missing details is printed as the runtime's text for null.
			sbStr.append((object)tryGetDetails());
			sbStr.append(", ");
			sbStr.append("stack=");
			sbStr.append((object)getStack());
			sbStr.append(", ");
			sbStr.append("main=");
			sbStr.append((object)getMain());
			sbStr.append("}");
			return sbStr.ToString();
		}
		/// <summary>
		/// * <p>
		/// *  Returns a hash code value for the object.
		/// </p>
		/// *
		/// * <p>
		/// *  return int - a hash code value for this object
		/// </p>
		/// </summary>
		public override int GetHashCode()
		{
			
			if ((hash == 0))
			{
				int hash_FIELD = TYPE_HASH;
				
				// A null details still contributes its offset constant, so null and present
				// details hash differently.
				hash_FIELD ^= details != null ? ((schema.runtime.datatypes.ImmObject) details).GetHashCode() + -845950222 : -845950222;
				
				// stack and main are never null in any instance built through create or the set
				// methods, so they are cast and hashed directly.
				hash_FIELD ^= ((schema.runtime.datatypes.ImmObject) stack).GetHashCode() + -1595535560;
				
				hash_FIELD ^= ((schema.runtime.datatypes.ImmObject) main).GetHashCode() + -605854967;
				
				// A zero result is mapped to TYPE_HASH so that the lazy cache does not recompute
				// it on every call.
				if (hash_FIELD != 0)
					hash = hash_FIELD;
				else
					hash = TYPE_HASH;
			}
			
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags((1 | 4 | 32768 | 4194304))]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
