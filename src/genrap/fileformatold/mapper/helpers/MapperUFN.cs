/*
 * Converts a schema tree built from genrap.fileformat types into the same-named
 * genrap.fileformatold types, starting at UFSchemaCompact and recursing down through entity,
 * attribute, relation, expression, format, privilege, key and function lists. Overloaded map
 * methods convert parts the code treats as required. The tryMap overloads pass null through for
 * optional parts. Sub-trees go to MapperQuery, MapperExpression, MapperLinks, MapperServer,
 * MapperOddl and MapperSQL. Union-like values are matched by their is... tests and rebuilt with
 * the matching create..., and a variant that no branch handles ends in Err.errM. All methods are
 * static and work only on their argument, so no state is shared between calls; lists are rebuilt
 * element by element in source order.
 */
using System.Runtime.CompilerServices;

using genrap.fileformatold.types.query;
using genrap.fileformatold.types.ufn;
using Err = ocean.common.Err;
using genrap.fileformatold.types.erschema;

namespace genrap.fileformatold.mapper.helpers
{
/// <summary>
/// The only public entry is the UFSchemaCompact overload. The other overloads have default
/// (private) access and are chosen by C# overload resolution on the argument's fileformat type, so
/// a new source type needs a new overload with a distinct parameter type here.
/// </summary>
public class MapperUFN
{
    /// <summary>
    /// Maps eleven parts and passes them positionally to UFSchemaCompact.create. Only the server
    /// option and the privileges go through tryMap, so a null there stays null. The other nine go
    /// through map, which dereferences its argument, so they must be present.
    /// </summary>
    public static UFSchemaCompact map(genrap.fileformat.types.ufn.UFSchemaCompact ufn)
    {
        // Every part is converted before create runs, so a throw from any nested variant aborts
        // the whole conversion and no partial schema is returned.
        UFSchemaCompact result = UFSchemaCompact.create(map(ufn.getEntityNames()),
                                                   map(ufn.getAttrNames()),
                                                   map(ufn.getRelNames()),
                                                   map(ufn.getExprs()),
                                                   map(ufn.getRelDefault()),
                                                   map(ufn.getRels()),
                                                   map(ufn.getUserEnts()),
                                                   tryMap(ufn.tryGetServer()),
                                                   tryMap(ufn.tryGetPrivileges()),
                                                   map(ufn.getUserDefKeys()),
                                                   map(ufn.getFunNames()));
        return result;
    }

    static UFEntityArray map(genrap.fileformat.types.ufn.UFEntityArray entityNames)
    {
        // Starts from the old EMPTY value and reassigns the value returned by each add, so the
        // loop relies on add's result and elements keep source order. An empty source returns
        // EMPTY itself; the other list overloads below follow the same pattern.
        UFEntityArray array = UFEntityArray.EMPTY;
        for (int i = 0; i < entityNames.size(); ++i)
            array = array.add(map(entityNames.get(i)));
        return array;
    }

    static UFEntityName map(genrap.fileformat.types.ufn.UFEntityName name)
    {
        // The entity reference goes through MapperQuery and the name string is copied unchanged.
        // The deprecated fields are optional, while the default fields are required.
        UFEntityName result = UFEntityName.create(MapperQuery.map(name.getEnt()),
                                             name.getName(),
                                             tryMap(name.tryGetDeprecated_fields()),
                                             map(name.getDefFields()));
        return result;
    }

    /// <summary>
    /// A missing deprecated field list maps to null rather than to EMPTY, so the result keeps the
    /// difference between absent and empty.
    /// </summary>
    static DefaultFieldsOld tryMap(genrap.fileformat.types.ufn.DefaultFieldsOld oldOrNull)
    {
        DefaultFieldsOld result;
        if (oldOrNull == null)
            result = null;
        else
        {
            result = map(oldOrNull);
        }

        return result;
    }

    static DefaultFieldsOld map(genrap.fileformat.types.ufn.DefaultFieldsOld old)
    {
        // Elements are added without per-element conversion, so this compiles only while the
        // element types of both DefaultFieldsOld types stay compatible.
        DefaultFieldsOld array = DefaultFieldsOld.EMPTY;
        for (int i = 0; i < old.size(); ++i)
            array = array.add(old.get(i));
        return array;
    }

