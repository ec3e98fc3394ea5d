/*
 * Answers lookups about a core and returns rebuilt cores. CoreInfo pairs an ODDL with a Core and
 * forwards value-type, signature, table and table-reference queries to CoreHelpers. CoreMethods
 * builds new cores: an empty one, an outer core wrapping a given core as its subcore, one with a
 * column marked through any depth of subcore nesting, one narrowed to a signature, and one with
 * dependants cleared. These operations reassign the results of set, add and put calls on the
 * core's parts and return the rebuilt core. turnIntoSubcore relies on CoreInfo to find the table
 * columns and values that the outer core must reach through aliases.
 */
namespace genrap.odl_sql.engine.planner.common {
using System;
using ocean.common;
using genrap.odl.intf;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.planner.types;
using TblRef = System.String;
using ValRef = System.String;
using EntityName = System.String;
using AttrName = System.String;

public class CoreInfo {
    private readonly ODDL oddl;
    private readonly Core core;

    public CoreInfo(ODDL oddl, Core core) {
        this.oddl = oddl;
        this.core = core;
    }
    
    public virtual Core unwrapCore() {
        return core;
    }
    
    public virtual ODDL unwrapODDL() {
        return oddl;
    }
    
    public virtual SqlDataType getValType(ValRef valref) {
        // Looks up the value by key among the core's values through CoreHelpers.findValue and
        // returns its declared SQL type.
        SqlDataType out_ = CoreHelpers.findValue(core.getValues(), valref).getType();
        return out_;
    }
    
    public virtual CoreSig getSig() {
        return CoreHelpers.getCoreSig(core);
    }
    
    /// <summary>
    /// Builds a fresh TableInfo on every call; nothing is cached here.
    /// </summary>
    public virtual TableInfo getTable(TblRef tblRef) {
        return new TableInfo(this.oddl, this.core, tblRef);
    }
    
    public virtual TblRefs getAllRegularTblRefs() {
        return CoreHelpers.getAllRegularTblRefs(core);
    }
}

public class CoreMethods {
    private readonly ODDL oddl;

    private CoreMethods(ODDL oddl) {
        this.oddl = oddl;
    }

    /// <summary>
    /// No tables, values or filters, not grouped, no subcore, and no aggregate extensions of either
    /// kind.
    /// </summary>
    public static Core mkEmptyCore() {
        Core out_ = Core.create(CTables.EMPTY, CValues.EMPTY, CExprs.EMPTY, false, /*noSubcore*/
                            null, CoreAggrExts.EMPTY, CSimpleAggrExprs.EMPTY);
        return out_;
    }

    public static Core turnIntoSubcore(Core core, ODDL oddl, String subcoreAlias) {
        return new CoreMethods(oddl).turnIntoSubcore(core, subcoreAlias);
    }

    /// <summary>
    /// Every table of the inner core reappears in the outer core under the same key, and every
    /// value becomes a subcore-kind value under its own key. Filters, grouping and aggregate
    /// extensions are not copied to the outer level; they stay in the inner core held by the
    /// subcore.
    /// </summary>
    public virtual Core turnIntoSubcore(Core core, String subcoreAlias) {
        CTables tables;
        tables = CTables.EMPTY;
        for (int i = 0; i <= (core.getTables().size() - 1); i++) {              
            CTable t = core.getTables().get(i);
            // Regular tables point at the matching table inside the subcore by key; special tables
            // get an aggregate-extension source with index -1.
            if (!CoreHelpers.isSpecialTable(t.getSource()))
                tables = tables.add(t.setSource(CTableSource.createSubcore(t.getKey())));
            else
                tables = tables.add(t.setSource(CTableSource.createAggrExt(-1)));
        }//for

        CValues values = CValues.EMPTY;
        for (int i = 0; i <= (core.getValues().size() - 1); i++) {              
            CValue v = core.getValues().get(i);            
            values = values.add(v.setKind(CValueKind.createSubcore(v.getKey())));
        }//for

        // Aliases are computed from the inner core as given, before any of the rewriting above is
        // used.
        Subcore subcore = this.addAliases(core, subcoreAlias);
        Core out_ = Core.create(tables, values, CExprs.EMPTY, false, 
            subcore, CoreAggrExts.EMPTY, CSimpleAggrExprs.EMPTY);
        return out_;
    }
    
