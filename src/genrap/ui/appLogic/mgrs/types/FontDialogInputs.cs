/*
 * Immutable pair of a density string and a FontOption from the logic layer, built through create,
 * which rejects null for either. setDensity and setValues return a new instance with one field
 * replaced. Equality compares density with ordinal string Equals and the options with
 * FontOption.eq. The hash is computed lazily and cached.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using System;

	using schema.runtime.datatypes;


	public class FontDialogInputs : ImmObject
	{

		private const int TYPE_HASH = -730195104;


		/// <summary>
		/// Cached hash, with 0 meaning not yet computed; GetHashCode stores TYPE_HASH in place of a
		/// computed 0 so the cache always fills.
		/// </summary>
		private int hash;

		private readonly string density;

		private readonly genrap.logic.intf.types.FontOption values;


		private FontDialogInputs(string density, genrap.logic.intf.types.FontOption values)
		{
			this.hash = 0;
			this.density = density;
			this.values = values;
		}
		public static FontDialogInputs create(string density, genrap.logic.intf.types.FontOption values)
		{
			// Only null is refused; an empty density string passes.
			schema.runtime.err.SchemaException.ensure(density != null);
			schema.runtime.err.SchemaException.ensure(values != null);
			return new FontDialogInputs(density, values);
		}

		public virtual string getDensity()
		{
			return this.density;
		}

		public virtual genrap.logic.intf.types.FontOption getValues()
		{
			return this.values;
		}


		public virtual FontDialogInputs setDensity(string density)
		{
			schema.runtime.err.SchemaException.ensure(density != null);
			return new FontDialogInputs(density, this.values);
		}

		public virtual FontDialogInputs setValues(genrap.logic.intf.types.FontOption values)
		{
			schema.runtime.err.SchemaException.ensure(values != null);
			return new FontDialogInputs(this.density, values);
		}


		public override bool Equals(object obj)
		{
			return obj is FontDialogInputs && this.eq((FontDialogInputs)obj);
		}

		public virtual bool eq(FontDialogInputs obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				return FontDialogInputs.eqDensity(this, obj) && FontDialogInputs.eqValues(this, obj);
			}
		}

		private static bool eqDensity(FontDialogInputs o1, FontDialogInputs o2)
		{
			string v1 = o1.getDensity();
			string v2 = o2.getDensity();
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				// Ordinal, case-sensitive comparison, so densities that differ only in letter case
				// make the inputs unequal.
				return v2 != null && v1.Equals(v2);
			}
		}

		private static bool eqValues(FontDialogInputs o1, FontDialogInputs o2)
		{
			genrap.logic.intf.types.FontOption v1 = o1.getValues();
			genrap.logic.intf.types.FontOption v2 = o2.getValues();
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return v2 != null && v1.eq(v2);
			}
		}


		public override string ToString()
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("density=");
			b.Append(this.getDensity());
			b.Append(", ");
			b.Append("values=");
			b.Append(this.getValues());
			b.Append("}");
			return b.ToString();
		}


		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int x = TYPE_HASH;
				// Relies on string.GetHashCode and FontOption.GetHashCode, so it agrees with eq
				// only if FontOption's hash agrees with its eq.
				x = x ^ (this.density.GetHashCode() + -850954856);
				x = x ^ (this.values.GetHashCode() + 2146690674);
				this.hash = x != 0 ? x : TYPE_HASH;
			}
			return this.hash;
		}

	}

}