    static DefaultFields map(genrap.fileformat.types.ufn.DefaultFields defFields)
    {
        DefaultFields array = DefaultFields.EMPTY;
        for (int i = 0; i < defFields.size(); ++i)
            array = array.add(map(defFields.get(i)));
        return array;
    }

    static DefaultField map(genrap.fileformat.types.ufn.DefaultField field)
    {
        // Three of the four parts are optional and may come back null. Only the link path is
        // required; it goes through the ScalarLinkPath overload.
        DefaultField result = DefaultField.create(tryMap(field.tryGetDeprecated_fields()),
                                             tryMap(field.tryGetAttr()),
                                             map(field.getLinkPath()),
                                             tryMap(field.tryGetExpr()));
        return result;
    }

    static AttrRef tryMap(genrap.fileformat.types.expr.AttrRef refOrNull)
    {
        AttrRef result;
        if (refOrNull == null)
            result = null;
        else
        {
            // Attribute references are converted by MapperExpression, not here.
            result = MapperExpression.map(refOrNull);
        }

        return result;
    }

    static AttrOrExpr tryMap(genrap.fileformat.types.ufn.AttrOrExpr exprOrNull)
    {
        AttrOrExpr result;
        if (exprOrNull == null)
            result = null;
        else
        {
            result = map(exprOrNull);
        }

        return result;
    }

    /// <summary>
    /// An attribute payload is passed across unconverted, while an expression goes through the
    /// ExprWithName overload. The method returns only for these two variants; any other ends in
    /// Err.errM.
    /// </summary>
    static AttrOrExpr map(genrap.fileformat.types.ufn.AttrOrExpr expr)
    {
        AttrOrExpr result;
        if (expr.isAttr())
            result = AttrOrExpr.createAttr(expr.asAttr());
        else if (expr.isExpr())
            result = AttrOrExpr.createExpr(map(expr.asExpr()));
        else
        {
            // Both branches throw the same error, so an unknown variant and an unhandled known one
            // fail the same way.
            if (expr.isUnknownVariant())
                throw Err.errM(expr);

            throw Err.errM(expr);
        }

        return result;
    }

    static ExprWithName map(genrap.fileformat.types.ufn.ExprWithName name)
    {
        // The expression goes through MapperExpression and the name is copied unchanged.
        return ExprWithName.create(MapperExpression.map(name.getExpr()), name.getName());
    }

    static ScalarLinkPath map(genrap.fileformat.types.query.ScalarLinkPath linkPath)
    {
        ScalarLinkPath result;
        // An aggregate path goes through the AggrLinkPath overload below, while a simple path goes
        // straight to MapperLinks.
        if (linkPath.isAggr())
            result = ScalarLinkPath.createAggr(map(linkPath.asAggr()));
        else if (linkPath.isSimple())
            result = ScalarLinkPath.createSimple(MapperLinks.map(linkPath.asSimple()));
        else
        {
            if (linkPath.isUnknownVariant())
                throw Err.errM(linkPath);

            throw Err.errM(linkPath);
        }

        return result;
    }

    static AggrLinkPath map(genrap.fileformat.types.query.AggrLinkPath path)
    {
        // Pairs a MapperLinks path with an aggregate kind that MapperExpression converts.
        AggrLinkPath result = AggrLinkPath.create(MapperLinks.map(path.getLinkPath()),
                                             MapperExpression.map(path.getAggrKind()));
        return result;
    }

    static ExprWithName tryMap(genrap.fileformat.types.ufn.ExprWithName nameOrNull)
    {
        ExprWithName result;
        if (nameOrNull == null)
            result = null;
        else
        {
            result = map(nameOrNull);
        }

        return result;
    }

    static UFAttrArray map(genrap.fileformat.types.ufn.UFAttrArray attrNames)
    {
        UFAttrArray array = UFAttrArray.EMPTY;
        for (int i = 0; i < attrNames.size(); ++i)
            array = array.add(map(attrNames.get(i)));
        return array;
    }

