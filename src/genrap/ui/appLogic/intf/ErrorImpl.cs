/*
 * Builds user-facing error messages by looking up one dictionary label for each GenrapError kind
 * and wrapping the text in a UserError together with the original exception. Either constructor
 * sets the dictionary once, and after that it is only read. The language-dictionary constructor
 * builds a UI dictionary from the "en" labels, while the other constructor takes a UI dictionary
 * that is already built. getError gets its text from getMessage, and throwOrShow calls getError
 * and then either throws the result or prints its stack trace. Label parameters are wrapped as
 * SimpleModel models before the lookup.
 */
using System;
using System.Collections;
using ocean.common;
using genrap.lang;
using ocean.models;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.reportschema;
using genrap.renderschema;

using genrap.ui.appLogic.helpers;
using java.lang;
using genrap.ui.framework.types;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.intf.types;
using genrap.logic;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.logic.impl;
using genrap.reportschema.@base;

using Boolean = System.Boolean;
using Byte = System.Byte;
using Char = System.Char;
using Double = System.Double;
using Float = System.Single;
using Int16 = System.Int16;
using Int32 = System.Int32;
using Int64 = System.Int64;
using Number = System.Object;

namespace genrap.ui.appLogic.intf
{
	/// <summary>
	/// Turns GenrapError values into localized UserError messages.
	/// </summary>
	public class ErrorImpl : ErrorIntf
	{
		/// <summary>
		/// The field is read-only after construction, so every lookup in getMessage uses the labels
		/// fixed by whichever constructor ran.
		/// </summary>
		private readonly genrap.ui.lang.Dictionary dictionary;
		/// <summary>
		/// The UI dictionary is used exactly as given, with no language choice and no fallback.
		/// </summary>
		public ErrorImpl(genrap.ui.lang.Dictionary dictionary)
		{
			this.dictionary = dictionary;
		}
		/// <summary>
		/// Uses the "en" labels from the language dictionary, or empty labels when there is no
		/// English entry. This is the same fallback that UFSDictHelper.getInitialUFSDict uses.
		/// </summary>
		public ErrorImpl(genrap.lang.Dictionary dict)
		{
			genrap.lang.DictionaryEntry dictionaryEntry = dict.tryGet("en");
			Model labels = new ConstModel(dictionaryEntry == null ? genrap.lang.DictionaryFunc.createEmptyLabels() : dictionaryEntry.getLabels());
			// The built dictionary goes into the same field the other constructor sets, so
			// getMessage behaves the same way after either constructor.
			this.dictionary = new genrap.ui.lang.Dictionary(labels);
		}
		/// <summary>
		/// The message is built before the UserError is created, so an error kind that getMessage
		/// does not handle throws there and no UserError is produced.
		/// </summary>
		public virtual UserError getError(GenrapError error, java.lang.Exception baseException)
		{
			ErrorImpl errorImpl = this;
			System.String @string = errorImpl.getMessage(error);
			// The base exception is passed into the UserError unchanged, next to the localized
			// text.
			return new UserError(@string, baseException);
		}
		/// <summary>
		/// When throwException is false, the error is only printed to the stack-trace output, and
		/// execution continues for the caller.
		/// </summary>
		public virtual void throwOrShow(GenrapError error, java.lang.Exception baseException, System.Boolean throwException)
		{
			// getError runs in both modes, so an unhandled error kind throws from getMessage even
			// when throwException is false.
			UserError userError = this.getError(error, baseException);
			if (throwException)
			{
				throw userError;
			}
			userError.printStackTrace();
		}
		/// <summary>
		/// Checks each error kind in turn and picks its dictionary label. Some kinds pass the
		/// offending element, name or type as a message parameter. An error kind not listed here,
		/// including any new kind, ends at Err.errM and throws instead of returning a message, so a
		/// new kind needs its own branch here.
		/// </summary>
		private System.String getMessage(GenrapError error)
		{
			System.String result;
			// The checks run in a fixed order and the first match wins, so an error that answered
			// true to more than one test would get the earlier label.
			if (error.isGrsReadError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getGrsRead()).get();
			}
			else if (error.isGrsWriteError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getGrsWrite()).get();
			}
			else if (error.isUfnReadError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getUfnRead()).get();
			}
			else if (error.isUfnWriteError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getUfnWrite()).get();
			}
			else if (error.isXmlReadError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXmlRead()).get();
			}
			else if (error.isRepReadError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getRepRead()).get();
			}
			else if (error.isRepWriteError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getRepWrite()).get();
			}
			else if (error.isXsdRootError())
			{
				// The cast view supplies both the expected root and the found root, which become
				// the two label parameters.
				XSDRootError asXsdRootError = error.asXsdRootError();
				// This label takes two parameters, in order: the expected root and the root that
				// was found.
				Model[] elems = new Model[2];
				// SimpleModel wraps each plain value, and its model is what the dictionary accepts
				// as a message parameter.
				elems[0] = new SimpleModel(asXsdRootError.getExpected()).getModel();
				elems[1] = new SimpleModel(asXsdRootError.getFound()).getModel();
				// This overload of get takes the array and fills the label's parameters in array
				// order.
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdRoot(), elems).get();
			}
			else if (error.isXsdElemNotFoundError())
			{
				// Kinds with one parameter pass a single model directly instead of an array.
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdElemNotFound(), new SimpleModel(error.asXsdElemNotFoundError().getElem()).getModel()).get();
			}
			else if (error.isXsdElemNotHereError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdElemNotHere(), new SimpleModel(error.asXsdElemNotHereError().getElem()).getModel()).get();
			}
			else if (error.isXsdInvalidChildrenError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdInvalidChildren(), new SimpleModel(error.asXsdInvalidChildrenError().getElem()).getModel()).get();
			}
			else if (error.isXsdAttributeNotDefinedError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdAttributeNotDefined(), new SimpleModel(error.asXsdAttributeNotDefinedError().getName()).getModel()).get();
			}
			else if (error.isXsdBadMainElemError())
			{
				// Several XSD kinds, this one among them, carry no parameter, so their label is
				// read as fixed text.
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdBadMainElem()).get();
			}
			else if (error.isXsdEmptySchemaError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdEmptySchema()).get();
			}
			else if (error.isXsdBadReferenceError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdBadReference()).get();
			}
			else if (error.isXsdNotSupportedElemError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdNotSupportedElem(), new SimpleModel(error.asXsdNotSupportedElemError().getElem()).getModel()).get();
			}
			else if (error.isXsdNodeExpectedError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdNodeExpected()).get();
			}
			else if (error.isXsdNoAttributesError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdNoAttributes()).get();
			}
			else if (error.isXsdMissingNamespaceError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdMissingNamespace()).get();
			}
			else if (error.isXsdTypeNotSupportedError())
			{
				// Here the parameter is the type name, not an element.
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdTypeNotSupported(), new SimpleModel(error.asXsdTypeNotSupportedError().getTypeName()).getModel()).get();
			}
			else if (error.isXsdBadComplexTypeError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdBadComplexType()).get();
			}
			else if (error.isXsdInvalidKeyError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdInvalidKey()).get();
			}
			else if (error.isXsdNoFieldError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdNoField()).get();
			}
			else if (error.isXsdBadXPathError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdBadXpath()).get();
			}
			else if (error.isXsdMissingAttributeError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdMissingAttribute(), new SimpleModel(error.asXsdMissingAttributeError().getName()).getModel()).get();
			}
			else if (error.isXsdRerefenceNotFound())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getXsdRerefenceNotFound(), new SimpleModel(error.asXsdRerefenceNotFound().getName()).getModel()).get();
			}
			else if (error.isFileNotExistsError())
			{
				// The file name is the only parameter for this label.
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getFileNotExists(), new SimpleModel(error.asFileNotExistsError().getName()).getModel()).get();
			}
			else if (error.isUnsupportedEncoding())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getUnsupportedEncoding()).get();
			}
			else if (error.isDatasourceReadError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getDatasourceRead()).get();
			}
			else if (error.isIncorrectReportParameters())
			{
				// This label comes from the message key set, not the error key set.
				result = (System.String)this.dictionary.get(MessageDictLabelKeys.getIncorrectReportParameters()).get();
			}
			else if (error.isConfigReadError())
			{
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getConfigRead()).get();
			}
			else
			{
				// Config write is the last kind handled, and it is tested inside the else so that
				// any other kind falls through to the throw below.
				if (!error.isConfigWriteError())
				{
					// Err.errM receives the error itself, and callers of getError and throwOrShow
					// then see this throw instead of a returned UserError.
					throw Err.errM(error);
				}
				result = (System.String)this.dictionary.get(ErrorDictLabelKeys.getConfigWrite()).get();
			}
			// Each branch that does not throw sets result exactly once before this return.
			return result;
		}
	}
}
