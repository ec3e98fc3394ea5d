/*
 * Binds a source parameter name to a LinkRemapperAction, so that among several remappers the one
 * whose name matches a report being exported can be picked. Both values are checked for null on
 * create and in each setter, and every setter returns a new instance. Names are compared with
 * StringImpl.equals and hashed with StringImpl.hashCode, so equal names give equal hashes. The
 * action is compared through its own eq.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

#pragma warning disable 429,162

namespace genrap.reportschema
{
    //PACKAGE-INFO: package genrap.reportschema;

    [Serializable]
    public partial class SelectedLinkRemapper:ImmObject
    {
        private const int TYPE_HASH = 1744436905;
        /// <summary>
        /// Cached hash where 0 means not yet computed; it is NonSerialized, so it is 0 again after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        private int hash;
        /// <summary>
        /// Name matched against a report's parameters; equal here only when StringImpl.equals says
        /// so.
        /// </summary>
        private readonly  string paramName;
        private readonly  LinkRemapperAction action;
        private SelectedLinkRemapper(string paramName,LinkRemapperAction action)
        {
            this.paramName=paramName;
            this.action=action;
        } 
        /// <param name="paramName">
        /// Source parameter name - when multiple remappaers exists, only one with the parameter name matching
        ///  a report being exported will be used.
        /// </param>
        /// <param name="action">
        /// Remapping action to use.
        /// </param>
        public static SelectedLinkRemapper create(string paramName,LinkRemapperAction action)
        {
            SchemaException.ensure(paramName!=null);
            SchemaException.ensure(action!=null);
            return new SelectedLinkRemapper(paramName,action);
        } 
        /// <summary>
        /// Source parameter name - when multiple remappaers exists, only one with the parameter name matching
        ///  a report being exported will be used.
        /// </summary>
        public virtual string getParamName()
        {
            return paramName;
        } 
        /// <summary>
        /// Remapping action to use.
        /// </summary>
        public virtual LinkRemapperAction getAction()
        {
            return action;
        } 
        /// <summary>
        /// Keeps the current action and swaps only the name, checking the new name for null.
        /// </summary>
        public virtual SelectedLinkRemapper setParamName(string paramName)
        {
            SchemaException.ensure(paramName!=null);
            return new SelectedLinkRemapper(paramName,action);
        } 
        public virtual SelectedLinkRemapper setAction(LinkRemapperAction action)
        {
            SchemaException.ensure(action!=null);
            return new SelectedLinkRemapper(paramName,action);
        } 
        public override bool Equals(object obj)
        {
            return (obj is SelectedLinkRemapper)&&eq(((SelectedLinkRemapper)(obj))); 
        } 
        public virtual bool eq(SelectedLinkRemapper obj)
        {
            if (obj==null) return false;
            if (this==obj) return true;
            // The name is compared first, so the action comparison runs only when the names agree.
            return eqParamName(this,obj)&&eqAction(this,obj); 
        } 
        private static bool eqParamName(SelectedLinkRemapper o1,SelectedLinkRemapper o2)
        { 
            string a=o1.getParamName();
            string b=o2.getParamName();
            // Two null names count as equal and a single null as unequal; otherwise
            // StringImpl.equals decides.
            return (a!=null)?(b!=null&&StringImpl.equals(a,b)):b==null; 
        } 
        private static bool eqAction(SelectedLinkRemapper o1,SelectedLinkRemapper o2)
        { 
            LinkRemapperAction a=o1.getAction();
            LinkRemapperAction b=o2.getAction();
            // Two null actions count as equal and a single null as unequal; otherwise
            // LinkRemapperAction.eq decides.
            return (a!=null)?(b!=null&&a.eq(b)):b==null; 
        } 
        public override string ToString()
        { 
            // Produces text of the form {paramName=<name>, action=<action text>}.
            StringBuffer __sb=new StringBuffer();
            __sb.append("{");
            __sb.append("paramName=");
            __sb.append(getParamName());
            __sb.append(", "); 
            __sb.append("action=");
            __sb.append(getAction());
            __sb.append("}");
            return __sb.ToString(); 
        } 
        public override int GetHashCode()
        {
            if (hash==0)
            {
                int __hash=TYPE_HASH;
                // Uses StringImpl.hashCode to stay consistent with the StringImpl.equals used in
                // eqParamName, relying on paramName being non-null.
                __hash^=StringImpl.hashCode(paramName)+-1577489048;
                __hash^=action.GetHashCode()+1547552646;
                // A result of 0 is stored as TYPE_HASH, so the cache never holds the not-computed
                // marker and later calls return at once.
                hash=__hash==0?TYPE_HASH:__hash; 
            }
            return hash; 
        } 
    }
}
