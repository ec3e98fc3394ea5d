namespace seeshell.tree.intf.types
{
}