    static UFAttrName map(genrap.fileformat.types.ufn.UFAttrName name)
    {
        // The entity goes through MapperQuery and the attribute through MapperExpression. The
        // format is optional (null stays null), while the break symbol is required.
        UFAttrName result = UFAttrName.create(MapperQuery.map(name.getEnt()), MapperExpression.map(name.getAttr()),
                                         name.getName(), tryMap(name.tryGetFormat()),
                                         map(name.getBreakSymbol()));
        return result;
    }

    static UFRelArray map(genrap.fileformat.types.ufn.UFRelArray relNames)
    {
        UFRelArray array = UFRelArray.EMPTY;
        for (int i = 0; i < relNames.size(); ++i)
            array = array.add(map(relNames.get(i)));
        return array;
    }

    static UFRelName map(genrap.fileformat.types.ufn.UFRelName name)
    {
        // Both names come from tryGet calls and are passed unchanged, so either is null in the
        // result exactly when it is null in the source. Only the relation is converted.
        UFRelName result = UFRelName.create(MapperLinks.map(name.getRel()), name.tryGetNameFwd(),
                                       name.tryGetNameBkw());
        return result;
    }

    static UFExprs map(genrap.fileformat.types.ufn.UFExprs exprs)
    {
        UFExprs array = UFExprs.EMPTY;
        for (int i = 0; i < exprs.size(); ++i)
            array = array.add(map(exprs.get(i)));
        return array;
    }

    static UFExpr map(genrap.fileformat.types.ufn.UFExpr expr)
    {
        // Entity, attribute, expression and type are all required. The format may be null, and the
        // break symbol must be present.
        UFExpr result = UFExpr.create(MapperQuery.map(expr.getEntity()), MapperExpression.map(expr.getAttr()),
                                 MapperExpression.map(expr.getExpr()), MapperExpression.map(expr.getType()),
                                 tryMap(expr.tryGetFormat()), map(expr.getBreakSymbol()));
        return result;
    }

    static ExprFormat tryMap(genrap.fileformat.types.ufn.ExprFormat formatOrNull)
    {
        ExprFormat result;
        if (formatOrNull == null)
            result = null;
        else
        {
            result = map(formatOrNull);
        }

        return result;
    }

    static ExprFormat map(genrap.fileformat.types.ufn.ExprFormat format)
    {
        ExprFormat result;
        // The first matching test wins, and seven variants are handled. Plain carries no data and
        // DeprecatedDatetime's payload is copied unconverted. The other five convert their payload
        // through the overload matching its type.
        if (format.isPlain())
            result = ExprFormat.createPlain();
        else if (format.isDatetimeNew())
            result = ExprFormat.createDatetimeNew(map(format.asDatetimeNew()));
        else if (format.isDeprecatedDatetime())
            result = ExprFormat.createDeprecatedDatetime(format.asDeprecatedDatetime());
        else if (format.isNumber())
            result = ExprFormat.createNumber(map(format.asNumber()));
        else if (format.isPrice())
            result = ExprFormat.createPrice(map(format.asPrice()));
        else if (format.isPercent())
            result = ExprFormat.createPercent(map(format.asPercent()));
        else if (format.isEnum())
            result = ExprFormat.createEnum(map(format.asEnum()));
        else
        {
            // Both branches throw the same error for any variant not listed above.
            if (format.isUnknownVariant())
                throw Err.errM(format);

            throw Err.errM(format);
        }

        return result;
    }

    static DateFormat map(genrap.fileformat.types.ufn.DateFormat format)
    {
        // The datetime value is copied unchanged. The calendar and the number format (digit
        // system) go through their own overloads.
        DateFormat result = DateFormat.create(format.getDatetime(), map(format.getCalendar()),
                                         map(format.getNumberFormat()));
        return result;
    }

