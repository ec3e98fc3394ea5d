/*
 * Implements ODLIntf as a stateless front over static helper classes. Each method passes its
 * arguments straight to one helper and returns that helper's result. The methods cover several
 * groups of work. Value expressions get type resolution, attribute reference extraction and
 * parameter key extraction. ODDL schemas get indexing, compaction and expansion, SQL or XML
 * mapping narrowing, comparison, merging, checking and repair. Queries get group-item inlining,
 * support extraction and printing. There are also Polish-collation string comparison and datetime
 * parsing or normalising. The class has no fields, so calls don't depend on each other and can
 * come in any order.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace genrap.odl.impl
{
    using OddlSchemaCompareRes = genrap.odl.intf.types.misc.OddlSchemaCompareRes;
    using ODDLSchemaErrors = genrap.odl.intf.types.misc.ODDLSchemaErrors;
    using ODDLSynchStruct = genrap.odl.intf.types.misc.ODDLSynchStruct;
    using ODLIntf = genrap.odl.intf.ODLIntf;
    using DataType = genrap.odl.intf.types.datatypes.DataType;
    using Datetime = genrap.odl.intf.types.datatypes.Datetime;
    using EntityAttrRefs = genrap.odl.intf.types.erschema.EntityAttrRefs;
    using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
    using ODDLCompact = genrap.odl.intf.types.erschema.ODDLCompact;
    using ODDLIndex = genrap.odl.intf.types.erschema.ODDLIndex;
    using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
    using SQLMapping = genrap.odl.intf.types.erschema.SQLMapping;
    using XMLMapping = genrap.odl.intf.types.erschema.XMLMapping;
    using GroupItem = genrap.odl.intf.types.expr.GroupItem;
    using ForExpr = genrap.odl.intf.types.expr.ForExpr;
    using ValueExpr = genrap.odl.intf.types.expr.ValueExpr;
    using TypeChecker = genrap.odl.impl.common.TypeChecker;
    using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
    using RSQuery = genrap.odl.intf.types.query.RSQuery;
    using RSQueryNode = genrap.odl.intf.types.query.RSQueryNode;
    using RSQueryParamKeys = genrap.odl.intf.types.query.RSQueryParamKeys;
    using AttrRefsExtractor = genrap.odl.impl.utils.AttrRefsExtractor;
    using CollatorPolish = genrap.odl.impl.utils.CollatorPolish;
    using DatetimeHelpers = genrap.odl.impl.utils.DatetimeHelpers;
    using GroupItemInliner = genrap.odl.impl.utils.GroupItemInliner;
    using ODDLChecker = genrap.odl.impl.utils.ODDLChecker;
    using ODDLCompactifier = genrap.odl.impl.utils.ODDLCompactifier;
    using ODDLComparer = genrap.odl.impl.utils.ODDLComparer;
    using ODDLIndexUtils = genrap.odl.impl.utils.ODDLIndexUtils;
    using ODDLNarrower = genrap.odl.impl.utils.ODDLNarrower;
    using ODDLRepairingTool = genrap.odl.impl.utils.ODDLRepairingTool;
    using ODDLSchemaAppender = genrap.odl.impl.utils.ODDLSchemaAppender;
    using ParamExtractorST = genrap.odl.impl.utils.ParamExtractorST;
    using SupportExtractor = genrap.odl.impl.utils.SupportExtractor;
    using QueryPP = genrap.odl.impl.common.QueryPP;
    [JavaInterfaces("1;genrap/odl/intf/ODLIntf;")]
    public class ODLImpl : ODLIntf
    {
        /// <summary>
        /// The first argument to TypeChecker.resolveType is fixed at false. The other setting of
        /// that flag can't be reached through this method.
        /// </summary>
        public virtual DataType tryResolveType(ValueExpr expr, QueryEnv env, ERSchema er)
        {
            return TypeChecker.resolveType(false, expr, env, er);
        }
        public virtual int compareLocalePL(String s1, String s2)
        {
            // The value is returned exactly as CollatorPolish.cmpStringPolish gives it; its sign
            // convention and null handling belong to that method.
            int r = CollatorPolish.cmpStringPolish(s1, s2);
            return r;
        }
        public virtual ODDLIndex getIndex(ODDLSchema oddl)
        {
            return ODDLIndexUtils.getIndex(oddl);
        }
        public virtual EntityAttrRefs extractAttrRefs(ValueExpr expr, QueryEnv env, ERSchema er)
        {
            return AttrRefsExtractor.extractAttrRefs(expr, env, er);
        }
        /// <summary>
        /// stackRef and itemRef go to GroupItemInliner unchanged. This overload inlines into a
        /// whole RSQueryNode, and the next one into another GroupItem.
        /// </summary>
        public virtual RSQueryNode inlineGroupItem(RSQueryNode node, int stackRef, int itemRef, GroupItem grpItem)
        {
            return GroupItemInliner.inlineGroupItem(node, stackRef, itemRef, grpItem);
        }
        public virtual GroupItem inlineGroupItem(GroupItem expr, int stackRef, int itemRef, GroupItem grpItem)
        {
            return GroupItemInliner.inlineGroupItem(expr, stackRef, itemRef, grpItem);
        }
        /// <summary>
        /// compactify and expand are a pair over ODDLSchema and ODDLCompact, backed by the same
        /// ODDLCompactifier class.
        /// </summary>
        public virtual ODDLCompact compactify(ODDLSchema oddl)
        {
            return ODDLCompactifier.compactify(oddl);
        }
        public virtual ODDLSchema expand(ODDLCompact oddl)
        {
            return ODDLCompactifier.expand(oddl);
        }
        /// <summary>
        /// Both narrowing methods take the ERSchema as the second argument and return a mapping of
        /// the same type as the one passed in.
        /// </summary>
        public virtual SQLMapping narrowSql(SQLMapping sql, ERSchema er)
        {
            return ODDLNarrower.narrowSql(sql, er);
        }
        public virtual XMLMapping narrowXml(XMLMapping xml, ERSchema er)
        {
            return ODDLNarrower.narrowXml(xml, er);
        }
        public virtual ERSchema extractSupport(RSQuery query, ODDLSchema oddl)
        {
            return SupportExtractor.extractSupport(query, oddl);
        }
        /// <summary>
        /// Two print overloads, picked at compile time by static type, for a lone ForExpr or a full
        /// RSQuery.
        /// </summary>
        public virtual String print(ForExpr fexpr)
        {
            return QueryPP.print(fexpr);
        }
        public virtual String print(RSQuery query)
        {
            return QueryPP.print(query);
        }
        public virtual Datetime tryParseDatetime(String datetime)
        {
            return DatetimeHelpers.tryParseDatetime(datetime);
        }
        /// <summary>
        /// tryUnifyDatetime and tryUnifyDate both return a String, while tryParseDatetime returns a
        /// Datetime object. All three leave parsing to DatetimeHelpers.
        /// </summary>
        public virtual String tryUnifyDatetime(String datetime)
        {
            return DatetimeHelpers.tryUnifyDatetime(datetime);
        }
        public virtual String tryUnifyDate(String datetime)
        {
            return DatetimeHelpers.tryUnifyDate(datetime);
        }
        /// <summary>
        /// The interface name differs from the helper's. This calls ODDLSchemaAppender.append,
        /// keeping the order base schema, appended schema, then synch struct.
        /// </summary>
        public virtual ODDLSchema addMissingInfo(ODDLSchema baseOddl, ODDLSchema appOddl, ODDLSynchStruct synchStruct)
        {
            return ODDLSchemaAppender.append(baseOddl, appOddl, synchStruct);
        }
        /// <summary>
        /// Argument order matters: baseSch goes first, as the helper's first argument.
        /// </summary>
        public virtual OddlSchemaCompareRes compare(ODDLSchema baseSch, ODDLSchema otherSch)
        {
            return ODDLComparer.compare(baseSch, otherSch);
        }
        /// <summary>
        /// Two overloads that differ only by the static type of the expression, ValueExpr or
        /// ForExpr, both served by ParamExtractorST.
        /// </summary>
        public virtual RSQueryParamKeys getRSQueryParamKeys(ValueExpr expr)
        {
            return ParamExtractorST.getRSQueryParamKeys(expr);
        }
        public virtual RSQueryParamKeys getRSQueryParamKeys(ForExpr expr)
        {
            return ParamExtractorST.getRSQueryParamKeys(expr);
        }
        public virtual ODDLSchemaErrors check(ODDLSchema sch)
        {
            return ODDLChecker.check(sch);
        }
        /// <summary>
        /// The error set comes first and the schema second, and the work is done by
        /// ODDLRepairingTool.check. The errors are typically those that check returned for the same
        /// schema.
        /// </summary>
        public virtual ODDLSchema repair(ODDLSchemaErrors errors, ODDLSchema sch)
        {
            return ODDLRepairingTool.check(errors, sch);
        }
        public ODLImpl()
        {
        }
        /// <summary>
        /// Calls ObjectImpl.clone(this) and discards its result, then returns
        /// Object.MemberwiseClone's shallow copy.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
