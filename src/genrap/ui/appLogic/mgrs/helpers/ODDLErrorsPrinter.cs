/*
 * Builds one localized, multi-line text from a schema-errors object. The static print makes an
 * instance that holds the dictionary, then printErrors writes the header and asks descrEntErrors,
 * descrFuncErrors and descrRelErrors in turn for their sections. Those section methods pass
 * list-shaped reasons to descrAttrErrors, descrPkColErrors, descrFuncErrorParams or
 * descrRelErrorParams, each of which returns a single line ending in "\n". All wording comes from
 * dictionary labels; the code adds only separators, indentation and the names taken from the error
 * entries. An error variant that none of the checks recognizes throws instead of being left out of
 * the message.
 */
using System;
using C = com.ms.vjsharp.lang.VerifierFix;
using R= java.lang.RuntimeException;
using Arr = com.ms.vjsharp.lang.ArrayStable;

namespace genrap.ui.appLogic.mgrs.helpers
{
	/// <summary>
	/// Turns schema validation errors into one message: a header line, then one section each for
	/// entities, functions and relations, each shown only when it has errors.
	/// </summary>
	public class ODDLErrorsPrinter
	{
		/// <summary>
		/// The constructor is private, so this is the only way in; the result always starts with
		/// the header label and a line break, whatever errors holds.
		/// </summary>
		public static string print(genrap.odl.intf.types.misc.ODDLSchemaErrors errors, genrap.ui.lang.Dictionary dictionary)
		{
			// A new printer is made for each call, keeping the dictionary only for that message.
			genrap.ui.appLogic.mgrs.helpers.ODDLErrorsPrinter printer = new genrap.ui.appLogic.mgrs.helpers.ODDLErrorsPrinter(dictionary);
			return printer.printErrors(errors);
		}


		/// <summary>
		/// The dictionary passed here is the only state of an instance; every label lookup in the
		/// descr methods reads it.
		/// </summary>
		private ODDLErrorsPrinter(genrap.ui.lang.Dictionary dictionary)
		{
			this.dictionary = dictionary;
		}


