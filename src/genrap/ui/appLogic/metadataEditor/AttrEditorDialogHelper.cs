/*
 * Static helpers for the attribute editor dialog. They build its starting state and keep its
 * primary key column list in step as attributes are renamed, marked as key columns or unmarked.
 * The starting state uses a default name not already taken by an existing attribute, a VARCHAR
 * mapping, a string data type and no key columns. Attribute and key-column lookups scan the lists
 * in order and compare names exactly, with case mattering. Key-column changes always use the list
 * returned by put or add.
 */
namespace genrap.ui.appLogic.metadataEditor
{
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.metadataEditor.types;
using genrap.ui.lang;
using ocean.common;
using genrap.lang.helpers;

public class AttrEditorDialogHelper
{
    /// <summary>
    /// Default ordinal position when the dialog edits a function's return type; other attributes
    /// start with an empty position.
    /// </summary>
    private const string INITIAL_ORDINAL_POS_VALUE = "0";
    public static genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState createInitialState(genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.metadataEditor.types.AttrsData attrsData, bool isFunReturnTypeEditor)
    {
        // getInitialName runs four times here. Each run reads the same dictionary label and
        // attribute list, so all four give the same name. The mapping's fourth argument starts as
        // null.
        return genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState.create(genrap.ui.appLogic.dialog.types.StringInput.createValid(getInitialName(dictionary, attrsData)), genrap.ui.appLogic.dialog.types.StringInput.createValid(getInitialName(dictionary, attrsData)), genrap.ui.appLogic.dialog.types.StringInput.createValid(createInitialMappingType()), genrap.ui.appLogic.dialog.types.StringInput.createValid(getInitialOrdPosValue(isFunReturnTypeEditor)), genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping.create(getInitialName(dictionary, attrsData), getInitialName(dictionary, attrsData), createInitialMappingType(), null), genrap.ui.appLogic.metadataEditor.types.FieldAttrType.create(getInitialName(dictionary, attrsData), DataType.createString(), false), PKColumns.EMPTY);
    }
    
    /// <summary>
    /// The ordinal position typed in the dialog as a whole number; -1 when it is empty or does not parse
    /// (the dialog then stores no ordinal position).
    /// </summary>
    public static int tryParsePos(string text)
    {
        // Only a leading sign is allowed, so "+3" and "-2" parse, but " 3" or "1,000" give -1. A
        // typed -1 also gives -1.
        int pos;
        return int.TryParse(text, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out pos) ? pos : -1;
    }

    private static string createInitialMappingType()
    {
        return "VARCHAR";
    }
    
    /// <summary>
    /// Uses the dictionary label as the base name and adds a counter while the name is taken. With
    /// base N and attributes N and N1 present, it tries N, then N1, and returns N2.
    /// </summary>
    private static string getInitialName(genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.metadataEditor.types.AttrsData attrsData)
    {
        string name = genrap.lang.helpers.__Arrays.castToString(((genrap.ui.lang.DictVal)(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataNewAttrInitialName()))).get());
        string initial = name;
        int i = 1;
        while (find(attrsData.getAttrs(), name))
        {
            // Adds the current value of i and then increments it, so the suffixes run 1, 2, 3 and
            // so on.
            name = (new java.lang.StringBuffer()).append(initial).append((i = i + 1) - 1).ToString();
        }
        return name;
    }
    
    /// <summary>
    /// Returns false for an empty list or when no field name equals attrName exactly.
    /// </summary>
    public static bool find(genrap.ui.appLogic.metadataEditor.types.RecAttrType attrs, string attrName)
    {
        int i = 0;
        bool returnVal = false;
        for ( ; i < attrs.size(); i++)
        {
            if (attrs.get(i).getFieldName().Equals(attrName))
            {
                returnVal = true;
                break;
            }
        }
        return returnVal;
    }
    
