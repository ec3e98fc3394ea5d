/*
 * Holds the parts of a list selection command: the procedure that takes a chosen value, the models
 * for enabled state, selected value and value list, and a ListFilter for converting values. The
 * constructor passes all five to Err.errN and keeps them unchanged.
 */
using java.lang;
using zalvoza.ocean.datatypes;

using ocean.models;
using ocean.common;

namespace genrap.ui.compLib.@base
{
    public class ListAction
    {

        public ListAction(ocean.common.ArgProc selectValue, Model enabled, Model selectedValue, Model values, ListFilter convertValue)
        {
            Err.errN(selectValue, enabled, selectedValue);
            Err.errN(values, convertValue);
            this.selectValue = selectValue;
            this.enabled = enabled;
            this.selectedValue = selectedValue;
            this.values = values;
            this.convertValue = convertValue;
        }

        public readonly ocean.common.ArgProc selectValue;
        public readonly ListFilter convertValue;
        public readonly Model values;
        public readonly Model enabled;
        public readonly Model selectedValue;
    }
}
