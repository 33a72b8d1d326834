#region File Description
//-----------------------------------------------------------------------------
// TELRILIA_UI_SliderBar.cs
//
// Horizontal slider with a knob that sets a value from 0 to 100.
//-----------------------------------------------------------------------------
#endregion
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
#endregion

namespace OBLERO
{
    /// <summary>
    /// Slider bar; press on it and drag to move the knob.
    /// </summary>
    public class TELRILIA_UI_SliderBar : TELRILIA_UI_Element
    {
        // Slider texture: the bar in its first three columns, the knob beside them.
        private static Texture2D SLIDERBAR_IMAGE;
        // Path to content file.
        static readonly string CONTENT_SLIDERBAR_PATH_NAME = @"Images/SliderBar";
        // The middle column of the bar, stretched over the bar's width.
        static readonly Rectangle SOURCE_BAR_RECTANGLE = new Rectangle(1, 0, 1, 12);
        // The knob.
        static readonly Rectangle SOURCE_KNOB_RECTANGLE = new Rectangle(3, 0, 8, 12);
        // Highest value; the lowest is 0.
        static readonly int MAX_VALUE = 100;
        // Position, relative to the container view.
        Vector2 m_Position;
        // Current value.
        int m_Value;
        // Set while the left button, pressed on the bar, stays down.
        bool m_Dragging;
        /// <summary>
        /// Constructor. The value starts in the middle.
        /// </summary>
        /// <param name="position">Position, relative to the container view.</param>
        /// <param name="width">Bar width in pixels.</param>
        /// <param name="container">Container.</param>
        public TELRILIA_UI_SliderBar(Vector2 position, int width, TELRILIA_UI_Container container)
        {
            m_Position = position;
            m_Value = MAX_VALUE / 2;
            // The bar's area on screen; its width is the slider's width.
            m_BoundingRectangle = new Rectangle((int)position.X + container.X, (int)position.Y + container.Y,
                width, SOURCE_BAR_RECTANGLE.Height);
        }
        /// <summary>
        /// Load bases static images, only needs to be called once.
        /// </summary>
        /// <param name="content">ContentManager</param>
        public static void InitializeImage(ContentManager content)
        {
            SLIDERBAR_IMAGE = content.Load<Texture2D>(CONTENT_SLIDERBAR_PATH_NAME);
        }
        /// <summary>
        /// Get value.
        /// </summary>
        public int Value
        {
            get { return m_Value; }
        }
        /// <summary>
        /// Set value, kept within 0 to 100; listeners are told when it changes.
        /// </summary>
        /// <param name="value">Value</param>
        public void SetValue(int value)
        {
            value = Math.Max(0, Math.Min(MAX_VALUE, value));
            if (value != m_Value)
            {
                m_Value = value;
                ExecuteValueChangedListeners();
            }
        }
        /// <summary>
        /// Get width.
        /// </summary>
        public int Width
        {
            get { return m_BoundingRectangle.Width; }
        }
        /// <summary>
        /// Set width.
        /// </summary>
        /// <param name="width">Width in pixels.</param>
        public void SetWidth(int width)
        {
            m_BoundingRectangle.Width = width;
        }
        /// <summary>
        /// Get position, relative to the container view.
        /// </summary>
        /// <returns>Vector2</returns>
        public Vector2 getPosition()
        {
            return m_Position;
        }
        /// <summary>
        /// Distance the knob's left edge travels, so the knob stays within the bar.
        /// </summary>
        private int getTravel()
        {
            return m_BoundingRectangle.Width - SOURCE_KNOB_RECTANGLE.Width;
        }
        /// <summary>
        /// Set the value from the screen x the knob's centre is moved to.
        /// </summary>
        private void setValueAt(float x)
        {
            SetValue((int)Math.Round((x - m_BoundingRectangle.X - SOURCE_KNOB_RECTANGLE.Width / 2) * MAX_VALUE / getTravel()));
        }
        public override void SetSelected(Point mousePosition)
        {
            if (m_BoundingRectangle.Contains(mousePosition))
            {
                m_Dragging = true;
                setValueAt(mousePosition.X);
                ExecuteMousePressedListeners();
            }
        }
        /// <summary>
        /// While dragging, the knob follows the pointer's x.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            m_Dragging = m_Dragging && TELRILIA_UI_Mouse.LeftMouseButtonDown;
            if (m_Dragging)
                setValueAt(TELRILIA_UI_Mouse.Position.X);
            base.Update(gameTime);
        }
        public override void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            if (m_IsVisible)
            {
                spriteBatch.Draw(SLIDERBAR_IMAGE, m_BoundingRectangle, SOURCE_BAR_RECTANGLE, Color.White);
                spriteBatch.Draw(SLIDERBAR_IMAGE, new Rectangle(m_BoundingRectangle.X + m_Value * getTravel() / MAX_VALUE,
                    m_BoundingRectangle.Y, SOURCE_KNOB_RECTANGLE.Width, SOURCE_KNOB_RECTANGLE.Height), SOURCE_KNOB_RECTANGLE, Color.White);
            }
            ExecuteDrawListeners();
        }
    }
}
