/*
 * Integer identifiers for two icons, numbered from zero.
 */
using System;

namespace genrap.ui.appLogic.resources
{
public class Icons32x32 {

  public const System.Int32 CONT_SCROLL = 0;

  public const System.Int32 APP_MAIN_ICON = 1;

}

}
