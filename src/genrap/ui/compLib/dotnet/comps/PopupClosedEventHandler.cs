/*
 * Handler for a popup's closed event, given the sender and its PopupClosedEventArgs.
 */
namespace genrap.ui.compLib.dotnet.comps
{
    public delegate void PopupClosedEventHandler(object sender, PopupClosedEventArgs e);
}
