/*
 * Builds the label bundles that the UFS component shows by reading localized strings out of a UI
 * dictionary. getInitialUFSDict turns a raw language dictionary into a UI dictionary and passes it
 * to getUFSDict. That UI dictionary uses the English entry, or an empty label set if there is
 * none. getUFSDict and getUFSPropertiesDict each look up a fixed set of label keys. They read the
 * current value of each returned model as a string and pass the strings by position to a factory.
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
using genrap.ui.appLogic.intf;
using genrap.ufscomp.types;
using genrap.ui.framework.types;
using java.lang;

using Boolean = System.Boolean;
using Byte = System.Byte;
using Char = System.Char;
using Double = System.Double;
using Float = System.Single;
using Int16 = System.Int16;
using Int32 = System.Int32;
using Int64 = System.Int64;
using Object = System.Object;
using String = System.String;
using Single = System.Single;

namespace genrap.ui.appLogic.helpers
{
	public class UFSDictHelper
	{
		public static UFSDict getInitialUFSDict(genrap.lang.Dictionary dict)
		{
			genrap.lang.DictionaryEntry dictionaryEntry = dict.tryGet("en");
			// With no English entry the labels come from an empty set, so a dictionary is still
			// built. ConstModel wraps the labels as the model that the UI dictionary reads from.
			Model labels = new ConstModel(dictionaryEntry == null ? genrap.lang.DictionaryFunc.createEmptyLabels() : dictionaryEntry.getLabels());
			genrap.ui.lang.Dictionary baseDict = new genrap.ui.lang.Dictionary(labels);
			return getUFSDict(baseDict);
		}
		public static UFSDict getUFSDict(genrap.ui.lang.Dictionary dictionary)
		{
			// UFSDict.create takes 23 strings by position, so the order of these lookups must
			// match its parameter order, and adding or moving a label means changing both. Each
			// lookup's model is read once with get(), so the returned dictionary holds the strings
			// as they were at this call.
			return UFSDict.create((string)dictionary.get(OtherlabelDictLabelKeys.getUnknownDataset()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getUfscompEmptySchema()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getUfscompNoUfnamedElements()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getUfscompUserdefRels()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getUfscompAllEntities()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getUfscompOtherEntities()).get(), (string)dictionary.get(MessageDictLabelKeys.getNoParams()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getGroupByDetails()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getUfscompUfsEntities()).get(), (string)dictionary.get(TitleDictLabelKeys.getOddlParams()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getGroupBy()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getGroupItemExpr()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getFunctionNodes()).get(), (string)dictionary.get(MessageDictLabelKeys.getRetrievingOddl()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getOtherElems()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getParameter()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getNotFound()).get(), (string)dictionary.get(OtherlabelDictLabelKeys.getDataSet()).get(), (string)dictionary.get(ControlconstDictLabelKeys.getInteger()).get(), (string)dictionary.get(ControlconstDictLabelKeys.getBoolean()).get(), (string)dictionary.get(ControlconstDictLabelKeys.getDecimal()).get(), (string)dictionary.get(ControlconstDictLabelKeys.getString()).get(), (string)dictionary.get(ControlconstDictLabelKeys.getDateTime()).get());
		}
		public static UFSPropertiesDict getUFSPropertiesDict(genrap.ui.lang.Dictionary dictionary)
		{
			// The four excluded-node labels are passed in this fixed order, and
			// UFSPropertiesDict.create matches them by position.
			return UFSPropertiesDict.create((string)dictionary.get(LabelDictLabelKeys.getPropertiesExcludedUserRelsNode()).get(), (string)dictionary.get(LabelDictLabelKeys.getPropertiesExcludedRelsNode()).get(), (string)dictionary.get(LabelDictLabelKeys.getPropertiesExcludedExprsNode()).get(), (string)dictionary.get(LabelDictLabelKeys.getPropertiesExcludedAttrsNode()).get());
		}
	}
}