    static CalendarKind map(genrap.fileformat.types.ufn.CalendarKind calendar)
    {
        CalendarKind result;
        // Only Gregorian and Persian are accepted; any other calendar kind throws.
        if (calendar.isGregorian())
            result = CalendarKind.createGregorian();
        else if (calendar.isPersian())
            result = CalendarKind.createPersian();
        else
        {
            if (calendar.isUnknownVariant())
                throw Err.errM(calendar);

            throw Err.errM(calendar);
        }

        return result;
    }

    static PriceFormat map(genrap.fileformat.types.ufn.PriceFormat format)
    {
        // The currency value is copied unchanged and only the number part is converted.
        return PriceFormat.create(format.getCurency(), map(format.getNumer()));
    }

    static BaseNumberFormat map(genrap.fileformat.types.ufn.BaseNumberFormat format)
    {
        // The separator and the digits-after-separator count are copied unchanged. Grouping and
        // the digit system are converted.
        BaseNumberFormat result = BaseNumberFormat.create(format.getDigtSep(), format.getDigtsAfterSep(),
                                                     map(format.getGrouping()), map(format.getNumberFormat()));
        return result;
    }

    static GroupFormat map(genrap.fileformat.types.ufn.GroupFormat grouping)
    {
        // Declared up front but assigned only on the GroupWithSep branch.
        genrap.fileformat.types.ufn.NewGroupFormat withSep;
        GroupFormat result;
        if (grouping.isNone())
            result = GroupFormat.createNone();
        else if (grouping.isGroup())
            result = GroupFormat.createGroup(grouping.asGroup());
        else
        {
            // The unknown check runs first. GroupWithSep is handled inside this fallback branch
            // rather than as its own else-if, so a GroupWithSep value still reaches its conversion
            // below.
            if (grouping.isUnknownVariant())
                throw Err.errM(grouping);

            if (grouping.isGroupWithSep())
            {
                withSep = grouping.asGroupWithSep();
                // Only the group size is read from the GroupWithSep value, and its other parts are
                // not carried over. A group size of 3 becomes Group(3), while a group size of 0
                // becomes None, the same result as the None variant.
                if (withSep.getGroup() == 0)
                    result = GroupFormat.createNone();
                else
                    result = GroupFormat.createGroup(withSep.getGroup());
            }
            else
                throw Err.errM(grouping);
        }

        return result;
    }

    static NumberFormat map(genrap.fileformat.types.ufn.NumberFormat numberFormat)
    {
        NumberFormat result;
        // Three digit systems are accepted: European, ArabicIndic and EasternArabicIndic. Any
        // other variant throws.
        if (numberFormat.isEuropean())
            result = NumberFormat.createEuropean();
        else if (numberFormat.isArabicIndic())
            result = NumberFormat.createArabicIndic();
        else if (numberFormat.isEasternArabicIndic())
            result = NumberFormat.createEasternArabicIndic();
        else
        {
            if (numberFormat.isUnknownVariant())
                throw Err.errM(numberFormat);

            throw Err.errM(numberFormat);
        }

        return result;
    }

    static EnumFormat map(genrap.fileformat.types.ufn.EnumFormat format)
    {
        // Both the value set and the default are required.
        return EnumFormat.create(map(format.getValues()), map(format.getDefaultValue()));
    }

    static EnumValues map(genrap.fileformat.types.ufn.EnumValues values)
    {
        EnumValues result = EnumValues.EMPTY;
        // Walks getAll with foreach and builds the result with put rather than indexed add, so key
        // handling and duplicate entries follow the old EnumValues.put.
        foreach (genrap.fileformat.types.ufn.EnumValue value in values.getAll())
        {
            // Runs on each value before map(value) dereferences it and before the value is put
            // into the result.
            Err.errN(value);
            result = result.put(map(value));
        }

        return result;
    }

    static EnumValue map(genrap.fileformat.types.ufn.EnumValue val)
    {
        // Key and value are copied unchanged, with no conversion.
        return EnumValue.create(val.getKey(), val.getValue());
    }

