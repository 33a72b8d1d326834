#region File Description
//-----------------------------------------------------------------------------
// TELRILIA_UI_TreeView.cs
// The main tree view can be used to create directory structures, scene
// graphs, or any other thing that you want to build into a tree structure.
//-----------------------------------------------------------------------------
#endregion
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace OBLERO
{
    /// <summary>
    /// Tree view to allow a hierachial structure to be displayed.
    /// </summary>
    public class TELRILIA_UI_TreeView : TELRILIA_UI_Element
    {
        // Root of the tree view.
        TELRILIA_UI_TreeViewNode m_Root;
        // The container the tree is in.
        TELRILIA_UI_Container m_Container;
        // Font used when drawing.
        SpriteFont m_SpriteFont;
        // Current position of the tree view.
        Vector2 m_Position;
        // Current node that has been selected.
        TELRILIA_UI_TreeViewNode m_CurrentNode;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="key">Key value for root of tree view.</param>
        /// <param name="value">Value stored in the root.</param>
        /// <param name="container">Container the tree view is in.</param>
        /// <param name="spriteFont">Font to use when drawing.</param>
        public TELRILIA_UI_TreeView(string key, object value, TELRILIA_UI_Container container, SpriteFont spriteFont)
        {
            // The root node gets its own label and children, but only its children take part in
            // key searches, because GetChild looks below the root and never at the root key
            // itself.
            m_Root = new TELRILIA_UI_TreeViewNode(key, value, spriteFont, container);
            m_Container = container;
            m_SpriteFont = spriteFont;
            m_Position = new Vector2();
            m_CurrentNode = null;
        }
        /// <summary>
        /// Get the current selected node.
        /// </summary>
        /// <returns>Node</returns>
        public TELRILIA_UI_TreeViewNode getSelectedNode()
        {
            return m_CurrentNode;
        }
        /// <summary>
        /// Get the current selected value.
        /// </summary>
        /// <returns>Object</returns>
        public object getSelectedNodeValue()
        {
            if (m_CurrentNode != null)
                return m_CurrentNode.Value;
            return null;
        }
        /// <summary>
        /// Position.
        /// </summary>
        public Vector2 Position
        {
            get
            {
                return m_Position;
            }
            set
            {
                m_Position = value;
            }
        }
        /// <summary>
        /// Container
        /// </summary>
        public TELRILIA_UI_Container Container
        {
            get
            {
                return m_Container;
            }
            set
            {
                m_Container = value;
            }
        }
        /// <summary>
        /// Font
        /// </summary>
        public SpriteFont SpriteFont
        {
            get
            {
                return m_SpriteFont;
            }
            set
            {
                m_SpriteFont = value;
            }
        }
        /// <summary>
        /// Add child node to the root of the tree view.
        /// </summary>
        /// <param name="node">Node</param>
        public void AddChild(TELRILIA_UI_TreeViewNode node)
        {
            m_Root.AddChild(node);
        }
        /// <summary>
        /// Add child node to the root of the tree view.
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value to be stored</param>
        public void AddChild(string key, object value)
        {
            m_Root.AddChild(new TELRILIA_UI_TreeViewNode(key, value, m_SpriteFont, m_Container));
        }
        /// <summary>
        /// Add child node to the specified parent node.
        /// </summary>
        /// <param name="parent">Parents key</param>
        /// <param name="key">Key</param>
        /// <param name="value">Value to be stored</param>
        public void AddChild(string parent, string key, object value)
        {
            // Searches below the root only, depth first, and takes the first match; if no node has
            // the parent key, the new child is silently not added.
            TELRILIA_UI_TreeViewNode node = GetChild(parent);
            if (node != null)
            {
                node.AddChild(key, value, m_SpriteFont);
            }
        }
        /// <summary>
        /// Get a specific child by key name.
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns>Child</returns>
        public TELRILIA_UI_TreeViewNode GetChild(string key)
        {
            return m_Root.GetChild(key);
        }
        /// <summary>
        /// Set selected based on mouse position.
        /// </summary>
        /// <param name="mousePosition">Point</param>
        public override void SetSelected(Point mousePosition)
        {
            // A click on a node's expand image toggles it and returns null, so the current
            // selection stays as it was.
            TELRILIA_UI_TreeViewNode selectedNode = m_Root.SetSelected(mousePosition);
            // Clicking the node that is already selected, or clicking empty space, changes
            // nothing; only a different node clears the old highlight before becoming current.
            if (selectedNode != null && m_CurrentNode != selectedNode)
            {
                if (m_CurrentNode != null)
                    m_CurrentNode.IsSelected = false;
                m_CurrentNode = selectedNode;
            }
        }
        /// <summary>
        /// Lays out the whole tree from the tree view position each frame; this must run before
        /// Draw and SetSelected, because node hit areas are only set during layout.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Node layout adds the container offset itself, so the position here is relative to
            // the container.
            m_Root.Update(m_Position.X, m_Position.Y);
            base.Update(gameTime);
        }
        /// <summary>
        /// Draw.
        /// </summary>
        /// <param name="spriteBatch">Reference to the sprite batch.</param>
        public override void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            m_Root.Draw(graphics, spriteBatch);
        }
    }
}
