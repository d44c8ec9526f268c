using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Populate : System.Web.UI.Page 
{
    public void TreeView1_TreeNodePopulate(Object sender, TreeNodeEventArgs e)
    {
        // Nodes at depth 5 or deeper get no children, so expanding them ends the tree.
        if (e.Node.Depth > 4)
        {
            return;
        }

        // Child count grows with depth: depth 0 adds 2, depth 1 adds 4, depth 4 adds 10.
        for (int i = 0; i < (e.Node.Depth + 1) * 2; i++)
        {
            string newNodeText = string.Empty;
            if (e.Node.Depth < 1)
            {
                newNodeText = "Node";
            }
            else
            {
                newNodeText = e.Node.Text;
            }

            // A label ending in a digit gets a letter, otherwise a number, so "Node" becomes "Node
            // 0", then "Node 0 A".
            if (Char.IsDigit(newNodeText[newNodeText.Length - 1]))
            {
                // 65 is 'A', so i from 0 to 9 gives 'A' to 'J'.
                newNodeText = newNodeText + " " + (char)(i + 65);
            }
            else
            {
                newNodeText = newNodeText + " " + i;
            }

            // Create a new node.
            TreeNode node = new TreeNode(newNodeText);

            // Add an expand handler for future on demand populating
            node.PopulateOnDemand = true;

            // Add the new node to the ChildNodes collection of the current node being expanded
            e.Node.ChildNodes.Add(node);
        }
    }
}
