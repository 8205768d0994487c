using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace SelnoVel.Stars
{
    /// <summary>
    /// This class provides support for populating a Windows treener control
    /// from an XML file of node data.  A good description of the format is
    /// available here:
    /// http://codeproject.com/dotnet/xmltreeview.asp
    /// 
    /// This class is based on and modified from the example in the above url.
    /// </summary>
    internal static class XMLTreeNodeReader
    {
        /// <summary>
        /// Populate a TreeViewControl from an XML file
        /// </summary>
        /// <param name="docname">path to XML file</param>
        /// <param name="tnc">recipient collection for the TreeNode</param>
        static public void PopulateFromFile(string docname, TreeNodeCollection tnc)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(docname);

            XmlElement root = doc.DocumentElement;

            // under root is a list of NODEs representing the root's children
            XmlNodeList nodes = root.SelectNodes("/NODES/NODE");

            ParseNodes(nodes, tnc);
        }

        /// <summary>
        /// Populate a TreeViewControl from an XML string
        /// </summary>
        /// <param name="XMLString">XML string</param>
        /// <param name="tnc">recipient collection for the TreeNodes</param>
        static public void PopulateFromString(string XMLString, TreeNodeCollection tnc)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XMLString);

            XmlElement root = doc.DocumentElement;

            // under root is a list of NODEs representing the root's children
            XmlNodeList nodes = root.SelectNodes("/NODES/NODE");

            ParseNodes(nodes, tnc);
        }

        /// <summary>
        /// This function processes the child nodes of a particular node.  
        /// It can call itself as it recurses down the tree.
        /// </summary>
        /// <param name="nodes">Nodes are the List of NODEs at a particular level.  For the root's children, for example.</param>
        /// <returns>TreeNodeCollection</returns>
        static private TreeNodeCollection ParseNodes(XmlNodeList nodes, TreeNodeCollection tnc)
        {
            // Items are added in document order, and an item that is skipped is skipped together
            // with all of its children.
            foreach (XmlNode node in nodes)
            {
                // Child lists can hold comments, whitespace and text; only elements become menu
                // items.
                if (node.NodeType != XmlNodeType.Element)
                    continue;

                string caption;

                // Get caption
                if (node.Attributes["CAPTION"] != null)
                {
                    caption = node.Attributes["CAPTION"].InnerText;
                }
                else
                {
                    caption = "(No Name)";
                }

                // Check permission
                String permission = null;

                if (node.Attributes["PERMISSION"] != null)
                    permission = node.Attributes["PERMISSION"].InnerText;

                if (!String.IsNullOrEmpty(permission))
                {
                    try
                    {
                        // Enum.Parse is case-sensitive here, so the attribute must match a
                        // Permissions member name exactly; an unknown name throws
                        // ArgumentException and the item is dropped and logged, not shown.
                        Permissions p = (Permissions)Enum.Parse(typeof(Permissions), permission);
                        if (!Globals.HasPermission(p))
                        {
                            // This item is not visisble
                            continue;
                        }
                    }
                    catch (ArgumentException)
                    {
                        ErrorLog.WriteError("Permission not found (skipping menu item): " + permission, "Load menu tree");
                        continue;
                    }
                }

                // Check deprecated
                bool deprecate = false;
                if (node.Attributes["DEPRECATE"] != null)
                {
                    // Any value other than "false" in any case, including an empty string, marks
                    // the item deprecated.
                    deprecate = !node.Attributes["DEPRECATE"].InnerText.ToUpper().Equals("FALSE");
                }
                
                // Check whether deprecated
                if (deprecate && !Globals.Configuration.EnableDeprecated)
                    continue;

                // Create node
                TreeNode newnode = new TreeNode(caption);

                // Create action
                string action;
                if (node.Attributes["ACTION"] != null)
                {
                    action = node.Attributes["ACTION"].InnerText;
                    // Blue marks items that carry an action, as opposed to plain grouping
                    // headings.
                    newnode.ForeColor = Color.Blue;
                }
                else
                {
                    action = "";
                }

                // Check option
                string option;
                if (node.Attributes["OPTION"] != null)
                {
                    option = node.Attributes["OPTION"].InnerText;
                }
                else
                {
                    option = "";
                }

                // Check whether language or academic only setting is disabled
                if ((option.ToUpper() == "ACADEMIC" && !Globals.Configuration.Academic) ||
                    (option.ToUpper() == "LANGUAGE" && !Globals.Configuration.Language))
                {
                    // Don't add menu item
                    continue;
                }

                // Load children
                if (node.HasChildNodes)
                    ParseNodes(node.ChildNodes, newnode.Nodes);

                // Every added node gets a tag, with "" rather than null for a missing action or
                // option.
                MenuTreeTag tag = new MenuTreeTag(action, option, deprecate);
                newnode.Tag = tag;
                
                // Add to tree node collection
                tnc.Add(newnode);
            }

            return tnc;
        }
    }
}
