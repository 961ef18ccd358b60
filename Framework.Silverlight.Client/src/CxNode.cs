using Liquid;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Node of a section's navigation tree. Tree is the tree view that shows it, so that a click
    /// navigation can reach the other nodes of the same tree.
    /// </summary>
    public class CxNode : Node
    {
        public CxTreeView Tree { get; set; }
    }
}
