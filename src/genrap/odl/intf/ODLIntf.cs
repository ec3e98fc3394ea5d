namespace genrap.odl.intf {
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.misc;
    using genrap.odl.intf.types.query;
    using com.ms.vjsharp.cor;
    /// <summary>
    /// Class that allows working with ODDL (object data description language) structures.
    /// </summary>
    [JavaInterface]
    public interface ODLIntf {
        /// <summary>
        /// Resolves the value expression type by recursively traversing all levels of
        /// the expression : <code>ODDL.ValueExpr</code>
        /// </summary>
        /// <param name="expr"> Existing value expression to be resolved.</param>
        /// <param name="env"> Environmetn for resolving expression.</param>
        /// <param name="er"> ER schema to provide checking.</param>
        /// <returns> Resolved expression type (<code>ODDL.DataType</code>).
        /// </returns>
        DataType tryResolveType(ValueExpr expr, QueryEnv env, ERSchema er);

        /// <summary>
        /// Returns formatted Index structure.
        /// </summary>
        /// <param name="oddl"> Existing ODDL (object data description language) compact structure.</param>
        /// <returns> ODDL.Index (indexes structure).
        /// </returns>
        ODDLIndex getIndex(ODDLSchema oddl);

        /// <summary>
        /// String compare method using Polish locale
        /// </summary>
        /// <param name="s1"> Existing string to compare with.</param>
        /// <param name="s2"> String to compare with.</param>
        /// <returns> Integer return status of comparing s1 and s2.
        /// </returns>
        int compareLocalePL(string s1, string s2);

        /// <summary>
        /// Extract attribute references from the value expression.
        /// </summary>
        /// <param name="expr"> Value expression used to extract.</param>
        /// <param name="env"> Query environment.</param>
        /// <param name="er"> ERSchema structure.</param>
        /// <returns> ODDL.EntityAttrRefs (entity attributes references structure).
        /// </returns>
        EntityAttrRefs extractAttrRefs(ValueExpr expr, QueryEnv env, ERSchema er);

        /// <summary>
        /// Inline group item stack references.
        /// </summary>
        /// <param name="node"> RSQuery node structure.</param>
        /// <param name="stackRef"> Stack reference number.</param>
        /// <param name="itemRef"> Group item reference number.</param>
        /// <param name="grpItem"> ODDL group item reference.</param>
        /// <returns> ODDL.RSQueryNode (all direc references from node are re-inlined).
        /// </returns>
        RSQueryNode inlineGroupItem(RSQueryNode node, int stackRef, int itemRef, GroupItem grpItem);
        
        /// <summary>
        /// Inline group item stack references.
        /// </summary>
        /// <param name="expr"> ODDL group item expression.</param>
        /// <param name="stackRef"> Stack reference number.</param>
        /// <param name="itemRef"> Group item reference number.</param>
        /// <param name="grpItem"> ODDL group item reference.</param>
        /// <returns> ODDL.GroupItem (all direct references from expression are re-inlined).
        /// </returns>
        GroupItem inlineGroupItem(GroupItem expr, int stackRef, int itemRef, GroupItem grpItem);

        /// <summary>
        /// Transforms extended ODDL structure into simplified ODDL structure.
        /// </summary>
        /// <param name="oddl"> Extended ODDL structure.
        /// </param>
        ODDLCompact compactify(ODDLSchema oddl);

        /// <summary>
        /// Transforms compact ODDL structure into extended ODDL structure.
        /// </summary>
        /// <param name="oddl">ODDL (simplified) structure.
        /// </param>
        ODDLSchema expand(ODDLCompact oddl);

        /// <summary>
        /// Get narrowed SQL structure.
        /// </summary>
        /// <param name="sql"> SQLMapping structure.</param>
        /// <param name="er"> ERSchema ER structure.</param>
        /// <returns> ODDL.SQLMapping or null.
        /// </returns>
        SQLMapping narrowSql(SQLMapping sql, ERSchema er);

        /// <summary>
        /// Get narrowed XML structure.
        /// </summary>
        /// <param name="xml"> XMLMapping structure.</param>
        /// <param name="er"> ERSchema ER structure.</param>
        /// <returns> ODDL.XMLMapping or null.
        /// </returns>
        XMLMapping narrowXml(XMLMapping xml, ERSchema er);

        /// <summary>
        /// Extracts part of the ODDL structure.
        /// </summary>
        /// <param name="query"> RSQuery used to perform extraction.</param>
        /// <param name="oddl"> ODDLSchema structure.</param>
        /// <returns> ODDL.ERSchema structure.
        /// </returns>
        ERSchema extractSupport(RSQuery query, ODDLSchema oddl);

        /// <summary>
        /// Adds missing information to base (current) ODDL structures based on differences between base
        /// ODDL strcuture and related structure.
        /// </summary>
        /// <param name="baseOddl"> Base (current) OddlSchema.</param>
        /// <param name="appOddl"> Related OddlSchema.</param>
        /// <param name="synchStruct"> Struct that holds information about synchnornization between two structures.</param>
        /// <returns> OddlSchema with completion of missing details.
        /// </returns>
        ODDLSchema addMissingInfo(ODDLSchema baseOddl, ODDLSchema appOddl, ODDLSynchStruct synchStruct);

        /// <summary>
        /// Prints RSQuery structure.
        /// </summary>
        /// <param name="query"> Existing RSQuery structure.</param>
        /// <returns> String print of the RSQuery.
        /// </returns>
        string print(RSQuery query);

        /// <summary>
        /// Prints ForExpr structure.
        /// </summary>
        /// <param name="fexpr"> Existing ForExpr (For expression).</param>
        /// <returns> String print of the ForExpr.
        /// </returns>
        string print(ForExpr fexpr);

        /// <summary>
        /// Represents datetime date type parser.
        /// </summary>
        /// <param name="datetime"> Datetime in string format.</param>
        /// <returns> String parsed as Datetime class.
        /// </returns>
        Datetime tryParseDatetime(string datetime);

        /// <summary>
        /// Uniforms datetime from various date-time formats convert to some default format.
        /// </summary>
        /// <param name="datetime"> String -> (Datetime) date - time to uniform.</param>
        /// <returns> String as datetime in uniform format.
        /// </returns>
        string tryUnifyDatetime(string datetime);

        /// <summary>
        /// Uniforms date from various date formats convert to some default format.
        /// </summary>
        /// <param name="valueOrNull"> String -> date or null..</param>
        /// <returns> Date formatted string, empty string or null.
        /// </returns>
        string tryUnifyDate(string valueOrNull);

        /// <summary>
        /// Compares current schema with other schema.
        /// </summary>
        /// <param name="baseSch"> Current schema.</param>
        /// <param name="otherSch"> Other schema to compare against.</param>
        /// <returns> OddlSchemaCompareRes (status) of comparison between two schemas.
        /// </returns>
        OddlSchemaCompareRes compare(ODDLSchema baseSch, ODDLSchema otherSch);

        /// <summary>
        /// Collects the keys of query parameters that the expression uses.
        /// </summary>
        RSQueryParamKeys getRSQueryParamKeys(ValueExpr expr);

        /// <summary>
        /// Same as above for a ForExpr.
        /// </summary>
        RSQueryParamKeys getRSQueryParamKeys(ForExpr expr);

        /// <summary> Validates schema for errors.
        /// </summary>
        /// <param name="sch"> Existing schema to validate.
        /// </param>
        /// <returns> ODDLSchemaErrors (schema errors structure).
        /// </returns>
        ODDLSchemaErrors check(ODDLSchema sch);

        /// <summary>
        /// Repairs schema for detected errors.
        /// </summary>
        /// <param name="errors"> Errors detected in schema.</param>
        /// <param name="sch"> Existing schema.</param>
        /// <returns> ODDLSchema (valid schema).
        /// </returns>
        ODDLSchema repair(ODDLSchemaErrors errors, ODDLSchema sch);
    }
}
