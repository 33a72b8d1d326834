#region File Description
//-----------------------------------------------------------------------------
// TELRILIA_UI_TreeViewNode.cs
// A node of the tree view. Each node holds a key, a value and its children.
//-----------------------------------------------------------------------------
#endregion
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using System.Collections.Generic;
#endregion

namespace OBLERO
{
    /// <summary>
    /// TreeView node class.
    /// </summary>
    public class TELRILIA_UI_TreeViewNode
    {
        // tree view texture.
        private static Texture2D TREE_VIEW_IMAGE;
        // Path to content file.
        static readonly string CONTENT_TREE_VIEW_PATH_NAME = @"Images/TreeView";
        // tree view width in pixels.
        static readonly int TREE_VIEW_WIDTH = 9;
        // tree view height in pixels.
        static readonly int TREE_VIEW_HEIGHT = 9;
        // The source image area to be drawn from the image.
        private Rectangle m_SourceImageRect;
        // Where the node will be drawn.
        private Rectangle m_DrawArea;
        // Children of the node.
        private List<TELRILIA_UI_TreeViewNode> m_Children;
        // Key.
        private string m_Key;
        // Key value as a label so it can be drawn.
        private TELRILIA_UI_Label m_Label;
        // Collapse flag.
        bool m_IsCollapsed;
        // Spacing between the image and label.
        int m_CollapseImageToLabelSpacing;
        // Vertical spacing.
        int m_VerticalTextSpacing;
        // Horizontal children offset.
        int m_ChildrenHorizontalOffset;
        // Position of the node.
        Vector2 m_Position;
        // Total height of the children.
        float m_ChildrenHeight;
        // Reference to the container it is in.
        TELRILIA_UI_Container m_Container;
        // Selected flag.
        bool m_IsSelected;
        // Value.
        object m_Value;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="key">key value</param>
        /// <param name="value">stored value</param>
        /// <param name="spriteFont">font to draw</param>
        /// <param name="container">container the node is in</param>
        public TELRILIA_UI_TreeViewNode(string key, object value, SpriteFont spriteFont, TELRILIA_UI_Container container)
        {
            // The image holds the expanded frame at X 0 and the collapsed frame at X 9; Draw
            // chooses between them.
            m_SourceImageRect = new Rectangle(0, 0, TREE_VIEW_WIDTH, TREE_VIEW_HEIGHT);
            m_DrawArea = new Rectangle(0, 0, TREE_VIEW_WIDTH, TREE_VIEW_HEIGHT);
            m_Children = new List<TELRILIA_UI_TreeViewNode>();
            m_Key = key;
            m_Value = value;
            // The label shows the key as it is at construction; changing Key later does not change
            // the displayed text.
            m_Label = new TELRILIA_UI_Label(key, container, spriteFont);
            m_VerticalTextSpacing = 3;
            m_ChildrenHorizontalOffset = 10;
            m_CollapseImageToLabelSpacing = 5;
            m_Position = new Vector2();
            m_ChildrenHeight = 0;
            m_Container = container;
            m_IsSelected = false;
        }
        /// <summary>
        /// Load bases static images, only needs to be called once.
        /// </summary>
        /// <param name="content">ContentManager</param>
        public static void InitializeImage(ContentManager content)
        {
            TREE_VIEW_IMAGE = content.Load<Texture2D>(CONTENT_TREE_VIEW_PATH_NAME);
        }
        /// <summary>
        /// Get or set key name.
        /// </summary>
        public string Key
        {
            get
            {
                return m_Key;
            }
            set
            {
                m_Key = value;
            }
        }
        public string Text
        {
            get { return m_Label.Text; }
            set { m_Label.Text = value; }
        }
        /// <summary>
        /// Get or set label.
        /// </summary>
        public TELRILIA_UI_Label Label
        {
            get
            {
                return m_Label;
            }
            set
            {
                m_Label = value;
            }
        }
        /// <summary>
        /// Get or set value.
        /// </summary>
        public object Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }
        /// <summary>
        /// Get or set selected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return m_IsSelected;
            }
            set
            {
                m_IsSelected = value;
                m_Label.DrawSelectedBackground = value;
            }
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
        }
        /// <summary>
        /// Set the position.
        /// </summary>
        /// <param name="xPos">X</param>
        /// <param name="yPos">Y</param>
        public void setPosition(float xPos, float yPos)
        {
            m_Position.X = xPos;
            m_Position.Y = yPos;

            // The image area is in screen space (container origin added), while the label is given
            // a container-relative position.
            m_DrawArea.X = (int)m_Position.X + m_Container.X;
            float labelYPos;
            //if the font has a higher line spacing than the height of the image, then
            //adjust the draw area y position so the image is centered.
            if (m_Label.Font.LineSpacing > TREE_VIEW_HEIGHT)
            {
                // Centers the 9-pixel image on a taller line: with a 15-pixel line spacing the
                // image moves down (15 - 9) / 2 = 3 pixels.
                m_DrawArea.Y = (int)m_Position.Y + (m_Label.Font.LineSpacing - TREE_VIEW_HEIGHT) / 2 + m_Container.Y;
                labelYPos = m_Position.Y;
            }
            else
            {
                m_DrawArea.Y = (int)m_Position.Y + m_Container.Y;
                // Integer division, so a 6-pixel line spacing moves the label down (9 - 6) / 2 = 1
                // pixel, not 1.5.
                labelYPos = m_Position.Y + (TREE_VIEW_HEIGHT - m_Label.Font.LineSpacing) / 2;
            }

            m_Label.SetPosition(m_Position.X + TREE_VIEW_WIDTH + m_CollapseImageToLabelSpacing, labelYPos);
        }
        /// <summary>
        /// Set the position.
        /// </summary>
        /// <param name="pos">Vector2</param>
        public void setPosition(Vector2 pos)
        {
            setPosition(pos.X, pos.Y);
        }
        /// <summary>
        /// Get or set the collapsed flag.
        /// </summary>
        public bool IsCollapsed
        {
            get
            {
                return m_IsCollapsed;
            }
            set
            {
                m_IsCollapsed = value;
            }
        }
        /// <summary>
        /// Add child node.
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        /// <param name="spriteFont">Font</param>
        public void AddChild(string key, object value, SpriteFont spriteFont)
        {
            TELRILIA_UI_TreeViewNode node = new TELRILIA_UI_TreeViewNode(key, value, spriteFont, m_Container);
            // The cached children height holds only the direct children's own row heights, without
            // their subtrees; getChildrenHeight adds the subtrees.
            m_ChildrenHeight += node.getHeight();
            m_Children.Add(node);
        }
        /// <summary>
        /// Add child node.
        /// </summary>
        /// <param name="node">Node</param>
        public void AddChild(TELRILIA_UI_TreeViewNode node)
        {
            m_ChildrenHeight += node.getHeight();
            m_Children.Add(node);
        }
        /// <summary>
        /// Remove child node.
        /// </summary>
        /// <param name="node">Node</param>
        public void RemoveChild(TELRILIA_UI_TreeViewNode node)
        {
            // The height is taken away only if the node was really a child, so removing an unknown
            // node leaves the total unchanged.
            if (m_Children.Remove(node))
                m_ChildrenHeight -= node.getHeight();
        }
        /// <summary>
        /// Get the height based on the font height or the image height.
        /// </summary>
        /// <returns>Float</returns>
        float getHeight()
        {
            // m_DrawArea.Height is always the 9-pixel image height here, so a node row is never
            // shorter than 9.
            return Math.Max(m_Label.Font.LineSpacing, m_DrawArea.Height);
        }
        /// <summary>
        /// Get the total height for all children nodes.
        /// </summary>
        /// <returns>Float</returns>
        float getChildrenHeight()
        {
            // Each direct child adds its row height plus 3 pixels of spacing: two 15-pixel
            // children give 30 + 2 * 3 = 36. An expanded child adds its own children in turn.
            float height = m_ChildrenHeight + m_Children.Count * m_VerticalTextSpacing;
            foreach (TELRILIA_UI_TreeViewNode child in m_Children)
                if (!child.IsCollapsed)
                    height += child.getChildrenHeight();
            return height;
        }
        /// <summary>
        /// Return all children.
        /// </summary>
        /// <returns>List</returns>
        public List<TELRILIA_UI_TreeViewNode> GetChildren()
        {
            return m_Children;
        }
        /// <summary>
        /// Get number of children.
        /// </summary>
        /// <returns>Int</returns>
        public int getChildCount()
        {
            return m_Children.Count;
        }
        /// <summary>
        /// Search for child.
        /// </summary>
        /// <param name="key">Key string</param>
        /// <returns>Node or Null</returns>
        public TELRILIA_UI_TreeViewNode GetChild(string key)
        {
            // Depth-first, in insertion order: a match deeper under an earlier child wins over a
            // later sibling with the same key. The node itself is never compared.
            foreach (TELRILIA_UI_TreeViewNode child in m_Children)
            {
                //if the child node equals key, return it
                if (child.Key == key)
                    return child;
                //otherwise check if this childs child node has the key
                TELRILIA_UI_TreeViewNode grandChild;
                grandChild = child.GetChild(key);
                //if that childs child node has the key, return node
                if (grandChild != null)
                    return grandChild;
            }
            return null;
        }
        /// <summary>
        /// Search for child.
        /// </summary>
        /// <param name="key">Key string</param>
        /// <returns>True or False</returns>
        public bool Contains(string key)
        {
            // Searches the whole subtree, unlike the node overload below, which checks direct
            // children only.
            return (GetChild(key) != null);
        }
        /// <summary>
        /// Search for direct child.
        /// </summary>
        /// <param name="node">Node</param>
        /// <returns>True or False</returns>
        public bool Contains(TELRILIA_UI_TreeViewNode node)
        {
            return m_Children.Contains(node);
        }
        /// <summary>
        /// Set selected based on mouse position.
        /// </summary>
        /// <param name="mousePosition">Point</param>
        public TELRILIA_UI_TreeViewNode SetSelected(Point mousePosition)
        {
            // The image area is tested even on leaf nodes, where no image is drawn, so clicking
            // that spot still toggles the hidden collapsed flag.
            if (m_DrawArea.Contains(mousePosition))
            {
                m_IsCollapsed = !m_IsCollapsed;
                return null;
            }
            if (m_Label.GetBounds().Contains(mousePosition))
            {
                // Marks only this node; clearing the previous selection is left to the caller.
                IsSelected = true;
                return this;
            }
            // Collapsed subtrees are skipped so hidden nodes cannot be hit, even though their last
            // laid-out rectangles remain.
            if (!m_IsCollapsed)
            {
                foreach (TELRILIA_UI_TreeViewNode child in m_Children)
                {
                    TELRILIA_UI_TreeViewNode selectedChild = child.SetSelected(mousePosition);
                    if (selectedChild != null)
                    {
                        return selectedChild;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Update.
        /// </summary>
        /// <param name="xPos">X</param>
        /// <param name="yPos">Y</param>
        public void Update(float xPos, float yPos)
        {
            setPosition(xPos, yPos);

            // Children of a collapsed node are not laid out again and keep their old positions.
            if (!m_IsCollapsed)
            {
                //y offset
                float yOffset = getHeight() + m_VerticalTextSpacing;
                foreach (TELRILIA_UI_TreeViewNode child in m_Children)
                {
                    //update child position
                    child.Update(xPos + m_ChildrenHorizontalOffset, yPos + yOffset);
                    //update y offset for next child
                    yOffset += child.getHeight() + m_VerticalTextSpacing;

                    // The child's whole expanded subtree.
                    if (!child.IsCollapsed)
                        yOffset += child.getChildrenHeight();
                }
            }
        }
        /// <summary>
        /// Draw.
        /// </summary>
        /// <param name="spriteBatch">Reference to the sprite batch.</param>
        public void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            // The expand image is drawn only for nodes that have children; leaves draw just their
            // label.
            if (m_Children.Count > 0)
            {
                if (!m_IsCollapsed)
                {
                    foreach (TELRILIA_UI_TreeViewNode child in m_Children)
                        child.Draw(graphics, spriteBatch);
                    m_SourceImageRect.X = 0;
                }
                else
                    m_SourceImageRect.X = TREE_VIEW_WIDTH;
                // The image is drawn after the children, so it lands on top of them where they
                // overlap.
                spriteBatch.Draw(TREE_VIEW_IMAGE, m_DrawArea, m_SourceImageRect, Color.White);
            }

            m_Label.Draw(graphics, spriteBatch);
        }
    }
}