		private string descrAttrErrors(genrap.odl.intf.types.misc.AttrErrors errors)
		{
			// The buffer already holds the label, so length() > 0 is always true and a ", " comes
			// before every name, including the first, e.g. "label , a, b".
			java.lang.StringBuffer errB = new java.lang.StringBuffer(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorWrongEntAttrs()).get()));
			errB.append(" ");
			foreach (genrap.odl.intf.types.misc.AttrErrorEntry entry in errors.getAll())
			{
				ocean.common.Err.errN(entry);

				// The entry key is the attribute name; the attribute's own error value is not
				// printed, only its name.
				string attrName = entry.getKey();
				if (errB.length() > 0) errB.append(", ");
				errB.append(attrName);
			}
			errB.append("\n");
			{
				return errB.ToString();
			}
		}


		/// <summary>
		/// Lists the column names as plain strings; for columns "id" and "code" the result is
		/// "label , id, code\n", and with no columns it is just "label \n".
		/// </summary>
		private string descrPkColErrors(genrap.odl.intf.types.misc.PkColErrors errors)
		{
			java.lang.StringBuffer errB = new java.lang.StringBuffer(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorPkColsNotUnique()).get()));
			errB.append(" ");
			for (int i = 0; i < errors.size(); ++i)
			{
				// Same as for attributes: the label is already in the buffer, so every column gets
				// a leading ", ".
				if (errB.length() > 0) errB.append(", ");
				errB.append(errors.get(i));
			}
			errB.append("\n");
			return errB.ToString();
		}


		/// <summary>
		/// Opens the section with a space, the entities label and a line break, then adds one line
		/// per entity. For an entity "Orders" with attribute errors on "a" and "b" this adds "
		/// Orders: label , a, b\n\n", while a missing mapping adds "  Orders: " plus the label and
		/// a single "\n".
		/// </summary>
		private string descrEntErrors(genrap.odl.intf.types.misc.EntErrors errors)
		{
			// self is the same object as this; the calls through it are ordinary instance calls.
			ODDLErrorsPrinter self = this;
			java.lang.StringBuffer errB = new java.lang.StringBuffer();
			errB.append(" ");
			errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorEnt()).get()));
			errB.append("\n");
			foreach (genrap.odl.intf.types.misc.EntErrorEntry entry in errors.getAll())
			{
				ocean.common.Err.errN(entry);

				string entName = entry.getKey();
				// Each entry starts on its own line, indented two spaces, as "  name: " followed
				// by its reason.
				errB.append("  ").append(entName).append(": ");

				genrap.odl.intf.types.misc.EntError error = entry.getError();
				// Reasons are checked in a fixed order and only the first match is printed, so an
				// entry shows exactly one reason.
				if (error.isMappLack())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorMappLack()).get()));
				else if (error.isDefLack())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorDefLack()).get()));
				else if (error.isAttrErrors())
					errB.append(self.descrAttrErrors(error.asAttrErrors()));
				else if (error.isEntFilterBaseLack())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorEntFilterLack()).get()));
				else if (error.isPkColErrors())
					errB.append(self.descrPkColErrors(error.asPkColErrors()));
				else
					throw ocean.common.Err.errM(error);
				// Nested descriptions already end with "\n", so those entries are followed by an
				// empty line.
				errB.append("\n");
			}
			{
				return errB.ToString();
			}
		}


		/// <summary>
		/// Same shape as the column list: the label, a space, then ", " before every parameter name
		/// and a closing "\n".
		/// </summary>
		private string descrFuncErrorParams(genrap.odl.intf.types.misc.FuncErrorParams errors)
		{
			java.lang.StringBuffer errB = new java.lang.StringBuffer(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorWrongFuncParams()).get()));
			errB.append(" ");
			for (int i = 0; i < errors.size(); ++i)
			{
				string error = errors.get(i);
				// The label is already in the buffer, so every parameter gets a leading ", ".
				if (errB.length() > 0) errB.append(", ");
				errB.append(error);
			}
			errB.append("\n");
			return errB.ToString();
		}


		/// <summary>
		/// Uses the same layout as the entity section; only wrong parameters expand into a list,
		/// the other reasons are single labels.
		/// </summary>
		private string descrFuncErrors(genrap.odl.intf.types.misc.FuncErrors errors)
		{
			ODDLErrorsPrinter self = this;
			java.lang.StringBuffer errB = new java.lang.StringBuffer();
			errB.append(" ");
			errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorFunc()).get()));
			errB.append("\n");
			foreach (genrap.odl.intf.types.misc.FuncErrorEntry entry in errors.getAll())
			{
				ocean.common.Err.errN(entry);

				string funcName = entry.getKey();
				errB.append("  ").append(funcName).append(": ");

				genrap.odl.intf.types.misc.FuncError error = entry.getError();
				// As with entities, an unmatched function error throws, so a new variant needs its
				// own branch here before it can be printed.
				if (error.isMappLack())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorMappLack()).get()));
				else if (error.isDefLack())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorDefLack()).get()));
				else if (error.isInconsistentDefMapp())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorInconsistentMappDef()).get()));
				else if (error.isWrongParams())
					errB.append(self.descrFuncErrorParams(error.asWrongParams()));
				else if (error.isWrongReturnType())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorWrongFuncRetType()).get()));
				else
					throw ocean.common.Err.errM(error);
				errB.append("\n");
			}
			{
				return errB.ToString();
			}
		}


		/// <summary>
		/// Takes equality conditions rather than plain strings; conditions (Orders, id) and (Items,
		/// orderId) give "label , Orders.id, Items.orderId\n".
		/// </summary>
		private string descrRelErrorParams(genrap.odl.intf.types.misc.RelErrorEqConds errors)
		{
			java.lang.StringBuffer errB = new java.lang.StringBuffer(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorWrongRelAttrs()).get()));
			errB.append(" ");
			for (int i = 0; i < errors.size(); ++i)
			{
				genrap.odl.intf.types.misc.RelErrorEqCond error = errors.get(i);
				if (errB.length() > 0) errB.append(", ");
				// Each condition is printed as entity.attribute.
				errB.append(error.getEnt()).append(".").append(error.getAttr());
			}
			errB.append("\n");
			return errB.ToString();
		}


		/// <summary>
		/// Follows the entity and function layout, with relation names as the keys.
		/// </summary>
		private string descrRelErrors(genrap.odl.intf.types.misc.RelErrors errors)
		{
			ODDLErrorsPrinter self = this;
			java.lang.StringBuffer errB = new java.lang.StringBuffer();
			errB.append(" ");
			errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorRel()).get()));
			errB.append("\n");
			foreach (genrap.odl.intf.types.misc.RelErrorEntry entry in errors.getAll())
			{
				ocean.common.Err.errN(entry);

				string relName = entry.getKey();
				errB.append("  ").append(relName).append(": ");

				genrap.odl.intf.types.misc.RelError error = entry.getError();
				// A missing entity prints its label, a space and the value from asMissingEnt on
				// the same line, rather than a nested list.
				if (error.isMappLack())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorMappLack()).get()));
				else if (error.isDefLack())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorDefLack()).get()));
				else if (error.isMissingEnt())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorRelEntLack()).get())).append(" ").append(error.asMissingEnt());
				else if (error.isWrongEqConds())
					errB.append(self.descrRelErrorParams(error.asWrongEqConds()));
				else if (error.isManyToMany())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorWrongRelQty()).get()));
				else if (error.isMissingEqConds())
					errB.append(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorMissingRelEqConds()).get()));
				else
					throw ocean.common.Err.errM(error);
				errB.append("\n");
			}
			{
				return errB.ToString();
			}
		}


		/// <summary>
		/// Each section is added only after its size() check, so an empty group adds no heading.
		/// With one entity error and nothing else, the text is the header, "\n", " " plus the
		/// entities label, "\n", then that entity's line.
		/// </summary>
		private string printErrors(genrap.odl.intf.types.misc.ODDLSchemaErrors errors)
		{
			ODDLErrorsPrinter self = this;
			// The sections go in a fixed order: entities, functions, relations. With no errors,
			// only the header and a line break are left.
			java.lang.StringBuffer errB = new java.lang.StringBuffer(C.genCastToString(dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOddlschemaErrorMessageText()).get()));
			errB.append("\n");
			genrap.odl.intf.types.misc.EntErrors entErrors = errors.getEntErrors();
			if (entErrors.size() > 0)
				errB.append(self.descrEntErrors(entErrors));
			genrap.odl.intf.types.misc.FuncErrors funcErrors = errors.getFuncErrors();
			if (funcErrors.size() > 0)
				errB.append(self.descrFuncErrors(funcErrors));
			genrap.odl.intf.types.misc.RelErrors relErrors = errors.getRelErrors();
			if (relErrors.size() > 0)
				errB.append(self.descrRelErrors(relErrors));
			// The text is not trimmed, so it ends with the line breaks that the last printed
			// section left, or with the header's "\n" when all groups are empty.
			return errB.ToString();
		}

		/// <summary>
		/// Set once in the constructor and readonly, so one printer always uses the same dictionary
		/// for the whole message.
		/// </summary>
		private readonly genrap.ui.lang.Dictionary dictionary;
	}
}
