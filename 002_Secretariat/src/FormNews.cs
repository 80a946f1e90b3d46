/*
 * Shows a collapsible side panel with a tree of the current user's main pages. The constructor
 * loads the user's MainPageModel list once into m_MainPageList. CreateTree then adds a root node
 * and one child for each page with an empty GParentID, and DrawNode recursively attaches each
 * page's children by matching GParentID to GMainPageID. Every node's Tag holds "code,level,0",
 * which GetMainPage parses to find the page in the cached list and store it in m_CurrentMainPage.
 */
using SecretariatDAL;
using SecretariatModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Secretariat
{
    public partial class FormNews : frmBase
    {
        /// <summary>
        /// Cached page list; building the tree and looking pages up both read from it rather than
        /// from the database.
        /// </summary>
        private List<MainPageModel> m_MainPageList;
        /// <summary>
        /// Updated by GetMainPage; null when the root node is resolved.
        /// </summary>
        private MainPageModel m_CurrentMainPage;
        public MainPageModel mainPageModel
        {
            get
            {
                return m_CurrentMainPage;
            }
        }

        /// <summary>
        /// Once a match is found, later SearchTree calls return at once without searching.
        /// </summary>
        private bool m_SearchComplete;
        public FormNews()
        {
            InitializeComponent();
            try
            {
                m_MainPageList = MainPageDAL.SelectAll(CGlobalValue.User.GUserID);
                this.Invalidate();
                CreateTree();
            }
            finally
            {
            }
        }

        private void CreateTree()
        {
            // Clearing first keeps a repeated call from duplicating nodes.
            tvMain.Nodes.Clear();

            TreeNode rootNode = new TreeNode("درختواره كاربر", 0, 1);
            // Tag fields are page code, depth (0 root, 1 top level, 2 deeper) and 0. GetMainPage
            // treats the code "0" as no page.
            rootNode.Tag = "0,0,0";
            tvMain.Nodes.Add(rootNode);


            // The root starts empty, so pos is always the index of the node just added.
            int pos = 0;
            foreach (MainPageModel page in m_MainPageList)
            {
                if (page.GParentID == System.Guid.Empty)
                {
                    // For example, code 12 with the title " Reports " gives the text "12 *
                    // Reports".
                    rootNode.Nodes.Add(new TreeNode(page.MainPageCode.ToString() + " * " + page.MainPageTitle.Trim(), 0, 1));
                    rootNode.Nodes[pos].Tag = page.MainPageCode.ToString() + ",1,0";
                    DrawNode(rootNode.Nodes[pos], page.GMainPageID, true);
                    pos++;
                }
            }
        }
        /// <summary>
        /// For each node, DrawNode scans the whole list for children, so the cost grows with pages
        /// times nodes.
        /// </summary>
        private void DrawNode(TreeNode RootNode, System.Guid Id, bool Flag)
        {
            tvMain.Cursor = Cursors.WaitCursor;

            foreach (MainPageModel page in m_MainPageList)
            {
                if (page.GParentID == Id)
                {
                    TreeNode NewNode = new TreeNode(page.MainPageCode.ToString() + " * " + page.MainPageTitle.Trim(),
                                                    0, 1);
                    // Every node below the top level gets depth 2, whatever its real depth.
                    NewNode.Tag = page.MainPageCode.ToString() + ",2,0";
                    RootNode.Nodes.Add(NewNode);
                    DrawNode(NewNode, page.GMainPageID, true);
                }
            }
            tvMain.Cursor = Cursors.Default;
        }
        private void AddNode(TreeNode RootNode, MainPageModel mainPageModel)
        {
            tvMain.Cursor = Cursors.WaitCursor;

            TreeNode NewNode = new TreeNode(mainPageModel.MainPageCode.ToString() + " * " + mainPageModel.MainPageTitle.Trim(),
                                            0, 1);
            NewNode.Tag = mainPageModel.MainPageCode.ToString() + ",2,0";

            RootNode.Nodes.Add(NewNode);
            tvMain.Refresh();
            tvMain.SelectedNode = NewNode;
            // The AfterSelect handler is called with null arguments, so it must not read sender or
            // e.
            tvMain_AfterSelect(null, null);
            tvMain.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Searches depth first by substring match: first the node itself, then each child's text
        /// before recursing into that child. The first hit becomes SelectedNode. Every path returns
        /// true, so a match shows only through m_SearchComplete and SelectedNode.
        /// </summary>
        private bool SearchTree(TreeNode node, String searchText)
        {
            if (m_SearchComplete)
                return true;
            if (node.Text.IndexOf(searchText) >= 0)
            {
                tvMain.SelectedNode = node;
                m_SearchComplete = true;
                return true;
            }
            else {
                foreach (TreeNode myNode in node.Nodes)
                {
                    if (myNode.Text.IndexOf(searchText) >= 0)
                    {
                        tvMain.SelectedNode = myNode;
                        m_SearchComplete = true;
                        break;
                    }
                    SearchTree(myNode, searchText);
                }
                return true;
            }
        }
        private MainPageModel GetMainPage(TreeNode nd)
        {
            if (nd != null)
            {
                // For the Tag "12,2,0", pos is 2, so the code "12" is compared with MainPageCode.
                int pos = nd.Tag.ToString().IndexOf(",");
                if (nd.Tag.ToString().Substring(0, pos).Trim() == "0")   //درختواره کاربر
                {
                    m_CurrentMainPage = null;
                }
                else
                {
                    foreach (MainPageModel page in m_MainPageList)
                    {
                        // The first page with a matching code wins. If none matches,
                        // m_CurrentMainPage keeps its earlier value, as it also does for a null
                        // node.
                        if (page.MainPageCode == nd.Tag.ToString().Substring(0, pos).Trim())
                        {
                            m_CurrentMainPage = page;
                            break;
                        }
                    }
                }
            }
            return m_CurrentMainPage;
        }
        private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
          
        }

       
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
           
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
           
        }

        private void FormNews_Load(object sender, EventArgs e)
        {
            // The tree is built in the constructor, so it can be expanded as soon as the form
            // loads.
            tvMain.ExpandAll();
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            // A width of 40 leaves room only for the arrow image, so the text is cleared. The 280
            // width restores the designer's size and label.
            if (RightPanel.Width > 40)
            {
                RightPanel.Width = 40;
                btnMove.Image = Properties.Resources.back;
                btnMove.Text = "";
            }
            else
            {
                RightPanel.Width = 280;
                btnMove.Image = Properties.Resources.next;
                btnMove.Text = "درختواره كاربر";
            }

        }
    }
}
