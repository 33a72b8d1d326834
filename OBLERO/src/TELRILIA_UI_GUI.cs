#region File Description
//-----------------------------------------------------------------------------
// TELRILIA_UI_GUI.cs
//
// The root of the user interface. It loads the shared images, holds the root
// container that covers the back buffer, feeds the mouse into it once a frame
// and draws it with the software mouse pointer on top.
//-----------------------------------------------------------------------------
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace OBLERO
{
    /// <summary>
    /// Root of the user interface; create it before graphics content is loaded.
    /// </summary>
    public class TELRILIA_UI_GUI
    {
        // Container covering the back buffer; the game's containers are added to it.
        TELRILIA_UI_Container m_Root;
        // Software mouse pointer drawn on top of everything.
        TELRILIA_UI_Mouse m_Mouse;
        // Sprite batch all elements draw with.
        SpriteBatch m_SpriteBatch;
        // Lets each container's Clear fill only its own viewport.
        RasterizerState m_ScissorState;
        /// <summary>
        /// Constructor. Loads the shared images and starts the mouse pointer.
        /// </summary>
        /// <param name="graphics">Graphics device manager; its device must exist.</param>
        /// <param name="content">Content manager the images are loaded through.</param>
        public TELRILIA_UI_GUI(GraphicsDeviceManager graphics, ContentManager content)
        {
            TELRILIA_UI_CheckBox.InitializeImage(content);
            TELRILIA_UI_RadioButton.InitializeImage(content);
            TELRILIA_UI_Label.InitializeImage(content);
            TELRILIA_UI_TreeViewNode.InitializeImage(content);
            TELRILIA_UI_SliderBar.InitializeImage(content);
            m_SpriteBatch = new SpriteBatch(graphics.GraphicsDevice);
            m_ScissorState = new RasterizerState();
            m_ScissorState.ScissorTestEnable = true;
            Viewport view = graphics.GraphicsDevice.Viewport;
            m_Root = new TELRILIA_UI_Container(view.X, view.Y, view.Width, view.Height, Color.Transparent);
            m_Root.ClearBackground = false;
            TELRILIA_UI_Mouse.Init(m_Root, content);
            m_Mouse = new TELRILIA_UI_Mouse();
        }
        /// <summary>
        /// Add item to the root container; items draw in the order they are added.
        /// </summary>
        /// <param name="item">Item</param>
        public void AddItem(TELRILIA_UI_Item item)
        {
            m_Root.AddItem(item);
        }
        /// <summary>
        /// One input step: move the pointer, highlight, select on the frame the left button goes
        /// down, then update every item.
        /// </summary>
        /// <param name="gameTime">Game time</param>
        public void Update(GameTime gameTime)
        {
            MouseState state = Mouse.GetState();
            Vector2 delta = new Vector2(state.X, state.Y) - TELRILIA_UI_Mouse.Position;
            if (delta != Vector2.Zero)
                TELRILIA_UI_Mouse.MoveMousePosition(delta);
            Point pointer = new Point((int)TELRILIA_UI_Mouse.Position.X, (int)TELRILIA_UI_Mouse.Position.Y);
            if (TELRILIA_UI_Mouse.HasMouseMoved)
            {
                m_Root.SetHighlighted(pointer);
                TELRILIA_UI_Mouse.HasMouseMoved = false;
            }
            bool leftDown = state.LeftButton == ButtonState.Pressed;
            // A check box toggles on every SetSelected, so it is called once per press.
            if (leftDown && !TELRILIA_UI_Mouse.LeftMouseButtonDown)
                m_Root.SetSelected(pointer);
            TELRILIA_UI_Mouse.LeftMouseButtonDown = leftDown;
            m_Root.Update(gameTime);
        }
        /// <summary>
        /// Draw the root container, then the mouse pointer on top.
        /// </summary>
        /// <param name="graphics">Graphics device manager.</param>
        public void Draw(GraphicsDeviceManager graphics)
        {
            graphics.GraphicsDevice.RasterizerState = m_ScissorState;
            m_SpriteBatch.Begin();
            m_Root.Draw(graphics, m_SpriteBatch);
            m_Mouse.Draw(graphics, m_SpriteBatch);
            m_SpriteBatch.End();
        }
    }
}
