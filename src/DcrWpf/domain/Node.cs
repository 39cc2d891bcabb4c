/*
 * Describes a tree node with a name, content, a root or leaf type, an integer tag and a list of
 * child nodes, so nodes nest into a tree.
 */
using System.Collections.Generic;

namespace DcrWpf.domain
{
    public enum NodeType
    {
        RootNode,
        LeafNode
    }

    /// <summary>
    /// 树节点
    /// </summary>
    public class Node
    {
        public string NodeName { get; set; }

        public string NodeContent { get; set; }

        public NodeType NodeType { get; set; }

        public int MyTag { get; set; }

        public List<Node> Nodes { get; set; }
    }
}
