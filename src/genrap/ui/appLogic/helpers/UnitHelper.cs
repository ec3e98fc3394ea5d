/*
 * Holds three unit values that are created once when the class is first used and are never
 * reassigned, so every caller shares the same instances.
 */
using System;
using ocean.common;
using genrap.lang;
using ocean.models;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.reportschema;
using genrap.renderschema;

using genrap.ui.appLogic.helpers;
using java.lang;
using genrap.ui.framework.types;

using Boolean = System.Boolean;
using Byte = System.Byte;
using Char = System.Char;
using Double = System.Double;
using Float = System.Single;
using Int16 = System.Int16;
using Int32 = System.Int32;
using Int64 = System.Int64;
using Object = System.Object;
using String = System.String;
using Single = System.Single;

namespace genrap.ui.appLogic.helpers
{
	/// <summary>
	/// Shared zero offsets for vertical and horizontal virtual units, plus a one-row unit.
	/// </summary>
	public class UnitHelper
    {
        /// <summary>
        /// V_ZERO and H_ZERO are kept apart because the vertical and horizontal virtual units are
        /// distinct types, so each axis needs its own zero value.
        /// </summary>
        public readonly static VVirtualGraphicUnit V_ZERO = VVirtualGraphicUnit.create(0);
        public readonly static HVirtualGraphicUnit H_ZERO = HVirtualGraphicUnit.create(0);
        public readonly static RowGraphicUnit ROW_1 = RowGraphicUnit.create(1);
	}
}
