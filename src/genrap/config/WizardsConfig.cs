/*
 * Pairs an ExpressionWizardConfig with a PromptingDialogConfig as one immutable value. create and
 * both set methods require non-null arguments and build new instances through the private
 * constructor, so replacing one part returns a copy that shares the other part's reference.
 * Equality delegates to each part's eq, and the hash combines both parts' hashes and is cached
 * after the first call.
 */
namespace genrap.config;
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
///<summary>
/// Class WizardsConfig<br>
///<br>
/// DTO-Object with properties:
/// expressionWizard :Type <{genrap.config.ExpressionWizardConfig}> Returns O *
/// promptingDialog :Type <{genrap.config.PromptingDialogConfig}> Returns O *
/// 
/// 
/// </summary>
public class WizardsConfig : ImmObject {
    /** Creates context with all properties initialized (if possible).
    * @param expressionWizard
    * @param promptingDialog
    */
    public static WizardsConfig create(ExpressionWizardConfig expressionWizard, PromptingDialogConfig promptingDialog){
        SchemaException.ensure(expressionWizard != null);
        SchemaException.ensure(promptingDialog != null);
        // Both references are checked before construction, and GetHashCode relies on this when it
        // calls their GetHashCode without null tests.
        return new WizardsConfig(expressionWizard, promptingDialog);
    }

    /** Creates context.
    */
    WizardsConfig(ExpressionWizardConfig expressionWizard, PromptingDialogConfig promptingDialog){
        // The private constructor stores both parts as given; the checks happen in create and the
        // setters.
        this.expressionWizard = expressionWizard;
        this.promptingDialog = promptingDialog;
    }

    /**
    * expressionWizard :Type <{genrap.config.ExpressionWizardConfig}> Returns O *
        
    */
    public virtual ExpressionWizardConfig getExpressionWizard() {
        return expressionWizard;
    }
        
    /**
    * promptingDialog :Type <{genrap.config.PromptingDialogConfig}> Returns O *
        
    */
    public virtual PromptingDialogConfig getPromptingDialog() {
        return promptingDialog;
    }
        
    /// <summary>
    /// Returns a copy with only expressionWizard replaced; promptingDialog is the same reference in
    /// both objects.
    /// </summary>
    public virtual WizardsConfig setExpressionWizard(ExpressionWizardConfig expressionWizard){
        SchemaException.ensure(expressionWizard != null);
        return new WizardsConfig(expressionWizard, promptingDialog);
    }
    public virtual WizardsConfig setPromptingDialog(PromptingDialogConfig promptingDialog){
        SchemaException.ensure(promptingDialog != null);
        return new WizardsConfig(expressionWizard, promptingDialog);
    }
    public override bool Equals(Object obj){
        if (obj is WizardsConfig && eq((WizardsConfig) obj))
            return true;
        return false; 
    }
    public virtual bool eq(WizardsConfig obj){
        if (obj == null)
            return false;
        if (object.ReferenceEquals(this, obj))
            return true;
        // Compares expressionWizard first and checks promptingDialog only if that matched.
        if (!eqExpressionWizard(this, obj) ||
            !eqPromptingDialog(this, obj))
            return false;
        return true;
    }
    static bool eqExpressionWizard(WizardsConfig o1, WizardsConfig o2){
        var p1 = o1.getExpressionWizard();
        var p2 = o2.getExpressionWizard();
        // Two nulls count as equal and one null as unequal, so only non-null pairs reach
        // ExpressionWizardConfig.eq.
        if (p1 == null ? p2 != null :
            p2 == null || !p1.eq(p2))
            return false;
        return true;
    }
    static bool eqPromptingDialog(WizardsConfig o1, WizardsConfig o2){
        var p1 = o1.getPromptingDialog();
        var p2 = o2.getPromptingDialog();
        if (p1 == null ? p2 != null :
            p2 == null || !p1.eq(p2))
            return false;
        return true;
    }

    /// <summary>
    /// Debugging string - lists all properties with values<br>
    /// </summary>
    public override string ToString(){
        // Produces text of the form {expressionWizard=..., promptingDialog=...}, with each part
        // rendered by the object overload of append.
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("expressionWizard=");
        sb.append((object)getExpressionWizard());
        sb.append(", ");
        sb.append("promptingDialog=");
        sb.append((object)getPromptingDialog());
        sb.append("}");
        return sb.ToString();
    }
    const int TYPE_HASH = -1850402390/*genrap.config.WizardsConfig*/;
    int hash;
    public override int GetHashCode(){
        int h = hash;
        if (h == 0) {
            h = TYPE_HASH;
            // Each part's hash is offset by its own constant before the XOR, so two parts with
            // equal hashes do not cancel each other.
            h ^= expressionWizard.GetHashCode() + -206678157;
            h ^= promptingDialog.GetHashCode() + -2014988394;
            // A result of 0 is replaced by TYPE_HASH so the cache is never left at its
            // not-computed value.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    readonly ExpressionWizardConfig expressionWizard;
    readonly PromptingDialogConfig promptingDialog;

}
