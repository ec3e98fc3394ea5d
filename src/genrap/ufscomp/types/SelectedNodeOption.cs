/*
 * Tagged choice among three cases: a single selected node carrying its string (variant 0), a
 * multiple selection (1) and unknown (2). The two cases without data are shared static instances
 * with a null value. Every createMultiSelection call returns the same object, and likewise for
 * createUnknown. createSingleNode builds a fresh instance that must hold a non-null string.
 * Equality, hashing and printing combine the tag with the value, and the null value of the shared
 * cases counts as equal to itself.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufscomp.types
	{
		/// <summary> Option withe selected node.</summary>
		public class SelectedNodeOption : ImmObject
		{	
			private const int TYPE_HASH = -2113774030;
			
			private int hash;
			
			/// <summary>
			/// Built once when the class loads. The one-argument constructor leaves value null,
			/// which is why eq and GetHashCode handle a null value.
			/// </summary>
			private static readonly SelectedNodeOption CONST_MULTISELECTION = new SelectedNodeOption(1);
			private static readonly SelectedNodeOption CONST_UNKNOWN = new SelectedNodeOption(2);
			
			private readonly int variant;
			
			private readonly object value;
			
			/// <summary> NOT ACCESSIBLE</summary>
			private SelectedNodeOption(int variant)
			{
				this.hash = 0;
				this.variant = variant;
				this.value = null;
			}
			
			/// <summary> NOT ACCESSIBLE</summary>
			private SelectedNodeOption(int variant, object value)
			{
				this.hash = 0;
				// Only single-node instances come through this constructor, so their string is
				// never null.
				SchemaException.ensure(value != null);
				this.variant = variant;
				this.value = value;
			}
			
			/// <summary> NOT ACCESSIBLE</summary>
			public static SelectedNodeOption createSingleNode(System.String value)
			{
				return new SelectedNodeOption(0, value);
			}
			
			/// <summary> NOT ACCESSIBLE</summary>
			public static SelectedNodeOption createMultiSelection()
			{
				// The same object is always returned, so eq on two multi-selection options hits
				// the reference check and returns true at once.
				return SelectedNodeOption.CONST_MULTISELECTION;
			}
			
			/// <summary> NOT ACCESSIBLE</summary>
			public static SelectedNodeOption createUnknown()
			{
				return SelectedNodeOption.CONST_UNKNOWN;
			}
			
			public virtual bool isSingleNode()
			{
				return (this.variant == 0);
			}
			
			public virtual System.String asSingleNode()
			{
				SchemaException.ensure(this.isSingleNode());
				// Calling this on a multi-selection or unknown option fails the check instead of
				// returning an empty string.
				return Convert.ToString(this.value);
			}
			
			public virtual bool isMultiSelection()
			{
				return (this.variant == 1);
			}
			
			public virtual bool isUnknown()
			{
				return (this.variant == 2);
			}
			
			/// <summary> THROWS Err if matching fails.</summary>
			public virtual void match()
			{
				// All three known tags do nothing; the throw is reached only for a tag outside 0
				// to 2, which the constructors' callers never pass.
				if (this.isSingleNode())
				{
				}
				else if (this.isMultiSelection())
				{
				}
				else if (this.isUnknown())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
			
			public virtual void matchUnpack()
			{
				if (this.isSingleNode())
				{
					// The result is discarded; the call only runs the tag check inside
					// asSingleNode.
					this.asSingleNode();
				}
				else if (this.isMultiSelection())
				{
				}
				else if (this.isUnknown())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
			
			/// <summary> Prints all fields in form (field1, field2, ..., fieldN); fields are printed
			/// using their toString methods.
			/// </summary>
			public override System.String ToString()
			{
				// Prints singleNode(x) for a node, and the bare words multiSelection or unknown
				// for the shared cases.
				if (this.isSingleNode())
					return "singleNode(" + this.asSingleNode() + ")";
				else if (this.isMultiSelection())
					return "multiSelection";
				else if (this.isUnknown())
					return "unknown";
				else
					throw SchemaException.err();
			}
			
			/// <summary> Tests structural equality.</summary>
			public virtual bool eq(SelectedNodeOption obj)
			{
				if (obj == null)
					return false;
				
				if (this == obj)
					return true;
				
				// For the shared cases value is null on both sides, so the comparison reduces to
				// the tags.
				return (variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value)));
			}
			
			/// <summary> Tests structural equality.</summary>
			public override bool Equals(System.Object obj)
			{
				return obj is SelectedNodeOption && eq((SelectedNodeOption) obj);
			}
			
			/// <summary> GetHashCode</summary>
			public override int GetHashCode()
			{
				if (this.hash == 0)
				{
					// Seeds the hash from the tag: 0 gives 1601, 1 gives 1523, and 2 gives
					// 2*(2-79)+1601 = 1447.
					int h = this.variant * (this.variant - 79) + 1601;
					// The shared cases have no value, so TYPE_HASH is mixed in instead of a string
					// hash.
					if (value != null)
						h ^= (value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value) : this.value.GetHashCode();
					else
						h ^= SelectedNodeOption.TYPE_HASH;
					// A computed 0 is replaced by TYPE_HASH so the cache is not recomputed on each
					// call.
					this.hash = (h != 0)?h:SelectedNodeOption.TYPE_HASH;
				}
				return this.hash;
			}
			
			/// <summary> Returns a clone of this objects.</summary>
			/// <throws>  CloneNotSupportedException  </throws>
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
}
