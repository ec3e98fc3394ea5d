/*
 * Holds an immutable grid header made of cells plus horizontal and vertical border lines, all
 * three required. Construction goes through create. Each set* method returns a fresh instance with
 * one part replaced and leaves the receiver unchanged. eq compares the three parts in order with
 * their own eq and stops at the first mismatch. GetHashCode mixes the same parts into a value that
 * is cached after the first call.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.reportschema.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGridHeader : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1237915284;
		/// <summary>
		/// Lazily filled hash cache; 0 stands for not computed.
		/// </summary>
		private int hash;
		private readonly RSCells cells;
		private readonly RSBorderLines horizBorders;
		private readonly RSBorderLines vertBorders;
		private RSGridHeader(RSCells cells, RSBorderLines horizBorders, RSBorderLines vertBorders)
		{
			hash = 0;
			this.cells = cells;
			this.horizBorders = horizBorders;
			this.vertBorders = vertBorders;
		}
		/// <summary>
		/// All three arguments must be non-null. The private constructor does no checks, so this
		/// method and the setters are where that invariant is enforced.
		/// </summary>
		public static RSGridHeader create(RSCells cells, RSBorderLines horizBorders, RSBorderLines vertBorders)
		{
			schema.runtime.err.SchemaException.ensure(cells != null);
			schema.runtime.err.SchemaException.ensure(horizBorders != null);
			schema.runtime.err.SchemaException.ensure(vertBorders != null);
			return new RSGridHeader(cells, horizBorders, vertBorders);
		}
		public virtual RSCells getCells()
		{
			return cells;
		}
		public virtual RSBorderLines getHorizBorders()
		{
			return horizBorders;
		}
		public virtual RSBorderLines getVertBorders()
		{
			return vertBorders;
		}
		/// <summary>
		/// Returns a copy with new cells; the two border references are passed on as they are.
		/// </summary>
		public virtual RSGridHeader setCells(RSCells cells)
		{
			schema.runtime.err.SchemaException.ensure(cells != null);
			return new RSGridHeader(cells, horizBorders, vertBorders);
		}
		public virtual RSGridHeader setHorizBorders(RSBorderLines horizBorders)
		{
			schema.runtime.err.SchemaException.ensure(horizBorders != null);
			return new RSGridHeader(cells, horizBorders, vertBorders);
		}
		public virtual RSGridHeader setVertBorders(RSBorderLines vertBorders)
		{
			schema.runtime.err.SchemaException.ensure(vertBorders != null);
			return new RSGridHeader(cells, horizBorders, vertBorders);
		}
		public override bool Equals(object obj)
		{
			return (obj is RSGridHeader) && eq((RSGridHeader)obj);
		}
		public virtual bool eq(RSGridHeader obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Short-circuits, so the border lines are compared only once the cells already match.
			return eqCells(this, obj) && eqHorizBorders(this, obj) && eqVertBorders(this, obj);
		}
		private static bool eqCells(RSGridHeader o1, RSGridHeader o2)
		{
			RSCells value1 = o1.getCells();
			RSCells value2 = o2.getCells();
			// Two nulls count as equal and one null as unequal. For instances built here both
			// sides are non-null, so the call goes on to RSCells.eq.
			if (value1 == null)
				return value2 == null;
			else if (value2 == null)
				return false;
			else
				return value1.eq(value2);
		}
		private static bool eqHorizBorders(RSGridHeader o1, RSGridHeader o2)
		{
			RSBorderLines value1 = o1.getHorizBorders();
			RSBorderLines value2 = o2.getHorizBorders();
			if (value1 == null)
				return value2 == null;
			else if (value2 == null)
				return false;
			else
				return value1.eq(value2);
		}
		private static bool eqVertBorders(RSGridHeader o1, RSGridHeader o2)
		{
			RSBorderLines value1 = o1.getVertBorders();
			RSBorderLines value2 = o2.getVertBorders();
			if (value1 == null)
				return value2 == null;
			else if (value2 == null)
				return false;
			else
				return value1.eq(value2);
		}
		/// <summary>
		/// Produces text of the form {cells=..., horizBorders=..., vertBorders=...}, using each
		/// part's own ToString.
		/// </summary>
		public override System.String ToString()
		{
			var buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("cells="); buf.Append(getCells()); buf.Append(", ");
			buf.Append("horizBorders="); buf.Append(getHorizBorders()); buf.Append(", ");
			buf.Append("vertBorders="); buf.Append(getVertBorders());
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0) {
				int hval = TYPE_HASH;
				// Dereferences without a null test, relying on the non-null invariant that create
				// and the setters keep.
				hval ^= (cells.GetHashCode() + -1610747903);
				hval ^= (horizBorders.GetHashCode() + -1911902021);
				hval ^= (vertBorders.GetHashCode() + 1679522822);
				// Zero is swapped for TYPE_HASH so a computed hash is never mistaken for the empty
				// cache.
				hash = hval == 0 ? TYPE_HASH : hval;
			}
			return hash;
		}
	}
} // package genrap.reportschema.document;