    private Subcore addAliases(Core core, String subcoreAlias) {
        TblColAliases tblColAliases = TblColAliases.EMPTY;
        CoreInfo info = new CoreInfo(this.oddl, core);
        TblRefs tblRefs = info.getAllRegularTblRefs();
        // Each used column of each regular table gets its own table-column alias.
        for (int i = 0; i <= (tblRefs.size() - 1); i++) {           
            TblRef s = tblRefs.get(i);            
            TableInfo t = info.getTable(s);
            tblColAliases = this.addAliases(tblColAliases, s, t);
        }//for
        
        ValAliases valAliases = ValAliases.EMPTY;
        ValRefs valRefs = CoreHelpers.getAllValRefs(core);
        for (int i = 0; i <= (valRefs.size() - 1); i++) {           
            TypedValRef r = valRefs.get(i);            
            // Each value alias is generated from the aliases added so far, so the alias a value
            // gets depends on its position in the list.
            valAliases = valAliases.add(
                ValAlias.create(r.getRef(), ColWithType.create(CoreHelpers.genAlias(valAliases), r.getType())));
        }//for

        return Subcore.create(core, subcoreAlias, tblColAliases, valAliases);
    }
    
    /// <summary>
    /// Appends one alias per used column, in column order, to the list passed in.
    /// </summary>
    private TblColAliases addAliases(TblColAliases aas, String tblRef, TableInfo info) {
        Columns columns = info.getUsedColumns();		
        for (int i = 0; i <= (columns.size() - 1); i++) {            
            aas = addAlias(aas, tblRef, columns.get(i));
        }//for
        return aas;
    }

    private static /*bool*/ Boolean eq(String s1, String s2) {
        return com.ms.vjsharp.lang.StringImpl.equals(s1, s2);
    }
    
    /// <summary>
    /// Resolves the attribute to the SQL column of the table's entity, then marks that column.
    /// </summary>
    public static Core markAttr(Core core, TblRef tblref, AttrRef attr, ODDL oddl) {
        EntityRef ent = new CoreInfo(oddl, core).getTable(tblref).getEntity();
        String column = oddl.getSqlAttrColumn(ent, attr);
        return markColumn(core, tblref, column);
    }
    
    /// <summary>
    /// Database tables and functions record the column in their marks. For a subcore source, the
    /// column is marked on the referenced table inside the inner core (recursively, so any nesting
    /// depth works) and a table-column alias is added for it. Aggregate-extension sources are left
    /// unchanged, and any other source raises an error.
    /// </summary>
    public static Core markColumn(Core core, TblRef tblref, String column) {
        CTables tables = core.getTables();
        CTable table = CoreHelpers.findTable(tables, tblref);
        CTableSource source = table.getSource();
        if (source.isDbTable()) {
            DbTable db = source.asDbTable();
            db = db.setMarks(addColumnMark(db.getMarks(), column));
            table = table.setSource(CTableSource.createDbTable(db));
            tables = CoreHelpers.setTable(tables, tblref, table);
            core = core.setTables(tables);
            
        } else if (source.isSubcore()) {
            TblRef subref = source.asSubcore();
            Subcore subcore = core.tryGetSubcore();
            subcore = subcore.setCore(markColumn(subcore.getCore(), subref, column));
            // The alias is added against the inner table reference, so the outer core can reach
            // the column through it.
            subcore = subcore.setAliases(addAlias(subcore.getAliases(), subref, column));
            core = core.setSubcore(subcore);
            
        } else if (source.isFunction()) {
            DbFunction fun = source.asFunction();
            fun = fun.setMarks(addColumnMark(fun.getMarks(), column));
            table = table.setSource(CTableSource.createFunction(fun));
            tables = CoreHelpers.setTable(tables, tblref, table);
            core = core.setTables(tables);
        } else if (source.isAggrExt()) {
            // nothing
        } else
            throw Err.errM(table.getSource());
        
        return core;
    }
    
