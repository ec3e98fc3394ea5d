/*
 * Declares the contract a handler implements to carry out user actions on UF schema elements,
 * folders, entity expressions, relations, ODDL parameters, filters, unions and primary keys. The
 * interface holds no state and fixes no order of calls. Every method returns void, so any outcome
 * has to surface through the implementing class rather than through a return value. Callers pass
 * the element acted on as a UF type, an EntityRef, a FunctionRef with its Function, or a plain
 * string identifier.
 */
namespace genrap.ui.appLogic.ufscomp {
    
    
    /// <summary>
    /// The J# JavaInterface attribute marks this type as a Java-language interface, so J# code can
    /// implement it.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface()]
    public interface UFCompHandler {
        
        void transferFocus();
        
        void saveUFN();
        
        /// <summary>
        /// How a special paste differs from a plain one is left entirely to the implementation.
        /// </summary>
        void paste(genrap.reportschema.clipboard.RSClipboard clip, bool special);
        
        void editUFName(genrap.ufn.intf.types.UFSchemaElem elem);
        
        void setUFName(
                    genrap.ufn.intf.types.UFNames ufn, 
                    genrap.ufn.intf.types.UFSchemaElem elem, 
                    genrap.ufn.intf.types.UFName name);
        
        void setFolderName(genrap.ufn.intf.types.UFFolder folder, string name);
        
        void promptForUFFormat(genrap.ufn.intf.types.UFSchemaElem elem);
        
        void addUFExpr(genrap.odl.intf.types.expr.EntityRef ent);
        
        void editUFExpr(genrap.odl.intf.types.erschema.EntityAttrRef attr);
        
        void promptForEntityUFFields(genrap.odl.intf.types.expr.EntityRef elem);
        
        void addUserDefRel(genrap.odl.intf.types.expr.EntityRef elem);
        
        void editUserDefRel(string ident);
        
        void addOddlParam(genrap.odl.intf.types.expr.EntityRef refOrNull);
        
        void editOddlParam(genrap.logic.intf.types.ODDLParamKey key);
        
        void setPrimaryKeys(string entName);
        
        void editUserQuery(genrap.odl.intf.types.expr.EntityRef elem);
        
        void showFunctionProperties(
                    genrap.odl.intf.types.expr.FunctionRef name, 
                    genrap.odl.intf.types.erschema.Function function);
        
        void addFilterEnt(genrap.odl.intf.types.expr.EntityRef refOrNull);
        
        void editFilterEnt(genrap.odl.intf.types.expr.EntityRef @ref);
        
        void showPrimaryKeyDialog(
                    genrap.odl.intf.types.expr.FunctionRef name, 
                    genrap.odl.intf.types.erschema.Function fun);
        
        void autoAddUFNames(genrap.ufscomp.types.UFNameableElems elems);
        
        void moveToFolder(genrap.ufscomp.types.UFStorableInFolderElems elems);
        
        void editFolderName(genrap.ufn.intf.types.UFFolder folder);
        
        void newFolder(genrap.odl.intf.types.expr.EntityRef ent);

        void setNameForUFExpr(genrap.odl.intf.types.erschema.EntityAttrRef @ref, string name);

        // --- Union
        void addUnionEnt(genrap.odl.intf.types.expr.EntityRefs ents);

        void editUnionEnt(genrap.odl.intf.types.expr.EntityRef @ref);    
        // --- !Union
        
        void remove(genrap.ufscomp.types.ElemsToRemove elems);
    }
}
