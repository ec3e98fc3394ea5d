/*
 * Holds the title, expression, optional style modifier and optional grid-cells flag as one
 * immutable value; nothing ever changes a field after construction. create and each set method
 * build a fresh instance, so callers must keep the returned object rather than the receiver. Title
 * and expression are required to be non-null at every entry point, while modifier and gridCells
 * may be null. Equality is field by field through the eq helpers, and the hash is computed on
 * first request and then cached.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CondSelModifierInputs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash, and the value stored instead when the mixed hash comes out as 0, so a
		/// computed cache entry is never 0.
		/// </summary>
		private const int TYPE_HASH = - 1848344712;
		/// <summary>
		/// Cached hash code; 0 means not yet computed. The fields it hashes are readonly, so the
		/// cached value cannot go stale.
		/// </summary>
		private int hash;
		private readonly genrap.ui.appLogic.dialog.types.StringInput title;
		private readonly genrap.ui.appLogic.dialog.types.StringInput expr;
		private readonly genrap.reportschema.document.RSStyleModifier modifier;
		/// <summary>
		/// A nullable boxed Boolean, so null (not given) is a third state alongside true and false.
		/// </summary>
		private readonly java.lang.Boolean gridCells;
		private CondSelModifierInputs(genrap.ui.appLogic.dialog.types.StringInput title, genrap.ui.appLogic.dialog.types.StringInput expr, genrap.reportschema.document.RSStyleModifier modifier, java.lang.Boolean gridCells)
		{
			hash = 0;
			this.title = title;
			this.expr = expr;
			this.modifier = modifier;
			this.gridCells = gridCells;
		}
		/// <summary>
		/// Checks title and expr for null through SchemaException.ensure before building the
		/// instance; the two trailing arguments may be null.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.CondSelModifierInputs create(genrap.ui.appLogic.dialog.types.StringInput title, genrap.ui.appLogic.dialog.types.StringInput expr, genrap.reportschema.document.RSStyleModifier modifierOrNull, java.lang.Boolean gridCellsOrNull)
		{
			schema.runtime.err.SchemaException.ensure(((title != null?1:0)) != 0);
			schema.runtime.err.SchemaException.ensure(((expr != null?1:0)) != 0);
			return new genrap.ui.appLogic.mgrs.types.CondSelModifierInputs(title, expr, modifierOrNull, gridCellsOrNull);
		}
		
		public virtual genrap.ui.appLogic.dialog.types.StringInput getTitle()
		{
			return title;
		}
		
		public virtual genrap.ui.appLogic.dialog.types.StringInput getExpr()
		{
			return expr;
		}
		
		public virtual genrap.reportschema.document.RSStyleModifier tryGetModifier()
		{
			return modifier;
		}
		
		public virtual java.lang.Boolean tryGetGridCells()
		{
			return gridCells;
		}
		
		/// <summary>
		/// Returns a copy with only the title replaced, applying the same non-null rule as create.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.CondSelModifierInputs setTitle(genrap.ui.appLogic.dialog.types.StringInput title)
		{
			schema.runtime.err.SchemaException.ensure(((title != null?1:0)) != 0);
			return new genrap.ui.appLogic.mgrs.types.CondSelModifierInputs(title, expr, modifier, gridCells);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.CondSelModifierInputs setExpr(genrap.ui.appLogic.dialog.types.StringInput expr)
		{
			schema.runtime.err.SchemaException.ensure(((expr != null?1:0)) != 0);
			return new genrap.ui.appLogic.mgrs.types.CondSelModifierInputs(title, expr, modifier, gridCells);
		}
		
		/// <summary>
		/// No check here: passing null clears the modifier in the copy.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.types.CondSelModifierInputs setModifier(genrap.reportschema.document.RSStyleModifier modifierOrNull)
		{
			return new genrap.ui.appLogic.mgrs.types.CondSelModifierInputs(title, expr, modifierOrNull, gridCells);
		}
		
		public virtual genrap.ui.appLogic.mgrs.types.CondSelModifierInputs setGridCells(java.lang.Boolean gridCellsOrNull)
		{
			return new genrap.ui.appLogic.mgrs.types.CondSelModifierInputs(title, expr, modifier, gridCellsOrNull);
		}
		
		public  override  bool Equals(object obj)
		{
			return (((obj is genrap.ui.appLogic.mgrs.types.CondSelModifierInputs) && eq((genrap.ui.appLogic.mgrs.types.CondSelModifierInputs) obj)?1:0)) != 0;
		}
		
		/// <summary>
		/// Returns true at once for the same reference, otherwise compares all four fields.
		/// </summary>
		public virtual  bool eq(genrap.ui.appLogic.mgrs.types.CondSelModifierInputs obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (((System.Object) this == (System.Object) obj))
			{
				return true;
			}
			 // The || chain stops at the first field that differs, so later helpers run only while
			 // earlier fields match.
			 return (((!eqTitle(this, obj) || 
				 !eqExpr(this, obj) || 
				 !eqModifier(this, obj) || 
				 !eqGridCells(this, obj))?0:1)) != 0;
		}
		
		private static  bool eqTitle(genrap.ui.appLogic.mgrs.types.CondSelModifierInputs o1, genrap.ui.appLogic.mgrs.types.CondSelModifierInputs o2)
		{
			genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getTitle();
			genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getTitle();
			// Two nulls count as equal, one null against a value counts as unequal, and otherwise
			// StringInput.eq decides.
			return  ((v1 == null)?((v2 == null?1:0)):(((v2 != null) && v1.eq(v2)?1:0))) != 0;
		}
		
		private static  bool eqExpr(genrap.ui.appLogic.mgrs.types.CondSelModifierInputs o1, genrap.ui.appLogic.mgrs.types.CondSelModifierInputs o2)
		{
			genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getExpr();
			genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getExpr();
			return  ((v1 == null)?((v2 == null?1:0)):(((v2 != null) && v1.eq(v2)?1:0))) != 0;
		}
		
		private static  bool eqModifier(genrap.ui.appLogic.mgrs.types.CondSelModifierInputs o1, genrap.ui.appLogic.mgrs.types.CondSelModifierInputs o2)
		{
			genrap.reportschema.document.RSStyleModifier v1 = o1.tryGetModifier();
			genrap.reportschema.document.RSStyleModifier v2 = o2.tryGetModifier();
			return  ((v1 == null)?((v2 == null?1:0)):(((v2 != null) && v1.eq(v2)?1:0))) != 0;
		}
		
		private static  bool eqGridCells(genrap.ui.appLogic.mgrs.types.CondSelModifierInputs o1, genrap.ui.appLogic.mgrs.types.CondSelModifierInputs o2)
		{
			java.lang.Boolean v1 = o1.tryGetGridCells();
			java.lang.Boolean v2 = o2.tryGetGridCells();
			// The Boolean is compared with Equals, so two separate boxes holding true are equal.
			return  (((System.Object) v1 == null)?(((System.Object) v2 == null?1:0)):((((System.Object) v2 != null) && v1.Equals((System.Object) v2)?1:0))) != 0;
		}
		
		public  override System.String ToString()
		{
		  	java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("title=");
			result.append((System.Object) getTitle());
			result.append(", ");
			result.append("expr=");
			result.append((System.Object) getExpr());
			result.append(", ");
			result.append("modifier=");
			result.append((System.Object) tryGetModifier());
			result.append(", ");
			result.append("gridCells=");
			result.append((System.Object) tryGetGridCells());
			result.append("}");
			return result.ToString();
		}
		
		public  override int GetHashCode()
		{
			if ((hash == 0))
			{
				int r = TYPE_HASH;
				// title and expr are hashed without a null test; this relies on create and the set
				// methods keeping both non-null.
				r = r ^ (title.GetHashCode() + - 1594921208);
				r = r ^ (expr.GetHashCode() + - 606070971);
				// A null modifier still contributes its constant offset, so null and a modifier
				// whose hash is 0 land on the same value here.
				r = r ^ ((modifier != null?modifier.GetHashCode() + - 2114897881:- 2114897881));
				r = r ^ (((System.Object) gridCells != null?gridCells.GetHashCode() + 2017900635:2017900635));
				// If the mix happens to be 0, TYPE_HASH is stored, which keeps the "not computed"
				// marker unambiguous.
				hash = ((r != 0?r:TYPE_HASH));
			}
			return hash;
		}
		
		/// <summary>
		/// The attribute declares CloneNotSupportedException. ObjectImpl.clone is called first, and
		/// then base.MemberwiseClone makes a shallow copy that shares the field objects and the
		/// cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return (System.Object) base.MemberwiseClone();
		}
	}
}
