/*
 * Holds one content link as five fields: a title, a selection, a destination report path, link
 * parameters and an optional external link. The fields are readonly, and each set method returns a
 * new RSContentLink with one field replaced. create and the setters check with
 * SchemaException.ensure that every field except the external link is non-null. The nested Constr
 * builds an instance field by field in a fixed order through FieldsConstr. FieldsTraverser exposes
 * the fields by index in that same order, with defaults for destRep and params and null for an
 * absent external link.
 */
using java.lang;
namespace genrap.fileformat.types.document
{
	using System;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using SchemaException = schema.runtime.err.SchemaException;

	public class RSContentLink : ImmObject
	{
		public static genrap.fileformat.types.document.RSContentLink.Constr constructor()
		{
			return new genrap.fileformat.types.document.RSContentLink.Constr();
		}

		public static readonly Schema SCHEMA = new Schema(typeof(RSContentLink));
		public const System.String TYPE_NAME = "RSContentLink";
		private const int TYPE_HASH = 818204434;
		/// <summary>
		/// Caches GetHashCode; zero means not yet computed, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		private readonly System.String title;
		private readonly genrap.fileformat.types.document.RSCondSel selection;
		private readonly genrap.fileformat.types.document.ReposedReportPath destRep;
		private readonly genrap.fileformat.types.document.RSLinkParams @params;
		private readonly genrap.fileformat.types.document.ExprWithId externalLink;
		/// <summary>
		/// Values that skipNextDefField assigns for fields 2 and 3 and that
		/// FieldsTraverser.isDefault compares against.
		/// </summary>
		private static readonly genrap.fileformat.types.document.ReposedReportPath DEFAULT_DESTREP_VALUE = genrap.fileformat.types.document.ReposedReportPath.EMPTY;
		private static readonly genrap.fileformat.types.document.RSLinkParams DEFAULT_PARAMS_VALUE = genrap.fileformat.types.document.RSLinkParams.EMPTY;

		private RSContentLink(System.String title, genrap.fileformat.types.document.RSCondSel selection, genrap.fileformat.types.document.ReposedReportPath destRep, genrap.fileformat.types.document.RSLinkParams @params, genrap.fileformat.types.document.ExprWithId externalLink)
			: base()
		{
			hash = 0;
			this.title = title;
			this.selection = selection;
			this.destRep = destRep;
			this.@params = @params;
			this.externalLink = externalLink;
		}

		/// <summary>
		/// Checks four fields for null with SchemaException.ensure before calling the private
		/// constructor; externalLinkOrNull may be null to mean there is no external link.
		/// </summary>
		public static genrap.fileformat.types.document.RSContentLink create(System.String title, genrap.fileformat.types.document.RSCondSel selection, genrap.fileformat.types.document.ReposedReportPath destRep, genrap.fileformat.types.document.RSLinkParams @params, genrap.fileformat.types.document.ExprWithId externalLinkOrNull)
		{
			SchemaException.ensure(title != null);
			SchemaException.ensure(selection != null);
			SchemaException.ensure(destRep != null);
			SchemaException.ensure(@params != null);
			return new genrap.fileformat.types.document.RSContentLink(title, selection, destRep, @params, externalLinkOrNull);
		}

		public virtual System.String getTitle()
		{
			return title;
		}

		public virtual genrap.fileformat.types.document.RSCondSel getSelection()
		{
			return selection;
		}

		public virtual genrap.fileformat.types.document.ReposedReportPath getDestRep()
		{
			return destRep;
		}

		public virtual genrap.fileformat.types.document.RSLinkParams getParams()
		{
			return @params;
		}

		/// <summary>
		/// May return null, since the external link is the only field not checked on construction.
		/// </summary>
		public virtual genrap.fileformat.types.document.ExprWithId tryGetExternalLink()
		{
			return externalLink;
		}

		public virtual genrap.fileformat.types.document.RSContentLink setTitle(System.String title)
		{
			SchemaException.ensure(title != null);
			return new genrap.fileformat.types.document.RSContentLink(title, selection, destRep, @params, externalLink);
		}

