// Stand-in for the Liquid control library, which cannot be had here, written from the client's
// calls.
namespace Liquid
{
    public delegate void TreeEventHandler(object sender, TreeEventArgs e);
}
