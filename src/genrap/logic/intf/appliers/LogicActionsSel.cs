/*
 * Holds an immutable set of five boolean flags, with value-style equality, hashing and text
 * output. create and the setX methods are the only ways to get an instance. Each setter returns a
 * new instance with one flag replaced and the other four copied, leaving the receiver unchanged.
 * Since every field is a bool, no null checks apply, and equality is plain value comparison of the
 * five flags. GetHashCode folds the flags into an int once and caches it.
 */
using System;
using System.Text;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	/// <summary>Applier for LogicActionsSel.
	/// </summary>
	public class LogicActionsSel : ImmObject
	{
		/// <summary>
		/// Hash seed and fallback for a zero fold result in this type. It differs from the seed
		/// used by Logic.
		/// </summary>
		private const int TYPE_HASH = 882140155;
		
		/// <summary>
		/// Takes the five flags in the same order as the private constructor. All 32 combinations
		/// are accepted, because no argument can be null or out of range.
		/// </summary>
		public static genrap.logic.intf.appliers.LogicActionsSel create(System.Boolean editHeaderFooter, System.Boolean showAllVars, System.Boolean showFormulas, System.Boolean showSpecialSigns, System.Boolean showTableLines)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.LogicActionsSel(editHeaderFooter, showAllVars, showFormulas, showSpecialSigns, showTableLines);
		}
		
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed. Only GetHashCode writes it.
		/// </summary>
		private int hash = 0;
		
		private readonly System.Boolean editHeaderFooter;
		
		private readonly System.Boolean showAllVars;
		
		private readonly System.Boolean showFormulas;
		
		private readonly System.Boolean showSpecialSigns;
		
		private readonly System.Boolean showTableLines;
		
		private LogicActionsSel(System.Boolean editHeaderFooter, System.Boolean showAllVars, System.Boolean showFormulas, System.Boolean showSpecialSigns, System.Boolean showTableLines)
		{
			this.editHeaderFooter = editHeaderFooter;
			this.showAllVars = showAllVars;
			this.showFormulas = showFormulas;
			this.showSpecialSigns = showSpecialSigns;
			this.showTableLines = showTableLines;
		}

		#region Accessors
		public virtual System.Boolean getEditHeaderFooter()
		{
			return this.editHeaderFooter;
		}

		public virtual System.Boolean getShowAllVars()
		{
			return this.showAllVars;
		}

		public virtual System.Boolean getShowFormulas()
		{
			return this.showFormulas;
		}

		public virtual System.Boolean getShowSpecialSigns()
		{
			return this.showSpecialSigns;
		}

		public virtual System.Boolean getShowTableLines()
		{
			return this.showTableLines;
		}
		#endregion
		
		#region Modifiers
		/// <summary>
		/// Each setter copies the other four flags into a new instance. For example,
		/// setShowFormulas(true) on an all-false instance yields one where only showFormulas is
		/// true, while the original stays all false.
		/// </summary>
		public virtual genrap.logic.intf.appliers.LogicActionsSel setEditHeaderFooter(System.Boolean editHeaderFooter)
		{
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.LogicActionsSel(editHeaderFooter, this.showAllVars, this.showFormulas, this.showSpecialSigns, this.showTableLines);
		}
		
		public virtual genrap.logic.intf.appliers.LogicActionsSel setShowAllVars(System.Boolean showAllVars)
		{
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.LogicActionsSel(this.editHeaderFooter, showAllVars, this.showFormulas, this.showSpecialSigns, this.showTableLines);
		}
		
		public virtual genrap.logic.intf.appliers.LogicActionsSel setShowFormulas(System.Boolean showFormulas)
		{
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.LogicActionsSel(this.editHeaderFooter, this.showAllVars, showFormulas, this.showSpecialSigns, this.showTableLines);
		}
		
		public virtual genrap.logic.intf.appliers.LogicActionsSel setShowSpecialSigns(System.Boolean showSpecialSigns)
		{
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.LogicActionsSel(this.editHeaderFooter, this.showAllVars, this.showFormulas, showSpecialSigns, this.showTableLines);
		}
		
		public virtual genrap.logic.intf.appliers.LogicActionsSel setShowTableLines(System.Boolean showTableLines)
		{
			SchemaException.ensure(true);
			return new genrap.logic.intf.appliers.LogicActionsSel(this.editHeaderFooter, this.showAllVars, this.showFormulas, this.showSpecialSigns, showTableLines);
		}
		#endregion

		#region Equals
		/// <summary>
		/// Null and any object that fails the is test give false. Everything else goes through eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (((obj is genrap.logic.intf.appliers.LogicActionsSel) && this.eq((genrap.logic.intf.appliers.LogicActionsSel) obj)))? true: false;
		}
		
		/// <summary>
		/// Compares the flags in declaration order and stops at the first difference. A null
		/// argument gives false, and the same reference gives true without any comparison.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.appliers.LogicActionsSel obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((((object) this) == ((object) obj)))
			{
				return true;
			}
			return genrap.logic.intf.appliers.LogicActionsSel.eqEditHeaderFooter(this, obj) && genrap.logic.intf.appliers.LogicActionsSel.eqShowAllVars(this, obj) && genrap.logic.intf.appliers.LogicActionsSel.eqShowFormulas(this, obj) && genrap.logic.intf.appliers.LogicActionsSel.eqShowSpecialSigns(this, obj) && genrap.logic.intf.appliers.LogicActionsSel.eqShowTableLines(this, obj);
		}
		
		private static bool eqEditHeaderFooter(genrap.logic.intf.appliers.LogicActionsSel o1, genrap.logic.intf.appliers.LogicActionsSel o2)
		{
			System.Boolean f1 = o1.getEditHeaderFooter();
			System.Boolean f2 = o2.getEditHeaderFooter();
			return (f1 == f2)? true: false;
		}
		
		private static bool eqShowAllVars(genrap.logic.intf.appliers.LogicActionsSel o1, genrap.logic.intf.appliers.LogicActionsSel o2)
		{
			System.Boolean f1 = o1.getShowAllVars();
			System.Boolean f2 = o2.getShowAllVars();
			return (f1 == f2)? true: false;
		}
		
		private static bool eqShowFormulas(genrap.logic.intf.appliers.LogicActionsSel o1, genrap.logic.intf.appliers.LogicActionsSel o2)
		{
			System.Boolean f1 = o1.getShowFormulas();
			System.Boolean f2 = o2.getShowFormulas();
			return (f1 == f2)? true: false;
		}
		
		private static bool eqShowSpecialSigns(genrap.logic.intf.appliers.LogicActionsSel o1, genrap.logic.intf.appliers.LogicActionsSel o2)
		{
			System.Boolean f1 = o1.getShowSpecialSigns();
			System.Boolean f2 = o2.getShowSpecialSigns();
			return (f1 == f2)? true: false;
		}
		
		private static bool eqShowTableLines(genrap.logic.intf.appliers.LogicActionsSel o1, genrap.logic.intf.appliers.LogicActionsSel o2)
		{
			System.Boolean f1 = o1.getShowTableLines();
			System.Boolean f2 = o2.getShowTableLines();
			return (f1 == f2)? true: false;
		}
		#endregion
		
		/// <summary>
		/// Produces {editHeaderFooter=..., showAllVars=..., showFormulas=..., showSpecialSigns=...,
		/// showTableLines=...} with lowercase true/false. For example, all flags off gives
		/// {editHeaderFooter=false, showAllVars=false, showFormulas=false, showSpecialSigns=false,
		/// showTableLines=false}.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("editHeaderFooter=");
			sb.Append(this.getEditHeaderFooter() ? "true" : "false");
			sb.Append(", ");
			sb.Append("showAllVars=");
			sb.Append(this.getShowAllVars() ? "true" : "false");
			sb.Append(", ");
			sb.Append("showFormulas=");
			sb.Append(this.getShowFormulas() ? "true" : "false");
			sb.Append(", ");
			sb.Append("showSpecialSigns=");
			sb.Append(this.getShowSpecialSigns() ? "true" : "false");
			sb.Append(", ");
			sb.Append("showTableLines=");
			sb.Append(this.getShowTableLines() ? "true" : "false");
			sb.Append("}");
			return sb.ToString();
		}
		
		#region Hash code computation
		/// <summary>
		/// Lazy and memoized: the first call folds all five flags, and later calls return the
		/// cached value. That value cannot go stale because the flags are readonly.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Each flag XORs in one of two constants that are bitwise complements (~813207298
				// == -813207299). Every flag has its own pair, so the set of flags that are on
				// shapes h, starting from TYPE_HASH.
				h = h ^ ((this.editHeaderFooter)? 813207298: -813207299);
				h = h ^ ((this.showAllVars)? -1027591584: 1027591583);
				h = h ^ ((this.showFormulas)? 1189665594: -1189665595);
				h = h ^ ((this.showSpecialSigns)? 1467528714: -1467528715);
				h = h ^ ((this.showTableLines)? -1604375554: 1604375553);
				// A result of 0 is replaced by TYPE_HASH, so the cached value is never the
				// not-yet-computed marker and later calls do not recompute.
				this.hash = ((h != 0)? h: TYPE_HASH);
			}
			return this.hash;
		}
		#endregion
	}
}