		public virtual genrap.fileformat.types.document.RSContentLink setSelection(genrap.fileformat.types.document.RSCondSel selection)
		{
			SchemaException.ensure(selection != null);
			return new genrap.fileformat.types.document.RSContentLink(title, selection, destRep, @params, externalLink);
		}

		public virtual genrap.fileformat.types.document.RSContentLink setDestRep(genrap.fileformat.types.document.ReposedReportPath destRep)
		{
			SchemaException.ensure(destRep != null);
			return new genrap.fileformat.types.document.RSContentLink(title, selection, destRep, @params, externalLink);
		}

		public virtual genrap.fileformat.types.document.RSContentLink setParams(genrap.fileformat.types.document.RSLinkParams @params)
		{
			SchemaException.ensure(@params != null);
			return new genrap.fileformat.types.document.RSContentLink(title, selection, destRep, @params, externalLink);
		}

		/// <summary>
		/// Unlike the other setters this accepts null, which removes the external link.
		/// </summary>
		public virtual genrap.fileformat.types.document.RSContentLink setExternalLink(genrap.fileformat.types.document.ExprWithId externalLinkOrNull)
		{
			return new genrap.fileformat.types.document.RSContentLink(title, selection, destRep, @params, externalLinkOrNull);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is RSContentLink) && eq((RSContentLink)obj);
		}

		/// <summary>
		/// Compares field by field in declaration order and stops at the first difference; the
		/// title uses string equality and the other fields their own eq methods.
		/// </summary>
		public virtual System.Boolean eq(RSContentLink obj)
		{
			if (obj == null)
				return false;
			if ((System.Object)this == (System.Object)obj)
				return true;
			return eqTitle(this, obj) && eqSelection(this, obj) && eqDestRep(this, obj) && eqParams(this, obj) && eqExternalLink(this, obj);
		}

		private static System.Boolean eqTitle(RSContentLink o1, RSContentLink o2)
		{
			System.String l1 = o1.getTitle();
			System.String l2 = o2.getTitle();
			if (l1 == null)
				return l2 == null;
			return l2 != null && com.ms.vjsharp.lang.StringImpl.equals(l1, (System.Object)l2);
		}

		private static System.Boolean eqSelection(RSContentLink o1, RSContentLink o2)
		{
			genrap.fileformat.types.document.RSCondSel l1 = o1.getSelection();
			genrap.fileformat.types.document.RSCondSel l2 = o2.getSelection();
			if (l1 == null)
				return l2 == null;
			return l2 != null && l1.eq(l2);
		}

		private static System.Boolean eqDestRep(RSContentLink o1, RSContentLink o2)
		{
			genrap.fileformat.types.document.ReposedReportPath l1 = o1.getDestRep();
			genrap.fileformat.types.document.ReposedReportPath l2 = o2.getDestRep();
			if (l1 == null)
				return l2 == null;
			return l2 != null && l1.eq(l2);
		}

		private static System.Boolean eqParams(RSContentLink o1, RSContentLink o2)
		{
			genrap.fileformat.types.document.RSLinkParams l1 = o1.getParams();
			genrap.fileformat.types.document.RSLinkParams l2 = o2.getParams();
			if (l1 == null)
				return l2 == null;
			return l2 != null && l1.eq(l2);
		}

		/// <summary>
		/// Two links without an external link compare equal here; a null on only one side makes
		/// them differ.
		/// </summary>
		private static System.Boolean eqExternalLink(RSContentLink o1, RSContentLink o2)
		{
			genrap.fileformat.types.document.ExprWithId l1 = o1.tryGetExternalLink();
			genrap.fileformat.types.document.ExprWithId l2 = o2.tryGetExternalLink();
			if (l1 == null)
				return l2 == null;
			return l2 != null && l1.eq(l2);
		}