    static EnumDefault map(genrap.fileformat.types.ufn.EnumDefault defaultValue)
    {
        EnumDefault result;
        // Either no default or a default whose payload is copied unconverted; any other variant
        // throws.
        if (defaultValue.isNone())
            result = EnumDefault.createNone();
        else if (defaultValue.isValue())
            result = EnumDefault.createValue(defaultValue.asValue());
        else
        {
            if (defaultValue.isUnknownVariant())
                throw Err.errM(defaultValue);

            throw Err.errM(defaultValue);
        }

        return result;
    }

    static BreakSymbolFormat map(genrap.fileformat.types.ufn.BreakSymbolFormat breakSymbol)
    {
        BreakSymbolFormat result;
        // Three variants are accepted: None, Default and Define. Only Define carries a payload,
        // which is copied unconverted.
        if (breakSymbol.isNone())
            result = BreakSymbolFormat.createNone();
        else if (breakSymbol.isDefault())
            result = BreakSymbolFormat.createDefault();
        else if (breakSymbol.isDefine())
            result = BreakSymbolFormat.createDefine(breakSymbol.asDefine());
        else
        {
            if (breakSymbol.isUnknownVariant())
                throw Err.errM(breakSymbol);

            throw Err.errM(breakSymbol);
        }

        return result;
    }

    static UFRelDefaultArray map(genrap.fileformat.types.ufn.UFRelDefaultArray relDefault)
    {
        UFRelDefaultArray array = UFRelDefaultArray.EMPTY;
        for (int i = 0; i < relDefault.size(); ++i)
            array = array.add(map(relDefault.get(i)));
        return array;
    }

    static UFRelDefault map(genrap.fileformat.types.ufn.UFRelDefault def)
    {
        // Only the relation is carried, and it is converted by MapperLinks.
        return UFRelDefault.create(MapperLinks.map(def.getRel()));
    }

    static UFUserDefRelArray map(genrap.fileformat.types.ufn.UFUserDefRelArray rels)
    {
        UFUserDefRelArray array = UFUserDefRelArray.EMPTY;
        for (int i = 0; i < rels.size(); ++i)
            array = array.add(map(rels.get(i)));
        return array;
    }

    static UFUserDefRel map(genrap.fileformat.types.ufn.UFUserDefRel rel)
    {
        // The identifier and name are copied unchanged. The backward name may be null, just as in
        // the source, and the relation goes through MapperLinks.
        UFUserDefRel result = UFUserDefRel.create(rel.getIdent(), rel.getName(), rel.tryGetNameBkw(),
                                             MapperLinks.map(rel.getRel()));
        return result;
    }

    /// <summary>
    /// Unlike the other list overloads, this one filters. Entries whose kind maps to null are
    /// skipped, so the result can be shorter than the source. For example, kinds [StProc, UnionEnt,
    /// UserQuery] yield two entries.
    /// </summary>
    static UFUserDefEntArray map(genrap.fileformat.types.ufn.UFUserDefEntArray userEnts)
    {
        UFUserDefEntArray array = UFUserDefEntArray.EMPTY;
        for (int i = 0; i < userEnts.size(); ++i)
        {
            // A null here means the entry is dropped; it is not an error.
            UFUserDefEnt mapped = tryMap(userEnts.get(i));
            if (mapped != null)
                array = array.add(mapped);
        }

        return array;
    }

    static UFUserDefEnt tryMap(genrap.fileformat.types.ufn.UFUserDefEnt ent)
    {
        // The null result comes from the kind, not from the argument, so a null ent would throw on
        // this first dereference. The kind is mapped first, so the entity's other parts are
        // converted only for entries that are kept.
        EntKind kind = tryMap(ent.getEntKind());
        UFUserDefEnt result;
        if (kind == null)
            result = null;
        else
        {
            result = UFUserDefEnt.create(ent.getName(), map(ent.getEnt()), kind);
        }

        return result;
    }

    static SPResultDef map(genrap.fileformat.types.erschema.SPResultDef ent)
    {
        // Only the column list is carried.
        return SPResultDef.create(map(ent.getCols()));
    }

    static SPResultColArray map(genrap.fileformat.types.erschema.SPResultColArray cols)
    {
        SPResultColArray array = SPResultColArray.EMPTY;
        for (int i = 0; i < cols.size(); ++i)
            array = array.add(map(cols.get(i)));
        return array;
    }

