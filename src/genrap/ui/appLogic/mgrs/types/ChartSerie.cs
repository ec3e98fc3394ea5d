/*
 * Holds a chart series as an integer id and a string label in an immutable value. create and
 * setLabel check the label for null with SchemaException.ensure, while id accepts any int. Setters
 * return a new instance. Equality compares id numerically and label with string.Equals, and the
 * hash is computed once and cached.
 */
using genrap.ui.appLogic.dialog.types;
using genrap.reportschema.document;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using java.lang;
namespace genrap.ui.appLogic.mgrs.types
{
    public class ChartSerie:ImmObject
    {
        private const int TYPE_HASH = -527335330;

        /// <summary>
        /// Lazily computed hash; 0 means not yet computed.
        /// </summary>
        private int hash = 0;
        
        private readonly int id;
        
        private readonly string label;

        private ChartSerie(int id,
            string label) {
            this.id = id;
            this.label = label;
        }

        public static ChartSerie create(int id,
            string label) {
            SchemaException.ensure(true);
            SchemaException.ensure(label!=null);
            return new ChartSerie(id, label);
        }
        
        public virtual int getId() {
            return id;
        }
        
        public virtual string getLabel() {
            return label;
        }

        public virtual ChartSerie setId(int id) {
            SchemaException.ensure(true);
            return new ChartSerie(id, label);
        }

        public virtual ChartSerie setLabel(string label) {
            SchemaException.ensure(label!=null);
            return new ChartSerie(id, label);
        }
        
        public override bool Equals(object obj) {
            return obj is ChartSerie && eq((ChartSerie)obj);
        }
        
        public virtual bool eq(ChartSerie obj) {
            if(obj==null) return false;
            if(this==obj) return true;
            bool result = true;
            result &= eqId(this, obj);
            result &= eqLabel(this, obj);
            return result;
        }

        private static bool eqId(ChartSerie o1, ChartSerie o2) {
            int f1 = o1.getId();
            int f2 = o2.getId();
            return f1==f2;
        }

        /// <summary>
        /// string.Equals is an ordinal, case-sensitive comparison, so labels differing only in case
        /// are unequal.
        /// </summary>
        private static bool eqLabel(ChartSerie o1, ChartSerie o2) {
            string f1 = o1.getLabel();
            string f2 = o2.getLabel();
            if(f1==null) {
                if(f2!=null) return false;
            } else {
                if(f2==null || !f1.Equals(f2)) return false;
            }
            return true;
        }

        /// <summary>
        /// Prints as {id=3, label=Sales} for id 3 and label Sales.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("id=");
            buf.append(getId());
            buf.append(", ");
            buf.append("label=");
            buf.append(getLabel());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Starting from TYPE_HASH, each step XORs in (fieldHash + constant), since + binds tighter
        /// than ^. The label's hash comes from com.ms.vjsharp.lang.StringImpl.hashCode, not
        /// string.GetHashCode. The fields are readonly, so the cached value stays valid.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                hash = TYPE_HASH;
                hash = hash ^ getId() + -1345880469;
                hash = hash ^ com.ms.vjsharp.lang.StringImpl.hashCode(getLabel()) + -1602565212;
                // A computed 0 is replaced by TYPE_HASH so it is not mistaken for uncomputed and
                // recalculated on each call.
                if(hash==0) hash = TYPE_HASH;
            }
            return hash;
        }
    }
}
