/*
 * Handler for a popup's cancel event, given the sender and its PopupCancelEventArgs.
 */
namespace genrap.ui.compLib.dotnet.comps
{
    public delegate void PopupCancelEventHandler(object sender, PopupCancelEventArgs e);
}
