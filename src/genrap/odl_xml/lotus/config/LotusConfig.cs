/*
 * Defines a single shared string constant, "NoteUNID", as ID_FIELD_NAME.
 */
namespace genrap.odl_xml.lotus.config
{
using System;

public class LotusConfig
{
    public const String ID_FIELD_NAME = "NoteUNID";
}
}
