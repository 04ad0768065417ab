using System;
using System.Collections;

namespace Prog
{
    /// <summary>
    /// Holds every node of one tree in a flat list; lookups scan the whole list.
    /// </summary>
    public class TreeNodeFactory
    {
        /// <summary>
        /// Object register all nodes
        /// </summary>
        ArrayList allNodesList = null;
        private const bool DEBUG = false;
        /// <summary>
        /// A Custom class to that maintains a linked list of all the tree nodes
        /// </summary>
        public TreeNodeFactory()
        {
            // instantiate Arraylist
            allNodesList = new ArrayList();
        }
        /// <summary>
        /// Node Creation Procedure.
        /// </summary>
        /// <param name="step">the timeline instance of the Node</param>
        /// <param name="verticalRank">the number of traversal from the top-left corner node(0,0) to the N-th node(step)</param>
        /// <param name="u">The Up Branch's Price factor</param>
        /// <param name="d">the Down's branch Up Price factor</param>
        /// <param name="Szero">the settlement stock price. This stock price nodeValue corresponds to BinomialNodeValue StockPrice</param>
        /// <param name="deltaT">Price factor to be multiplied to the deltaT on every step level.</param>
        /// <returns>BiTreeNode, returns the Node Object</returns>
        public BiTreeNode createNode(int step, int verticalRank, double u, double d, double Szero, double deltaT)
        {
            // create node
            BiTreeNode currentNode = new BiTreeNode(step, verticalRank);
            // determinte new node stock price.
            currentNode.stockPrice = Szero * Math.Pow(u, verticalRank) * Math.Pow(d, step - verticalRank);
            int si = allNodesList.Add(currentNode);
            return currentNode;
        } // end of createNode
        /// <summary>
        /// Given a POint in the node graph, Retrieves the node Object
        /// </summary>
        /// <param name="step">the timeline instance of the node to be retrieved</param>
        /// <param name="verticalRank">number of traversals from the left corner node to target node</param>
        /// <returns>The Bitreenode instance at the requested point in the node graph, null otherwise</returns>
        public BiTreeNode getNode(int step, int verticalRank)
        {
            BiTreeNode retNode = null;
            BiTreeNode aNode = null;
            // Linear scan for each lookup, so one full pricing pass costs roughly nodes squared
            // comparisons; with duplicate coordinates the last match wins.
            foreach (object obj in allNodesList)
            {
                aNode = (BiTreeNode)obj;
                if (aNode.step == step)
                {
                    if (aNode.verticalRank == verticalRank)
                    {
                        retNode = aNode;
                    } // end of vertical verticalCheck
                } // end of step check
            } // end of foreach
            // Returns null when no node exists at the given point, so callers would then fail on
            // dereference.
            return retNode;
        } // end of get node
        /// <summary>
        /// Discards all the nodes from the Nodes Factory.
        /// </summary>
        /// <returns>Dont discard if one of the operation returns false.</returns>
        public bool ResetNodes()
        {
            // Replaces the list instead of clearing it, so references held by others to the old
            // list keep their nodes.
            allNodesList = null; // allow GC to remove the data from the heap.
            // instantiate Arraylist
            allNodesList = new ArrayList();
            return true;
        } // end of reset Nodes
        /// <summary>
        /// Kept this one to be used for a second strike, on a Step.
        /// </summary>
        /// <param name="step">Timeline traversal value</param>
        /// <param name="verticalRank">Count of traversals from the target corner node to the target node</param>
        /// <returns></returns>
        private bool deleteNode(int step, int verticalRank)
        {
            // Create a Condition criteria
            BiTreeNode tempNode = null;
            bool deleted = false;
            // Stops after the first match, which keeps the foreach valid after removing an item
            // from the list being iterated.
            foreach (object obj in allNodesList)
            {
                tempNode = (BiTreeNode)obj;
                if (tempNode.step == step)
                {
                    if (tempNode.verticalRank == verticalRank)
                    {
                        allNodesList.Remove(obj);
                        deleted = true;
                        break;
                    } // end of vertical verticalCheck
                } // end of step check
            } // end of foreach
            return deleted;
        } // end of get node
    } // end of treenode factory.
}