		/// <summary>
		/// Produces {title=..., selection=..., destRep=..., params=..., externalLink=...}, with
		/// each value written by StringBuffer.append.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer l = new StringBuffer();
			l.append("{");
			l.append("title=");
			l.append(getTitle());
			l.append(", ");
			l.append("selection=");
			l.append((System.Object)getSelection());
			l.append(", ");
			l.append("destRep=");
			l.append((System.Object)getDestRep());
			l.append(", ");
			l.append("params=");
			l.append((System.Object)getParams());
			l.append(", ");
			l.append("externalLink=");
			l.append((System.Object)tryGetExternalLink());
			l.append("}");
			return l.ToString();
		}

		/// <summary>
		/// Computed on the first call and kept in hash. Each field's hash is offset by its own
		/// constant and XORed into TYPE_HASH, and a missing external link contributes the bare
		/// constant 180795317. If the XOR comes out as 0, TYPE_HASH 818204434 is stored instead, so
		/// the zero test at the top does not recompute on every call.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) - 1594921208;
				h ^= selection.GetHashCode() - 952244676;
				h ^= destRep.GetHashCode() - 846330037;
				h ^= @params.GetHashCode() + 1975075542;
				h ^= (externalLink != null ? externalLink.GetHashCode() + 180795317 : 180795317);
				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((StructTraverser)new genrap.fileformat.types.document.RSContentLink.FieldsTraverser(this));
		}

		/// <summary>
		/// Builds an RSContentLink in field order 0 title, 1 selection, 2 destRep, 3 params, 4
		/// externalLink. next is the index of the next field to hand out. A field whose
		/// sub-constructor is still open keeps it in its ConstrOrNull slot until the next step
		/// disposes it into the matching Val slot.
		/// </summary>
		public class Constr
		{
			private System.Int32 next;
			private System.Boolean isDone;
			private SimpleConstr titleConstrOrNull;
			private genrap.fileformat.types.document.RSCondSel.Constr selectionConstrOrNull;
			private genrap.fileformat.types.document.ReposedReportPath.Constr destRepConstrOrNull;
			private genrap.fileformat.types.document.RSLinkParams.Constr paramsConstrOrNull;
			private genrap.fileformat.types.document.ExprWithId.Constr externalLinkConstrOrNull;
			private System.String titleVal;
			private genrap.fileformat.types.document.RSCondSel selectionVal;
			private genrap.fileformat.types.document.ReposedReportPath destRepVal;
			private genrap.fileformat.types.document.RSLinkParams paramsVal;
			private genrap.fileformat.types.document.ExprWithId externalLinkVal;

			public Constr()
				: base()
			{
				next = 0;
				isDone = false;
				titleConstrOrNull = null;
				selectionConstrOrNull = null;
				destRepConstrOrNull = null;
				paramsConstrOrNull = null;
				externalLinkConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((StructConstr)new RSContentLink.Constr.FieldsConstr(this));
			}

			/// <summary>
			/// Valid only after FieldsConstr.done; the collected values then pass through create,
			/// so a null title, selection, destRep or params is still checked there.
			/// </summary>
			public virtual RSContentLink dispose()
			{
				SchemaException.ensure(isDone);
				return RSContentLink.create(titleVal, selectionVal, destRepVal, paramsVal, externalLinkVal);
			}

			public class FieldsConstr : StructConstr
			{
				private RSContentLink.Constr owner;

				/// <summary>
				/// Closes the field opened by the previous step, at index next - 1, by disposing
				/// its sub-constructor into its value slot; -1 means nothing has been opened yet.
				/// Title and selection must have a sub-constructor because they cannot be skipped.
				/// Fields 2 to 4 test for null because skipNextDefField and skipNextOptField set
				/// their values directly without one.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1:
							break;

						case 0:
							SchemaException.ensure(owner.titleConstrOrNull != null);
							// The title is a plain string, so the generic constructor result is
							// read with asString.
							owner.titleVal = owner.titleConstrOrNull.dispose().asString();
							owner.titleConstrOrNull = null;
							break;

						case 1:
							SchemaException.ensure(owner.selectionConstrOrNull != null);
							owner.selectionVal = owner.selectionConstrOrNull.dispose();
							owner.selectionConstrOrNull = null;
							break;

						case 2:
							if (owner.destRepConstrOrNull != null)
							{
								owner.destRepVal = owner.destRepConstrOrNull.dispose();
								owner.destRepConstrOrNull = null;
							}
							break;

						case 3:
							if (owner.paramsConstrOrNull != null)
							{
								owner.paramsVal = owner.paramsConstrOrNull.dispose();
								owner.paramsConstrOrNull = null;
							}
							break;

						case 4:
							if (owner.externalLinkConstrOrNull != null)
							{
								owner.externalLinkVal = owner.externalLinkConstrOrNull.dispose();
								owner.externalLinkConstrOrNull = null;
							}
							break;

						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Closes the previous field, then opens a sub-constructor for field next and
				/// advances next. For example, the first call returns a title constructor and
				/// leaves next at 1. The second call disposes the title into titleVal and returns a
				/// selection constructor, leaving next at 2.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0:
							owner.titleConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.titleConstrOrNull);

						case 1:
							owner.selectionConstrOrNull = genrap.fileformat.types.document.RSCondSel.constructor();
							return owner.selectionConstrOrNull.asUntyped();

						case 2:
							owner.destRepConstrOrNull = genrap.fileformat.types.document.ReposedReportPath.constructor();
							return owner.destRepConstrOrNull.asUntyped();

						case 3:
							owner.paramsConstrOrNull = genrap.fileformat.types.document.RSLinkParams.constructor();
							return owner.paramsConstrOrNull.asUntyped();

						case 4:
							owner.externalLinkConstrOrNull = genrap.fileformat.types.document.ExprWithId.constructor();
							return owner.externalLinkConstrOrNull.asUntyped();

						// Asking for a sixth field ends here, with next already incremented by the
						// switch expression.
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only the external link, field 4, can be skipped as optional, and it is recorded
				/// as null; at any other position this ends in SchemaException.err.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 4:
							owner.externalLinkVal = null;
							break;

						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only destRep and params, fields 2 and 3, have defaults, taken from
				/// DEFAULT_DESTREP_VALUE and DEFAULT_PARAMS_VALUE.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 2:
							owner.destRepVal = DEFAULT_DESTREP_VALUE;
							break;

						case 3:
							owner.paramsVal = DEFAULT_PARAMS_VALUE;
							break;

						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Requires that done has not run yet and that all five fields were opened or
				/// skipped, so next is 5; it then closes field 4 and marks the owner done. A
				/// minimal run is: open title, open selection, skip destRep, skip params, skip
				/// externalLink, done. At that point next is 5, and disposePrevious finds no
				/// external link constructor to close.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.isDone ^ true);
					SchemaException.ensure(owner.next == 5);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldsConstr(RSContentLink.Constr owner)
					: base()
				{
					this.owner = owner;
					if (owner == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
			}
		}

		/// <summary>
		/// Reads an existing RSContentLink by field index, using the same 0 to 4 order as Constr.
		/// </summary>
		public class FieldsTraverser : StructTraverser
		{
			private RSContentLink link;

			/// <summary>
			/// Returns a simple string value for the title and the nested type's own traverser for
			/// the other fields. Field 4 gives null when there is no external link, and indexes
			/// outside 0 to 4 end in SchemaException.err.
			/// </summary>
			public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return new SchemaTraverser(SimpleVal.createString(link.getTitle()));

					case 1:
						return link.getSelection().traverser();

					case 2:
						return link.getDestRep().traverser();

					case 3:
						return link.getParams().traverser();

					case 4:
						return (link.tryGetExternalLink() == null) ? null : link.tryGetExternalLink().traverser();

					default:
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// True only when destRep or params equals its default by eq; the title, selection and
			/// external link have no default and report false.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 2:
						return (RSContentLink.DEFAULT_DESTREP_VALUE == null) ? (link.getDestRep() == null) : (link.getDestRep() != null && RSContentLink.DEFAULT_DESTREP_VALUE.eq(link.getDestRep()));

					case 3:
						return (RSContentLink.DEFAULT_PARAMS_VALUE == null) ? (link.getParams() == null) : (link.getParams() != null && RSContentLink.DEFAULT_PARAMS_VALUE.eq(link.getParams()));

					default:
						return false;
				}
			}

			public FieldsTraverser(RSContentLink link)
				: base()
			{
				this.link = link;
				if (link == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(link);
			}
		}
	}
}
