using System;
namespace genrap.logic.intf.appliers
{
	
	using SchemaException = schema.runtime.err.SchemaException;
	using RSStyleModifier = genrap.reportschema.document.RSStyleModifier;
	
	/// <summary> Create a conditional selection embedded into an existing conditional selection.
	/// Typed arguments: title, expr, smod, gridCells. 
	/// Pattern: Node.
	/// </summary>
	public class CreateCondSelCmd:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 591747458;
		
		/// <summary>
		/// Zero means "not computed yet". GetHashCode caches the value here after the first call.
		/// </summary>
		private int hash;
		
		private readonly System.String title;
		
		private readonly System.String expr;
		
		private readonly genrap.reportschema.document.RSStyleModifier smod;
		
		/// <summary>
		/// This is the only field that may be null. A null value means the grid-cells option is not
		/// given.
		/// </summary>
		private readonly java.lang.Boolean gridCells;
		
		/// <summary> Constructor.</summary>
		/// <seealso cref="#create">
		/// </seealso>
		private CreateCondSelCmd(System.String title, System.String expr, genrap.reportschema.document.RSStyleModifier smod, java.lang.Boolean gridCells)
		{
			hash = 0;
			this.title = title;
			this.expr = expr;
			this.smod = smod;
			this.gridCells = gridCells;
		}
		
		/// <summary> Static constructor with typed arguments.
		/// Not 'protected' because interpreter need to call it.
		/// 'create' <=> 'new'.
		/// </summary>
		public static CreateCondSelCmd create(System.String title, System.String expr, genrap.reportschema.document.RSStyleModifier smod, java.lang.Boolean gridCellsOrNull)
		{
			// title, expr and smod are required. GetHashCode dereferences all three without null
			// checks.
			SchemaException.ensure(title != null);
			SchemaException.ensure(expr != null);
			SchemaException.ensure(smod != null);
			// gridCellsOrNull is passed through unchecked because null is a valid value.
			return new CreateCondSelCmd(title, expr, smod, gridCellsOrNull);
		}
		
		/// <summary> Untyped getter.</summary>
		public virtual System.String getTitle()
		{
			return title;
		}
		
		/// <summary> Untyped getter.</summary>
		public virtual System.String getExpr()
		{
			return expr;
		}
		
		/// <summary> Untyped getter.</summary>
		public virtual RSStyleModifier getSmod()
		{
			return smod;
		}
		
		/// <summary> Untyped getter. </summary>
		/// <returns> Null means '<i>not</i>'.
		/// </returns>
		public virtual java.lang.Boolean tryGetGridCells()
		{
			return gridCells;
		}
		
		/// <summary> Update method.</summary> 
		/// <seealso cref="#setTitle">
		/// </seealso>
		public virtual CreateCondSelCmd setTitle(System.String title)
		{
			SchemaException.ensure(title != null);
			return new CreateCondSelCmd(title, expr, smod, gridCells);
		}
		
		/// <summary> Update method.</summary> 
		/// <seealso cref="#setExpr">
		/// </seealso>
		public virtual CreateCondSelCmd setExpr(System.String expr)
		{
			SchemaException.ensure(expr != null);
			return new CreateCondSelCmd(title, expr, smod, gridCells);
		}
		
		/// <summary> Update method.</summary> 
		/// <seealso cref="#setSmod">
		/// </seealso>
		public virtual CreateCondSelCmd setSmod(genrap.reportschema.document.RSStyleModifier smod)
		{
			SchemaException.ensure(smod != null);
			return new CreateCondSelCmd(title, expr, smod, gridCells);
		}
		
		/// <summary> Update method, see <see cref="tryGetGridCells"/>. </summary>
		/// <seealso cref="#setGridCells">
		/// </seealso>
		public virtual CreateCondSelCmd setGridCells(java.lang.Boolean gridCellsOrNull)
		{
			// There is no check here, so passing null clears the option.
			return new CreateCondSelCmd(title, expr, smod, gridCellsOrNull);
		}
		
		/// <summary> Equality.</summary>
		/// <returns> Returns true if 'this' is equal to the input parameter.
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			return (obj is CreateCondSelCmd) && eq((CreateCondSelCmd) obj);
		}
		
		/// <summary> Typed equality.</summary>
		/// <returns> Returns true if 'this' is equal to the input parameter.
		/// </returns>
		public virtual bool eq(CreateCondSelCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// All four fields must match. A null gridCells equals only another null gridCells.
			return eqTitle(this, obj) && eqExpr(this, obj) && eqSmod(this, obj) && eqGridCells(this, obj);
		}
		
		private static bool eqTitle(CreateCondSelCmd o1, CreateCondSelCmd o2)
		{
			System.String v1 = o1.getTitle();
			System.String v2 = o2.getTitle();
			return v1 == null ? v2 == null : v2 != null && System.String.Equals(v1, v2);
		}
		
		private static bool eqExpr(CreateCondSelCmd o1, CreateCondSelCmd o2)
		{
			System.String v1 = o1.getExpr();
			System.String v2 = o2.getExpr();
			return v1 == null ? v2 == null : v2 != null && System.String.Equals(v1, v2);
		}
		
		private static bool eqSmod(CreateCondSelCmd o1, CreateCondSelCmd o2)
		{
			RSStyleModifier v1 = o1.getSmod();
			RSStyleModifier v2 = o2.getSmod();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static bool eqGridCells(CreateCondSelCmd o1, CreateCondSelCmd o2)
		{
			java.lang.Boolean v1 = o1.tryGetGridCells();
			java.lang.Boolean v2 = o2.tryGetGridCells();
			// The casts to Object force reference null checks, so any equality operator on Boolean
			// is not used for the null test.
			return (System.Object) v1 == null ? (System.Object) v2 == null : (System.Object) v2 != null && v1.Equals((System.Object) v2);
		}
		
		/// <summary> String representation.</summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("{");
			s.Append("title=");
			s.Append(getTitle());
			s.Append(", ");
			s.Append("expr=");
			s.Append(getExpr());
			s.Append(", ");
			s.Append("smod=");
			s.Append(getSmod());
			s.Append(", ");
			s.Append("gridCells=");
			// A null gridCells is printed as the text "null".
			s.Append((System.Object) tryGetGridCells() ?? "null");
			s.Append("}");
			return s.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field gets its own offset, so the same string in title and in expr
				// contributes different bits.
				h ^= (title.GetHashCode() + - 1594921208);
				h ^= (expr.GetHashCode() + - 606070971);
				h ^= ((System.Object) getSmod()).GetHashCode() + - 605664513;
				// A null gridCells still contributes the bare offset, so it hashes differently
				// from an unset field.
				h ^= ((System.Object) tryGetGridCells() != null?((System.Object) tryGetGridCells()).GetHashCode() + 2017900635:2017900635);
				// A computed zero is replaced by TYPE_HASH so the cache is never mistaken for
				// empty.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
	}
}