    /// <summary>
    /// Adds the column only if it is absent: with marks ["a"], marking "a" leaves ["a"] and marking
    /// "b" gives ["a","b"].
    /// </summary>
    private static Columns addColumnMark(Columns marks, String column) {        
        if (!existColumn(marks, column))
            marks = marks.add(column);   
        return marks;
    }
    
    private static Boolean existColumn(Columns marks, String column) {
        Boolean out_;
        for (int i = 0; i <= (marks.size() - 1); i++) {           
            if (eq(marks.get(i), column)) {
                out_ = true;
                return out_;
            }//if
        }//for
    
        out_ = false;
        return out_;
    }
    
    private static TblColAliases addAlias(TblColAliases aas, TblRef tblRef, String column) {
        return aas.add(TblColAlias.create(tblRef, column, CoreHelpers.genAlias(aas)));
    }
    
    /// <summary>
    /// Keeps only the tables and values whose keys appear in the signature, in the core's original
    /// order.
    /// </summary>
    public static Core narrowSig(Core core, CoreSig sig) {
        core = core.setTables(narrowSig(core.getTables(), sig.getTables()));
        core = core.setValues(narrowSig(core.getValues(), sig.getValues()));
        return core;
    }
    
    private static CTables narrowSig(CTables tables, CSigTables sig) {
        CTables out_ = CTables.EMPTY;
        for (int i = 0; i <= (tables.size() - 1); i++) {            
            CTable table = tables.get(i);
            CSigTable sigt = tryFind(sig, table.getKey());
            if (sigt != null) {//table exists in signature
                // Only sets the group-item flag, never clears it: a table already flagged stays
                // flagged even if the signature does not flag it.
                if (sigt.getIsGroupItem())
                    table = table.setIsGroupItem(true);
                
                out_ = out_.add(table);
            }//if exists
        }//for

        return out_;
    }
    
    /// <summary>
    /// Returns the first signature table with the key, or null when none matches.
    /// </summary>
    private static CSigTable tryFind(CSigTables sig, TblRef tblref) {
        int i;
        CSigTable out_;
        for (i = 0; i <= (sig.size() - 1); i++) {            
            if (eq(sig.get(i).getKey(), tblref)) {
                out_ = sig.get(i);
                return out_;
            }//if exist
        }//for

        out_ = null;
        return out_;
    }//tryFind
    
    private static CValues narrowSig(CValues values, CSigValues sig) {
        CValues out_ = CValues.EMPTY;
        for (int i = 0; i <= (values.size() - 1); i++) {            
            if (exists(sig, values.get(i).getKey())) {
                out_ = out_.add(values.get(i));
            }//if exists
        }//for

        return out_;
    }

    private static Boolean exists(CSigValues sig, ValRef valref) {
        Boolean out_;
        for (int i = 0; i <= (sig.size() - 1); i++) {                       
            if (eq(sig.get(i).getKey(), valref)) {
                out_ = true;
                return out_;
            }//if exist
        }//for
        
        out_ = false;
        return out_; 
    }

    /// <summary>
    /// Uses put at the same index, so table order and count are preserved.
    /// </summary>
    public static Core clearDependantsInfo(Core core) {
        CTables tables = core.getTables();
        for (int i = 0; i <= (tables.size() - 1); i++) {            
            CTable t = tables.get(i);
            t = t.setDependants(CTableDeps.EMPTY);
            tables = tables.put(i, t);
        }//for
        return core.setTables(tables);
    }
}

}//package
