#region File Description
//-----------------------------------------------------------------------------
// TELRILIA_UI_Container.cs
//
// The container is used to place all the other UI element classes into it.
// The container has it's own ViewPort so all the objects inside the container
// can be drawn in a specific area relative to where the container is drawn.
//
// This allows you to transform the container anywhere on the screen and only
// have to transform it and not the items in the container.
//
// The container inherits from TELRILIA_UI_Element so it can be added to
// other containers to allow nested containers.
//-----------------------------------------------------------------------------
#endregion
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
#endregion

namespace OBLERO
{
    /// <summary>
    /// Container can have a number of UI Elements added to it.
    /// </summary>
    public class TELRILIA_UI_Container : TELRILIA_UI_Element
    {
        // The view port for the entire container.
        Viewport m_View;
        // Color to clear the view port with when drawing.
        Color m_ClearColor;
        // Items in the container.
        List<TELRILIA_UI_Item> m_Items;
        // Flag to clear or not clear the background.
        bool m_ClearBackground;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="x">X position</param>
        /// <param name="y">Y position</param>
        /// <param name="width">Width</param>
        /// <param name="height">Height</param>
        /// <param name="clearColor">Color to clear the background with.</param>
        public TELRILIA_UI_Container(int x, int y, int width, int height, Color clearColor)
        {
            m_View = new Viewport();
            m_View.X = x; m_View.Y = y; m_View.Height = height; m_View.Width = width;
            // The bounding rectangle is the hit area used by SetHighlighted and SetSelected; the
            // X, Y, Width and Height setters move it together with the viewport.
            m_BoundingRectangle = new Rectangle(x, y, width, height);
            m_Items = new List<TELRILIA_UI_Item>();
            m_ClearColor = clearColor;
            m_ClearBackground = true;
        }
        /// <summary>
        /// Add item.
        /// </summary>
        /// <param name="item">Item</param>
        public void AddItem(TELRILIA_UI_Item item)
        {
            m_Items.Add(item);
        }
        /// <summary>
        /// Add item.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="item">Item</param>
        public void AddItem(string name, TELRILIA_UI_Element item)
        {
            // Duplicate names are allowed; GetItem returns the first one added.
            m_Items.Add(new TELRILIA_UI_Item(name, item));
        }
        /// <summary>
        /// Return specified item.
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>TELRILIA_UI_Element</returns>
        public TELRILIA_UI_Element GetItem(string name)
        {
            // Linear search by exact, case-sensitive name; returns null when nothing matches.
            foreach (TELRILIA_UI_Item item in m_Items)
            {
                if (item.Name == name)
                    return item.Item;
            }
            return null;
        }
        /// <summary>
        /// Get X.
        /// </summary>
        public int X
        {
            get
            {
                // Child elements add this value to their positions when they are built, so
                // changing it later does not move hit areas already computed.
                return m_View.X;
            }
            set
            {
                m_View.X = value;
                m_BoundingRectangle.X = value;
            }
        }
        /// <summary>
        /// Get Y.
        /// </summary>
        public int Y
        {
            get
            {
                return m_View.Y;
            }
            set
            {
                m_View.Y = value;
                m_BoundingRectangle.Y = value;
            }
        }
        /// <summary>
        /// Get or set Width.
        /// </summary>
        public int Width
        {
            get
            {
                return m_View.Width;
            }
            set
            {
                m_View.Width = value;
                m_BoundingRectangle.Width = value;
            }
        }
        /// <summary>
        /// Get or set Height.
        /// </summary>
        public int Height
        {
            get
            {
                return m_View.Height;
            }
            set
            {
                m_View.Height = value;
                m_BoundingRectangle.Height = value;
            }
        }
        /// <summary>
        /// Get or set clear background flag.
        /// </summary>
        public bool ClearBackground
        {
            get
            {
                return m_ClearBackground;
            }
            set
            {
                m_ClearBackground = value;
            }
        }
        /// <summary>
        /// Set item that are contained.
        /// </summary>
        /// <param name="mousePosition">Mouse position</param>
        public override void SetHighlighted(Point mousePosition)
        {
            // Children get every mouse position, so they lose their highlight when it leaves;
            // the container's own listeners hear only while the mouse is inside.
            foreach (TELRILIA_UI_Item item in m_Items)
            {
                item.Item.SetHighlighted(mousePosition);
            }
            if (m_BoundingRectangle.Contains(mousePosition))
            {
                ExecuteMouseOverListeners();
            }
        }
        /// <summary>
        /// Set item that are contained.
        /// </summary>
        /// <param name="mousePosition">Mouse position</param>
        public override void SetSelected(Point mousePosition)
        {
            if (m_BoundingRectangle.Contains(mousePosition))
            {
                foreach (TELRILIA_UI_Item item in m_Items)
                {
                    item.Item.SetSelected(mousePosition);
                }
                // Pressed listeners are told for any click inside the container, whether or not a
                // child was hit.
                ExecuteMousePressedListeners();
            }
        }
        /// <summary>
        /// Update the items, then tell this container's update listeners.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            foreach (TELRILIA_UI_Item item in m_Items)
            {
                item.Update(gameTime);
            }
            base.Update(gameTime);
        }
        /// <summary>
        /// Draw.
        /// </summary>
        /// <param name="spriteBatch">Reference to the sprite batch.</param>
        public override void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            if (m_IsVisible)
            {
                // The caller's viewport is saved and put back, so nested containers get back their
                // parent's viewport after drawing.
                Viewport oldView = graphics.GraphicsDevice.Viewport;
                graphics.GraphicsDevice.Viewport = m_View;
                if (m_ClearBackground)
                {
                    // Clear with a viewport set fills only the viewport area, so the background is
                    // limited to the container.
                    graphics.GraphicsDevice.Clear(m_ClearColor);
                }
                foreach (TELRILIA_UI_Item item in m_Items)
                {
                    // Children draw with the viewport active; the sprite batch must be able to
                    // flush inside this block for the drawing to be clipped to the container.
                    item.Draw(graphics, spriteBatch);
                }
                graphics.GraphicsDevice.Viewport = oldView;
            }
            ExecuteDrawListeners();
        }
    }
}
