/*
 * Immutable command value for a gap detection run, holding a GapDetectionSetup and a title. create
 * and both setters require non-null arguments and build new instances through the private
 * constructor, so neither field is null and existing instances never change. Equality compares the
 * setup by its eq and the title by string Equals, and the hash mixes both and is cached on first
 * use.
 */
using System;
namespace genrap.logic.intf.appliers
{
	public class DetectGapCmd:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1828696313;
		
		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		
		private readonly GapDetectionSetup setup;
		private readonly System.String title;
		
		private DetectGapCmd(GapDetectionSetup setup, System.String title)
		{
			hash = 0;
			this.setup = setup;
			this.title = title;
		}
		public static DetectGapCmd create(GapDetectionSetup setup, System.String title)
		{
			schema.runtime.err.SchemaException.ensure(setup != null);
			schema.runtime.err.SchemaException.ensure(title != null);
			return new DetectGapCmd(setup, title);
		}
		public virtual GapDetectionSetup getSetup()
		{
			return setup;
		}
		public virtual System.String getTitle()
		{
			return title;
		}
		/// <summary>
		/// Returns a copy with the new setup and the current title; this instance is unchanged.
		/// </summary>
		public virtual DetectGapCmd setSetup(GapDetectionSetup setup)
		{
			schema.runtime.err.SchemaException.ensure(setup != null);
			return new DetectGapCmd(setup, title);
		}
		public virtual DetectGapCmd setTitle(System.String title)
		{
			schema.runtime.err.SchemaException.ensure(title != null);
			return new DetectGapCmd(setup, title);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is DetectGapCmd) && eq((DetectGapCmd) obj);
		}
		
		public virtual bool eq(DetectGapCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == (System.Object) obj)
			{
				return true;
			}
			// The setup is compared first; titles are compared only when the setups are equal.
			return eqSetup(this, obj) && eqTitle(this, obj);
		}
		
		private static bool eqSetup(DetectGapCmd o1, DetectGapCmd o2)
		{
			GapDetectionSetup o1_setup = o1.getSetup();
			GapDetectionSetup o2_setup = o2.getSetup();
			return o1_setup == null?o2_setup == null:(o2_setup != null) && o1_setup.eq(o2_setup);
		}
		private static bool eqTitle(DetectGapCmd o1, DetectGapCmd o2)
		{
			System.String o1_title = o1.getTitle();
			System.String o2_title = o2.getTitle();
			return o1_title == null?o2_title == null:(o2_title != null) && o1_title.Equals(o2_title);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("setup=");
			result.Append(getSetup());
			result.Append(", ");
			result.Append("title=");
			result.Append(getTitle());
			result.Append("}");
			return result.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Each term adds its own offset before the XOR, so the two fields contribute
				// differently even when their raw hashes match.
				result ^= setup.GetHashCode() + - 1595963603;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + - 1594921208;
				// A zero result is swapped for TYPE_HASH so the cached value always reads as
				// computed.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
