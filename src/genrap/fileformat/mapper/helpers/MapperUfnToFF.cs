/*
 * Converts the UFN interface model (genrap.ufn.intf.types) into the file-format model
 * (genrap.fileformat.types.ufn), starting from map(UFSchemaCompact), which fans out to overloaded
 * converters for names, relations, defaults and formats. The parameter type picks the overload,
 * and many parts are passed on to MapperUfnToFFHelper, MapperErschemaToFF and MapperRSQueryToFF.
 * Variant types are read with isX/asX checks in a fixed order, and a value that matches no branch
 * ends in Err.errM. Arrays are rebuilt from EMPTY by reassigning the result of add, which keeps
 * the source order, while the tryMap overloads turn a null input into null.
 */
using ocean.common;
using genrap.fileformat.types.ufn;
using AttrRef = genrap.fileformat.types.expr.AttrRef;
using FunctionRef = genrap.fileformat.types.expr.FunctionRef;
using SchemaPrivileges = genrap.fileformat.types.erschema.SchemaPrivileges;

namespace genrap.fileformat.mapper.helpers
{
public class MapperUfnToFF {
	/// <summary>
	/// Each server kind is tested in turn and its payload converted by the helper; Lotus is the
	/// only kind built directly, from its database file name and server name strings.
	/// </summary>
	public static DatabaseServerOption map(genrap.ufn.intf.types.DatabaseServerOption u) {
	    return u.isNone() ? DatabaseServerOption.createNone()
	        : u.isServer() ? DatabaseServerOption.createServer(MapperUfnToFFHelper.map(u.asServer()))
	        : u.isDb2() ? DatabaseServerOption.createDb2(MapperUfnToFFHelper.map(u.asDb2()))
	        : u.isXml() ? DatabaseServerOption.createXml(MapperUfnToFFHelper.map(u.asXml()))
	        : u.isOracle() ? DatabaseServerOption.createOracle(MapperUfnToFFHelper.map(u.asOracle()))
	        : u.isMulti() ? DatabaseServerOption.createMulti(MapperUfnToFFHelper.map(u.asMulti()))
	        : u.isLotus() ? DatabaseServerOption.mkLotus(u.asLotus().getDbFileName(), u.asLotus().getServerName())
	        : throw Err.errM(u);
	}
	
	public static UFSchemaCompact tryMap(genrap.ufn.intf.types.UFSchemaCompact pOrNull) {
	    if (pOrNull == null) {
	        return null;
	    }
	    return map(pOrNull);
	}
	
	/// <summary>
	/// Optional parts (server and ODDL schema) go through tryMap so that an absent value stays
	/// null; the privileges argument is always null, cast so that its parameter type is fixed.
	/// </summary>
	public static UFSchemaCompact map(genrap.ufn.intf.types.UFSchemaCompact u) {
	    return UFSchemaCompact.create(map(u.getEntityNames()), MapperUfnToFFHelper.map(u.getAttrNames()), map(u.getRelNames()), MapperUfnToFFHelper.map(u.getExprs()), map(u.getRelDefault()), MapperUfnToFFHelper.map(u.getRels()), MapperUfnToFFHelper.map(u.getUserEnts()), MapperUfnToFFHelper.tryMap(u.tryGetServer()), (SchemaPrivileges)null, map(u.getUserDefKeys()), MapperUfnToFFHelper.map(u.getFolders()), MapperUfnToFFHelper.map(u.getProperties()), map(u.getFunNames()), MapperErschemaToFF.tryMap(u.tryGetOddlSchema()) );
	}
	
	/// <summary>
	/// The size is read once into n and elements are added from index 0 upward, so the result keeps
	/// the order and count of the input; an empty input gives UFFunArray.EMPTY.
	/// </summary>
	private static UFFunArray map(genrap.ufn.intf.types.UFFunArray userFuncs) {
	    UFFunArray array = UFFunArray.EMPTY;
	    for (int i = 0, n = userFuncs.size(); i < n; i++) {
	        array = array.add(map(userFuncs.get(i)));
	    }
	    return array;
	}
	
	private static UFFunName map(genrap.ufn.intf.types.UFFunName fn) {
	    // The function value is unwrapped twice and wrapped again as a FunctionRef; the name is
	    // copied unchanged.
	    return UFFunName.create(FunctionRef.create(fn.getFn().getFn()), fn.getName());
	}

	private static UFUserDefKeysArray map(genrap.ufn.intf.types.UFUserDefKeysArray userDefKeys) {
        UFUserDefKeysArray array = UFUserDefKeysArray.EMPTY;
        for (int i = 0, n = userDefKeys.size(); i < n; i++) {
            array = array.add(map(userDefKeys.get(i)));
        }
        return array;
    }
    
    private static UFDefKey map(genrap.ufn.intf.types.UFDefKey key) {
        return UFDefKey.create(key.getEntName(), MapperErschemaToFFHelper.map(key.getCols()));
    }

	public static ExprFormat tryMap(genrap.ufn.intf.types.ExprFormat pOrNull) {
	    if (pOrNull == null) {
	        return null;
	    }
	    return MapperUfnToFFExprFormat.convertExprFormat(pOrNull);
	}

	/// <summary>
	/// Unlike tryMap, a null format gives an explicit None break symbol instead of null, so callers
	/// always get a value.
	/// </summary>
	public static BreakSymbolFormat mapBreakSymbol(genrap.ufn.intf.types.ExprFormat pOrNull) {
        if (pOrNull == null) {
            return BreakSymbolFormat.createNone();
        }
        return MapperUfnToFFExprFormat.convertBreakSymbol(pOrNull);
    }