    static SPResultCol map(genrap.fileformat.types.erschema.SPResultCol col)
    {
        // The name and key-column flag are copied unchanged, while the column type is converted by
        // MapperOddl.
        SPResultCol result = SPResultCol.create(col.getName(), MapperOddl.map(col.getType()),
                                           col.getIsKeyCol());
        return result;
    }

    /// <summary>
    /// StProc carries no data, and UserQuery's payload is copied unconverted. BaseEntFilter and
    /// UnionEnt deliberately give null, which the list overload above uses to drop them. Any other
    /// variant throws.
    /// </summary>
    static EntKind tryMap(genrap.fileformat.types.ufn.EntKind entKind)
    {
        EntKind result;
        if (entKind.isStProc())
            result = EntKind.createStProc();
        else if (entKind.isUserQuery())
            result = EntKind.createUserQuery(entKind.asUserQuery());
        else if (entKind.isBaseEntFilter())
            result = null;
        else if (entKind.isUnionEnt())
            result = null;
        else
        {
            if (entKind.isUnknownVariant())
                throw Err.errM(entKind);

            throw Err.errM(entKind);
        }

        return result;
    }

    static DatabaseServerOption tryMap(genrap.fileformat.types.ufn.DatabaseServerOption optionOrNull)
    {
        DatabaseServerOption result;
        if (optionOrNull == null)
            result = null;
        else
        {
            // Server options are converted entirely by MapperServer.
            result = MapperServer.map(optionOrNull);
        }

        return result;
    }

    static SchemaPrivileges tryMap(genrap.fileformat.types.erschema.SchemaPrivileges privilegesOrNull)
    {
        SchemaPrivileges result;
        if (privilegesOrNull == null)
            result = null;
        else
        {
            result = map(privilegesOrNull);
        }

        return result;
    }

    static SchemaPrivileges map(genrap.fileformat.types.erschema.SchemaPrivileges privileges)
    {
        // Both the current group and the full set of privilege groups are required.
        return SchemaPrivileges.create(map(privileges.getCurrGroup()), map(privileges.getPrivilegeGroups()));
    }

    static GroupOption map(genrap.fileformat.types.erschema.GroupOption currGroup)
    {
        GroupOption result;
        // Either no current group or a reference built from the group name alone.
        if (currGroup.isNone())
            result = GroupOption.createNone();
        else if (currGroup.isGroup())
            result = GroupOption.createGroup(map(currGroup.asGroup()));
        else
        {
            if (currGroup.isUnknownVariant())
                throw Err.errM(currGroup);

            throw Err.errM(currGroup);
        }

        return result;
    }

    static GroupRef map(genrap.fileformat.types.erschema.GroupRef @ref)
    {
        return GroupRef.create(@ref.getGroupName());
    }

    static PrivilegeGroups map(genrap.fileformat.types.erschema.PrivilegeGroups privilegeGroups)
    {
        PrivilegeGroups result = PrivilegeGroups.EMPTY;
        // Built with put over getAll, like EnumValues, so keying and duplicate handling follow the
        // old PrivilegeGroups.put.
        foreach (genrap.fileformat.types.erschema.PrivilegeGroup group in privilegeGroups.getAll())
        {
            Err.errN(group);
            result = result.put(map(group));
        }

        return result;
    }

    static genrap.fileformatold.types.erschema.PrivilegeGroup map(genrap.fileformat.types.erschema.PrivilegeGroup val)
    {
        // The group name is copied unchanged. The kind, the negative privileges and the forbidden
        // functions are each converted.
        PrivilegeGroup result = PrivilegeGroup.create(val.getGroupName(), map(val.getPrivilegeKind()),
                                                 map(val.getNegativeP()), map(val.getForbidden()));
        return result;
    }

