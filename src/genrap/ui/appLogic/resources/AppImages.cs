/*
 * Integer identifier for an application image; one is defined, numbered zero.
 */
using System;

namespace genrap.ui.appLogic.resources
{
public class AppImages {

  public const System.Int32 LOGO_HORIZ = 0;

}

}
