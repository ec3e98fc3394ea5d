/*
 * Declares an empty helper class with no fields or methods.
 */
using ocean.common;
using ocean.models;

using genrap.ui.appLogic.intf;


using genrap.logic.intf.types;
using genrap.lang.helpers;


namespace genrap.ui.appLogic.helpers
{
    public class DoubleHelper
    {
    }
}