    public static BreakSymbolFormat map(genrap.ufn.intf.types.BreakSymbolFormat bsf) {
        return bsf.isNone() ? BreakSymbolFormat.createNone()
                : bsf.isDefault() ? BreakSymbolFormat.createDefault()
                : bsf.isDefine() ? BreakSymbolFormat.createDefine(bsf.asDefine())
                : throw Err.errM(bsf);
    }


	public static UFRelArray map(genrap.ufn.intf.types.UFRelArray a) {
		UFRelArray b = UFRelArray.EMPTY;
		for (int i = 0; i < a.size(); i++) {
			b = b.add(map(a.get(i)));
		}
		return b;
	}	
	public static UFEntityArray map(genrap.ufn.intf.types.UFEntityArray a) {
		UFEntityArray b = UFEntityArray.EMPTY;
		for (int i = 0; i < a.size(); i++) {
			b = b.add(map(a.get(i)));
		}
		return b;
	}

    private static DefaultFieldsOld tryMap(genrap.ufn.intf.types.DefaultFieldsOld pOrNull) {
        if (pOrNull == null) {
            return null;
        }
        return map(pOrNull);
    }
	
	/// <summary>
	/// Elements are added as read, with no per-element conversion, unlike the other array mappers.
	/// </summary>
	private static DefaultFieldsOld map(genrap.ufn.intf.types.DefaultFieldsOld a) {
		DefaultFieldsOld b = DefaultFieldsOld.EMPTY;
		for (int i = 0; i < a.size(); i++) {
			b = b.add(a.get(i));
		}
		return b;
	}
    private static DefaultFields map(genrap.ufn.intf.types.DefaultFields a) {
        DefaultFields b = DefaultFields.EMPTY;
        for (int i = 0; i < a.size(); i++) {
            b = b.add(map(a.get(i)));
        }
        return b;
    }
    /// <summary>
    /// Only one of attrRef and exprWithName carries the data. An attribute leaves exprWithName
    /// null, and an expression sets attrRef to an AttrRef made from an empty string. The first
    /// argument of DefaultField.create is always null.
    /// </summary>
    private static DefaultField map(genrap.ufn.intf.types.DefaultField d) {
        genrap.ufn.intf.types.AttrOrExpr expr = d.getAttrOrExpr();
        AttrRef attrRef;
        genrap.fileformat.types.ufn.ExprWithName exprWithName;
        if (expr.isAttr()) {
            exprWithName = null;
            attrRef = MapperErschemaToFF.map(expr.asAttr());
        } else if (expr.isExpr()) {
            genrap.ufn.intf.types.ExprWithName exprValue = expr.asExpr();
            exprWithName = genrap.fileformat.types.ufn.ExprWithName.create(
                MapperRSQueryToFF.map(exprValue.getExpr()),
                exprValue.getName());
            attrRef = AttrRef.create("");
        } else {
            throw Err.errM(expr);
        }
        return DefaultField.create((genrap.fileformat.types.ufn.AttrOrExpr)null, attrRef, MapperRSQueryToFF.map(d.getLinkPath()), exprWithName );
    }
	
	public static UFRelDefaultArray map(genrap.ufn.intf.types.UFRelDefaultArray a) {
		UFRelDefaultArray b = UFRelDefaultArray.EMPTY;
		for (int i = 0; i < a.size(); i++) {
			b = b.add(map(a.get(i)) );
		}
		return b;
	}

	private static UFRelDefault map(genrap.ufn.intf.types.UFRelDefault u) {
		return UFRelDefault.create(
			MapperErschemaToFF.map(u.getRel())
		);
	}

	/// <summary>
	/// Deprecated fields are optional and map to null when missing, while the current default
	/// fields are always converted.
	/// </summary>
	public static UFEntityName map(genrap.ufn.intf.types.UFEntityName u) {
		return UFEntityName.create(
			MapperErschemaToFF.map(u.getEnt()),
			u.getName(),
			tryMap(u.tryGetDeprecated_fields()),
			map(u.getDefFields())
		);
	}

	/// <summary>
	/// The single optional format feeds two results: tryMap gives the expression format (null if
	/// absent) and mapBreakSymbol gives its break symbol (None if absent).
	/// </summary>
	public static UFAttrName map(genrap.ufn.intf.types.UFAttrName u) {
		return UFAttrName.create(
			MapperErschemaToFF.map(u.getEnt()),
			MapperErschemaToFF.map(u.getAttr()),
			u.getName(),
			tryMap(u.tryGetFormat()),
            mapBreakSymbol(u.tryGetFormat())

		);
	}

	/// <summary>
	/// The result has one slot for the forward name and one for the backward name. A one-way
	/// forward name "a" gives (rel, "a", null), a one-way backward name "b" gives (rel, null, "b"),
	/// and a two-way name fills both slots.
	/// </summary>
	public static UFRelName map(genrap.ufn.intf.types.UFRelName u) {
		genrap.ufn.intf.types.RelNames name= u.getName();
		if (name.isOneWay()) {
			genrap.ufn.intf.types.OneWayRelName forward= name.asOneWay();
			if (forward.isForward()) {
				return UFRelName.create(MapperErschemaToFF.map(u.getRel()), forward.asForward(), (string)null);
			}
			else if (forward.isBackward()) {
				return UFRelName.create(MapperErschemaToFF.map(u.getRel()), (string)null, forward.asBackward());
			}
			else {
				throw Err.errM(forward);
			}
		}
		else if (name.isTwoWay()) {
			genrap.ufn.intf.types.TwoWayRelName both= name.asTwoWay();
			return UFRelName.create(MapperErschemaToFF.map(u.getRel()), both.getNameFwd(), both.getNameBkw());
		}
		else {
			throw Err.errM(name);
		}
	}

}
}
