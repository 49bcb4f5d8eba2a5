using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DordaTro.SqlScript.UI
{
    /// <summary>
    /// Shows the XML execution plan that SqlConnectionHelper.GetExecutionPlan gives as a tree of
    /// the plan's operators, each with its estimated rows and cost.
    /// </summary>
    public class SqlExecutionPlanControl : UserControl, IExecutionPlanDisplayControl
    {
        private readonly TreeView tree = new TreeView();

        public SqlExecutionPlanControl()
        {
            tree.Dock = DockStyle.Fill;
            Controls.Add(tree);
        }

        /// <summary>
        /// Takes the showplan XML; text that is not XML is shown as one node.
        /// </summary>
        public void InitializeCommand(object state)
        {
            tree.BeginUpdate();
            try
            {
                tree.Nodes.Clear();
                XDocument plan;
                try
                {
                    plan = XDocument.Parse(Convert.ToString(state));
                }
                catch (Exception)
                {
                    tree.Nodes.Add(Convert.ToString(state));
                    return;
                }
                foreach (XElement statement in plan.Descendants().Where(e => e.Name.LocalName.StartsWith("Stmt")))
                {
                    TreeNode node = tree.Nodes.Add((string)statement.Attribute("StatementText") ?? statement.Name.LocalName);
                    AddOperators(node, statement);
                }
                tree.ExpandAll();
            }
            finally
            {
                tree.EndUpdate();
            }
        }

        /// <summary>
        /// Adds the operators (RelOp) found below the element, each under the operator it feeds.
        /// </summary>
        private static void AddOperators(TreeNode parent, XElement element)
        {
            foreach (XElement child in element.Elements())
            {
                if (child.Name.LocalName != "RelOp")
                {
                    AddOperators(parent, child);
                    continue;
                }
                TreeNode node = parent.Nodes.Add(string.Format("{0} ({1}), rows {2}, cost {3}",
                    (string)child.Attribute("PhysicalOp"), (string)child.Attribute("LogicalOp"),
                    (string)child.Attribute("EstimateRows"), (string)child.Attribute("EstimatedTotalSubtreeCost")));
                AddOperators(node, child);
            }
        }

        public bool SupportPrint
        {
            get { return false; }
        }

        public void Print()
        {
        }
    }
}
