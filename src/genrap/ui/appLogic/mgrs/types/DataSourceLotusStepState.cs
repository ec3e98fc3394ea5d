/*
 * Bundles the state of one Lotus data source step (its inputs, last chosen database server option,
 * error table and file chooser parameters) as a value object whose four components never change
 * after construction. Instances come from create, which rejects any null component. Each set
 * method returns a new state with one component replaced and the other three carried over.
 * Equality compares the four components through their own eq methods, and the hash is computed on
 * first request and then cached.
 */
using System.Text;
using genrap.config;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    public class DataSourceLotusStepState : ImmObject
    {
        /// <summary>
        /// Seed for the hash, and also the value stored instead when the mixed result comes out as
        /// 0.
        /// </summary>
        private const int TYPE_HASH = 84203547;

        /// <summary>
        /// 0 means not yet computed; GetHashCode fills it lazily and never stores 0, so a computed
        /// value is not recalculated.
        /// </summary>
        private int hash;

        private readonly LotusDataSourceInputs input;

        private readonly DatabaseServerOption lastHistoryChosen;

        private readonly DataSourceErrorTable stepErrors;

        private readonly DataSourceLotusFileChooserParams lotusFileChooserParams;

        /// <summary>
        /// Private, so every instance goes through create or a setter, and both check for null
        /// first; GetHashCode depends on that.
        /// </summary>
        private DataSourceLotusStepState(LotusDataSourceInputs input, DatabaseServerOption lastHistoryChosen,
                                         DataSourceErrorTable stepErrors,
                                         DataSourceLotusFileChooserParams lotusFileChooserParams)
        {
            hash = 0;
            this.input = input;
            this.lastHistoryChosen = lastHistoryChosen;
            this.stepErrors = stepErrors;
            this.lotusFileChooserParams = lotusFileChooserParams;
        }

        /// <summary>
        /// Single public way to build a state; any null argument fails SchemaException.ensure
        /// before an instance exists.
        /// </summary>
        public static DataSourceLotusStepState create(LotusDataSourceInputs input, DatabaseServerOption lastHistoryChosen,
                                                      DataSourceErrorTable stepErrors,
                                                      DataSourceLotusFileChooserParams lotusFileChooserParams)
        {
            SchemaException.ensure(input != null);
            SchemaException.ensure(lastHistoryChosen != null);
            SchemaException.ensure(stepErrors != null);
            SchemaException.ensure(lotusFileChooserParams != null);
            return new DataSourceLotusStepState(input, lastHistoryChosen, stepErrors,
                                                lotusFileChooserParams);
        }

        public virtual LotusDataSourceInputs getInput()
        {
            return input;
        }

        public virtual DatabaseServerOption getLastHistoryChosen()
        {
            return lastHistoryChosen;
        }

        public virtual DataSourceErrorTable getStepErrors()
        {
            return stepErrors;
        }

        public virtual DataSourceLotusFileChooserParams getLotusFileChooserParams()
        {
            return lotusFileChooserParams;
        }

        /// <summary>
        /// Returns a copy with only input replaced; the receiver is unchanged, and the copy starts
        /// with hash 0, so its hash is computed afresh.
        /// </summary>
        public virtual DataSourceLotusStepState setInput(LotusDataSourceInputs input)
        {
            SchemaException.ensure(input != null);
            return new DataSourceLotusStepState(input, lastHistoryChosen, stepErrors,
                                                lotusFileChooserParams);
        }

        public virtual DataSourceLotusStepState setLastHistoryChosen(DatabaseServerOption lastHistoryChosen)
        {
            SchemaException.ensure(lastHistoryChosen != null);
            return new DataSourceLotusStepState(input, lastHistoryChosen, stepErrors,
                                                lotusFileChooserParams);
        }

        public virtual DataSourceLotusStepState setStepErrors(DataSourceErrorTable stepErrors)
        {
            SchemaException.ensure(stepErrors != null);
            return new DataSourceLotusStepState(input, lastHistoryChosen, stepErrors,
                                                lotusFileChooserParams);
        }

        public virtual DataSourceLotusStepState setLotusFileChooserParams(
            DataSourceLotusFileChooserParams lotusFileChooserParams)
        {
            SchemaException.ensure(lotusFileChooserParams != null);
            return new DataSourceLotusStepState(input, lastHistoryChosen, stepErrors,
                                                lotusFileChooserParams);
        }

        public override bool Equals(object obj)
        {
            return obj is DataSourceLotusStepState && eq((DataSourceLotusStepState)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true without comparing components;
        /// otherwise all four helpers must agree, and &amp;&amp; stops at the first mismatch.
        /// </summary>
        public virtual bool eq(DataSourceLotusStepState obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            bool result = eqInput(this, obj) && eqLastHistoryChosen(this, obj) && eqStepErrors(this, obj)
                          && eqLotusFileChooserParams(this, obj);
            return result;
        }

        /// <summary>
        /// Treats two nulls as equal and a single null as unequal, then defers to the component's
        /// own eq; the three helpers below follow the same pattern.
        /// </summary>
        private static bool eqInput(DataSourceLotusStepState o1, DataSourceLotusStepState o2)
        {
            LotusDataSourceInputs v1 = o1.getInput();
            LotusDataSourceInputs v2 = o2.getInput();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqLastHistoryChosen(DataSourceLotusStepState o1, DataSourceLotusStepState o2)
        {
            DatabaseServerOption v1 = o1.getLastHistoryChosen();
            DatabaseServerOption v2 = o2.getLastHistoryChosen();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqStepErrors(DataSourceLotusStepState o1, DataSourceLotusStepState o2)
        {
            DataSourceErrorTable v1 = o1.getStepErrors();
            DataSourceErrorTable v2 = o2.getStepErrors();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqLotusFileChooserParams(DataSourceLotusStepState o1, DataSourceLotusStepState o2)
        {
            DataSourceLotusFileChooserParams v1 = o1.getLotusFileChooserParams();
            DataSourceLotusFileChooserParams v2 = o2.getLotusFileChooserParams();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// Renders as {input=..., lastHistoryChosen=..., stepErrors=...,
        /// lotusFileChooserParams=...} using each component's ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("input=");
            sb.Append(getInput());
            sb.Append(", ");
            sb.Append("lastHistoryChosen=");
            sb.Append(getLastHistoryChosen());
            sb.Append(", ");
            sb.Append("stepErrors=");
            sb.Append(getStepErrors());
            sb.Append(", ");
            sb.Append("lotusFileChooserParams=");
            sb.Append(getLotusFileChooserParams());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // If the four XORed terms cancel to 0, hash becomes TYPE_HASH instead, which keeps 0
            // free as the not-computed marker.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each component hash is shifted by its own constant before being XORed in; these
                // calls rely on create and the setters having rejected null components.
                h ^= input.GetHashCode() + -1604934534;
                h ^= lastHistoryChosen.GetHashCode() + -711107872;
                h ^= stepErrors.GetHashCode() + 200555175;
                h ^= lotusFileChooserParams.GetHashCode() + 1172675046;
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
