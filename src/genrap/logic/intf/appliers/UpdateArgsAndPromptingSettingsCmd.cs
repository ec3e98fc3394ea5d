/*
 * Bundles five non-null change dictionaries into one immutable command object: two ArgNamesDict
 * values, one EntityParamChangesDict, one ValueParamChangesDict and one PromptChangesDict. create
 * checks each of them for null before the private constructor stores them. Every set method
 * returns a new command with only that component replaced and the other four references carried
 * over. eq compares the components in declaration order and stops at the first difference.
 * GetHashCode gives each component its own offset and caches the combined result.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class UpdateArgsAndPromptingSettingsCmd : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1631662954;

		/// <summary>
		/// The only field that changes after construction, holding zero until GetHashCode first
		/// computes and stores a nonzero value.
		/// </summary>
		private int hash;

		/// <summary>
		/// Both this and removeArgsToUpdate share the ArgNamesDict type, so they are told apart
		/// only by position in the constructor and by name.
		/// </summary>
		private readonly genrap.logic.intf.types.ArgNamesDict addArgsToUpdate;

		private readonly genrap.logic.intf.types.ArgNamesDict removeArgsToUpdate;

		private readonly genrap.logic.intf.types.EntityParamChangesDict qparams;

		private readonly genrap.logic.intf.types.ValueParamChangesDict vparams;

		private readonly genrap.logic.intf.types.PromptChangesDict updatePrompt;

		/// <summary>
		/// Takes arguments in the order add, remove, qparams, vparams, prompt, so swapping the two
		/// ArgNamesDict arguments compiles but mixes up their meanings.
		/// </summary>
		private UpdateArgsAndPromptingSettingsCmd(genrap.logic.intf.types.ArgNamesDict addArgsToUpdate, genrap.logic.intf.types.ArgNamesDict removeArgsToUpdate, genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams, genrap.logic.intf.types.PromptChangesDict updatePrompt)
		{
			hash = 0;
			this.addArgsToUpdate = addArgsToUpdate;
			this.removeArgsToUpdate = removeArgsToUpdate;
			this.qparams = qparams;
			this.vparams = vparams;
			this.updatePrompt = updatePrompt;
		}

		public static UpdateArgsAndPromptingSettingsCmd create(genrap.logic.intf.types.ArgNamesDict addArgsToUpdate, genrap.logic.intf.types.ArgNamesDict removeArgsToUpdate, genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams, genrap.logic.intf.types.PromptChangesDict updatePrompt)
		{
			// All five checks run before construction, so a null in any slot fails before an
			// object exists, and later code can dereference every field.
			SchemaException.ensure(addArgsToUpdate != null);
			SchemaException.ensure(removeArgsToUpdate != null);
			SchemaException.ensure(qparams != null);
			SchemaException.ensure(vparams != null);
			SchemaException.ensure(updatePrompt != null);
			return new UpdateArgsAndPromptingSettingsCmd(addArgsToUpdate, removeArgsToUpdate, qparams, vparams, updatePrompt);
		}

		public virtual genrap.logic.intf.types.ArgNamesDict getAddArgsToUpdate()
		{
			return addArgsToUpdate;
		}

		public virtual genrap.logic.intf.types.ArgNamesDict getRemoveArgsToUpdate()
		{
			return removeArgsToUpdate;
		}

		public virtual genrap.logic.intf.types.EntityParamChangesDict getQparams()
		{
			return qparams;
		}

		public virtual genrap.logic.intf.types.ValueParamChangesDict getVparams()
		{
			return vparams;
		}

		public virtual genrap.logic.intf.types.PromptChangesDict getUpdatePrompt()
		{
			return updatePrompt;
		}

		public virtual UpdateArgsAndPromptingSettingsCmd setAddArgsToUpdate(genrap.logic.intf.types.ArgNamesDict addArgsToUpdate)
		{
			SchemaException.ensure(addArgsToUpdate != null);
			// The given addArgsToUpdate is swapped in while the other four fields are reused by
			// reference, and the receiver is not modified.
			return new UpdateArgsAndPromptingSettingsCmd(addArgsToUpdate, removeArgsToUpdate, qparams, vparams, updatePrompt);
		}

		public virtual UpdateArgsAndPromptingSettingsCmd setRemoveArgsToUpdate(genrap.logic.intf.types.ArgNamesDict removeArgsToUpdate)
		{
			SchemaException.ensure(removeArgsToUpdate != null);
			// As with the other setters, only removeArgsToUpdate differs in the new command, and
			// its hash is recomputed from zero on first use.
			return new UpdateArgsAndPromptingSettingsCmd(addArgsToUpdate, removeArgsToUpdate, qparams, vparams, updatePrompt);
		}

		public virtual UpdateArgsAndPromptingSettingsCmd setQparams(genrap.logic.intf.types.EntityParamChangesDict qparams)
		{
			SchemaException.ensure(qparams != null);
			return new UpdateArgsAndPromptingSettingsCmd(addArgsToUpdate, removeArgsToUpdate, qparams, vparams, updatePrompt);
		}

		public virtual UpdateArgsAndPromptingSettingsCmd setVparams(genrap.logic.intf.types.ValueParamChangesDict vparams)
		{
			SchemaException.ensure(vparams != null);
			return new UpdateArgsAndPromptingSettingsCmd(addArgsToUpdate, removeArgsToUpdate, qparams, vparams, updatePrompt);
		}

		public virtual UpdateArgsAndPromptingSettingsCmd setUpdatePrompt(genrap.logic.intf.types.PromptChangesDict updatePrompt)
		{
			SchemaException.ensure(updatePrompt != null);
			return new UpdateArgsAndPromptingSettingsCmd(addArgsToUpdate, removeArgsToUpdate, qparams, vparams, updatePrompt);
		}

		public override bool Equals(object obj)
		{
			// Null or any other type fails the is test, so eq only handles instances of this
			// command type.
			return obj is UpdateArgsAndPromptingSettingsCmd && eq((UpdateArgsAndPromptingSettingsCmd)obj);
		}

		public virtual bool eq(UpdateArgsAndPromptingSettingsCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The && chain short-circuits in field order, so for example a differing
			// addArgsToUpdate returns false without comparing the other four dictionaries.
			return eqAddArgsToUpdate(this, obj) && eqRemoveArgsToUpdate(this, obj) && eqQparams(this, obj) && eqVparams(this, obj) && eqUpdatePrompt(this, obj);
		}

		private static bool eqAddArgsToUpdate(UpdateArgsAndPromptingSettingsCmd o1, UpdateArgsAndPromptingSettingsCmd o2)
		{
			genrap.logic.intf.types.ArgNamesDict a = o1.getAddArgsToUpdate();
			genrap.logic.intf.types.ArgNamesDict b = o2.getAddArgsToUpdate();
			// Each of these helpers treats two nulls as equal and a single null as unequal, and
			// otherwise defers to that dictionary type's eq.
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}

		private static bool eqRemoveArgsToUpdate(UpdateArgsAndPromptingSettingsCmd o1, UpdateArgsAndPromptingSettingsCmd o2)
		{
			genrap.logic.intf.types.ArgNamesDict a = o1.getRemoveArgsToUpdate();
			genrap.logic.intf.types.ArgNamesDict b = o2.getRemoveArgsToUpdate();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}

		private static bool eqQparams(UpdateArgsAndPromptingSettingsCmd o1, UpdateArgsAndPromptingSettingsCmd o2)
		{
			genrap.logic.intf.types.EntityParamChangesDict a = o1.getQparams();
			genrap.logic.intf.types.EntityParamChangesDict b = o2.getQparams();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}

		private static bool eqVparams(UpdateArgsAndPromptingSettingsCmd o1, UpdateArgsAndPromptingSettingsCmd o2)
		{
			genrap.logic.intf.types.ValueParamChangesDict a = o1.getVparams();
			genrap.logic.intf.types.ValueParamChangesDict b = o2.getVparams();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}

		private static bool eqUpdatePrompt(UpdateArgsAndPromptingSettingsCmd o1, UpdateArgsAndPromptingSettingsCmd o2)
		{
			genrap.logic.intf.types.PromptChangesDict a = o1.getUpdatePrompt();
			genrap.logic.intf.types.PromptChangesDict b = o2.getUpdatePrompt();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			// Builds text in the form {addArgsToUpdate=..., removeArgsToUpdate=..., qparams=...,
			// vparams=..., updatePrompt=...}, using each dictionary's own string form.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("addArgsToUpdate=");
			sb.append(getAddArgsToUpdate());
			sb.append(", ");
			sb.append("removeArgsToUpdate=");
			sb.append(getRemoveArgsToUpdate());
			sb.append(", ");
			sb.append("qparams=");
			sb.append(getQparams());
			sb.append(", ");
			sb.append("vparams=");
			sb.append(getVparams());
			sb.append(", ");
			sb.append("updatePrompt=");
			sb.append(getUpdatePrompt());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field gets a distinct additive offset before the XOR, so two equal
				// dictionaries held in different slots generally add different bits instead of
				// cancelling out.
				h ^= addArgsToUpdate.GetHashCode() + 473188114;
				// Its offset differs from that of addArgsToUpdate, so swapping two equal-typed
				// dictionaries between these slots generally changes the hash.
				h ^= removeArgsToUpdate.GetHashCode() + -933647595;
				h ^= qparams.GetHashCode() + -1895431705;
				h ^= vparams.GetHashCode() + -1752880596;
				// In C#'s default unchecked context the additions wrap around on overflow rather
				// than throwing.
				h ^= updatePrompt.GetHashCode() + 538906845;
				// If the five XORs happen to yield zero, TYPE_HASH is cached instead, so a zero in
				// hash always means the value is still uncomputed.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// Produces a shallow copy whose five dictionary fields refer to the same objects as
			// the original.
			return base.MemberwiseClone();
		}
	}
}