    /// <summary>
    /// Returns the first attribute whose field name matches, or throws through Err.err. Callers
    /// that cannot rule out a missing name can check with find first.
    /// </summary>
    public static genrap.ui.appLogic.metadataEditor.types.FieldAttrType findAttr(genrap.ui.appLogic.metadataEditor.types.RecAttrType attrs, string attrName)
    {
        int i = 0;
        for ( ; i < attrs.size(); i++)
        {
            if (attrs.get(i).getFieldName().Equals(attrName))
            {
                return attrs.get(i);
            }
        }
        throw Err.err("attr not found");
    }
    
    /// <summary>
    /// Points every key column that refers to oldName at newName, not just the first. Order and the
    /// other column data stay the same.
    /// </summary>
    public static genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState updatePKColumns(genrap.ui.appLogic.metadataEditor.types.AttrEditorDialogState state, string oldName, string newName)
    {
        genrap.odl.intf.types.erschema.PKColumns pkCols = state.getPkCols();
        int i = 0;
        for ( ; i < pkCols.size(); i++)
        {
            genrap.odl.intf.types.erschema.PKColumn pkCol = pkCols.get(i);
            if (pkCol.getAttrRef().getKey().Equals(oldName))
            {
                pkCols = pkCols.put(i, pkCol.setAttrRef(pkCol.getAttrRef().setKey(newName)));
            }
        }
        return state.setPkCols(pkCols);
    }
    
    /// <summary>
    /// Appends the column without checking whether the attribute is already a key column. The
    /// column's name comes from the mapping's attribute name and its SQL type from the mapping's
    /// SQL type.
    /// </summary>
    public static genrap.odl.intf.types.erschema.PKColumns addToPKCols(genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping attr, genrap.odl.intf.types.erschema.PKColumns pkCols, genrap.odl.intf.types.datatypes.DataType erType)
    {
        return pkCols.add(genrap.odl.intf.types.erschema.PKColumn.create(AttrRef.create(attr.getAttrName()), erType, attr.getSqlType()));
    }
    
    /// <summary>
    /// Rebuilds the list from EMPTY in the original order and leaves out every column that refers
    /// to attrName.
    /// </summary>
    public static genrap.odl.intf.types.erschema.PKColumns removeFromPKCols(string attrName, genrap.odl.intf.types.erschema.PKColumns pkCols)
    {
        genrap.odl.intf.types.erschema.PKColumns updatedPKCols = PKColumns.EMPTY;
        int i = 0;
        for ( ; i < pkCols.size(); i++)
        {
            genrap.odl.intf.types.erschema.PKColumn pkCol = pkCols.get(i);
            if (!pkCol.getAttrRef().getKey().Equals(attrName))
            {
                updatedPKCols = updatedPKCols.add(pkCol);
            }
        }
        return updatedPKCols;
    }
    
    public static bool findAmongPKCols(string attrName, genrap.odl.intf.types.erschema.PKColumns pkCols)
    {
        int i = 0;
        bool returnVal = false;
        for ( ; i < pkCols.size(); i++)
        {
            if (pkCols.get(i).getAttrRef().getKey().Equals(attrName))
            {
                returnVal = true;
                break;
            }
        }
        return returnVal;
    }
    
    public static string getInitialOrdPosValue(bool isFunReturnTypeEditor)
    {
        return isFunReturnTypeEditor ? INITIAL_ORDINAL_POS_VALUE : "";
    }
    
    /// <summary>
    /// Wraps a validator that accepts everything, so any text is accepted as a mapping type. The
    /// wrapper gets the attribute type label for its messages.
    /// </summary>
    public static genrap.ui.appLogic.dialog.StringValidator getMappingTypeValidator(genrap.ui.lang.Dictionary dictionary)
    {
        genrap.ui.appLogic.dialog.Validator validator = new AcceptAllValidator();
        return genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(validator, dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getMetadataAttrTypeObject()), dictionary);
    }
    
    public AttrEditorDialogHelper()
    {
    }
    
    /// <summary>
    /// Returns a valid result that holds the input unchanged, whatever its value.
    /// </summary>
    public class AcceptAllValidator : genrap.ui.appLogic.dialog.Validator
    {
        public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
        {
            return genrap.ui.appLogic.dialog.ValidationResult.createValid(o);
        }
        
        public AcceptAllValidator()
        {
        }
    }
}
}