    static PrivilegeKind map(genrap.fileformat.types.erschema.PrivilegeKind privilegeKind)
    {
        PrivilegeKind result;
        // Positive carries a Privileges payload, which is converted by the overload below.
        // Negative carries none, and any other variant throws.
        if (privilegeKind.isPositive())
            result = PrivilegeKind.createPositive(map(privilegeKind.asPositive()));
        else if (privilegeKind.isNegative())
            result = PrivilegeKind.createNegative();
        else
        {
            if (privilegeKind.isUnknownVariant())
                throw Err.errM(privilegeKind);

            throw Err.errM(privilegeKind);
        }

        return result;
    }

    /// <summary>
    /// Used for both the Positive payload and a group's negative set. Entities and functions are
    /// converted independently.
    /// </summary>
    static Privileges map(genrap.fileformat.types.erschema.Privileges negativeP)
    {
        return Privileges.create(map(negativeP.getEntities()), map(negativeP.getFunctions()));
    }

    static FunctionRefs map(genrap.fileformat.types.erschema.FunctionRefs functions)
    {
        FunctionRefs array = FunctionRefs.EMPTY;
        for (int i = 0; i < functions.size(); ++i)
            array = array.add(MapperExpression.map(functions.get(i)));
        return array;
    }

    static Entities map(genrap.fileformat.types.erschema.Entities entities)
    {
        Entities result = Entities.EMPTY;
        // Keyed like the other put-built collections. Each entity privilege is converted before
        // insertion.
        foreach (genrap.fileformat.types.erschema.EntityPrivilege privilege in entities.getAll())
        {
            Err.errN(privilege);
            result = result.put(map(privilege));
        }

        return result;
    }

    static EntityPrivilege map(genrap.fileformat.types.erschema.EntityPrivilege val)
    {
        // The entity name is copied unchanged, and only the attribute selection is converted.
        return EntityPrivilege.create(val.getEntityName(), map(val.getAttrs()));
    }

    static genrap.fileformatold.types.erschema.AttrPrivileges map(genrap.fileformat.types.erschema.AttrPrivileges attrs)
    {
        AttrPrivileges result;
        // All carries no list. Some carries attribute references that MapperExpression converts
        // one by one.
        if (attrs.isAll())
            result = AttrPrivileges.createAll();
        else if (attrs.isSome())
            result = AttrPrivileges.createSome(map(attrs.asSome()));
        else
        {
            if (attrs.isUnknownVariant())
                throw Err.errM(attrs);

            throw Err.errM(attrs);
        }

        return result;
    }

    static AttrRefs map(genrap.fileformat.types.erschema.AttrRefs refs)
    {
        AttrRefs array = AttrRefs.EMPTY;
        for (int i = 0; i < refs.size(); ++i)
            array = array.add(MapperExpression.map(refs.get(i)));
        return array;
    }

    static DangerousFuncs map(genrap.fileformat.types.erschema.DangerousFuncs forbidden)
    {
        // Both values are copied unchanged.
        return DangerousFuncs.create(forbidden.getSql(), forbidden.getWhere());
    }

    static UFUserDefKeysArray map(genrap.fileformat.types.ufn.UFUserDefKeysArray userDefKeys)
    {
        UFUserDefKeysArray array = UFUserDefKeysArray.EMPTY;
        for (int i = 0; i < userDefKeys.size(); ++i)
            array = array.add(map(userDefKeys.get(i)));
        return array;
    }

    static UFDefKey map(genrap.fileformat.types.ufn.UFDefKey key)
    {
        // The entity name is copied unchanged, and the key columns are converted by MapperSQL.
        return UFDefKey.create(key.getEntName(), MapperSQL.map(key.getCols()));
    }

    static UFFunArray map(genrap.fileformat.types.ufn.UFFunArray funNames)
    {
        UFFunArray array = UFFunArray.EMPTY;
        for (int i = 0; i < funNames.size(); ++i)
            array = array.add(map(funNames.get(i)));
        return array;
    }

    static UFFunName map(genrap.fileformat.types.ufn.UFFunName name)
    {
        // The function goes through MapperExpression, and the display name is copied unchanged.
        return UFFunName.create(MapperExpression.map(name.getFn()), name.getName());
    }
}
}
