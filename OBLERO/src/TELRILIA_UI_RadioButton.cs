#region File Description
//-----------------------------------------------------------------------------
// TELRILIA_UI_RadioButton.cs
//
// Basic radio button class.
//-----------------------------------------------------------------------------
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
#endregion

namespace OBLERO
{
    /// <summary>
    /// Basic RadioButton class.
    /// </summary>
    public class TELRILIA_UI_RadioButton : TELRILIA_UI_CheckBox
    {
        // radio button texture.
        private static Texture2D RADIOBUTTON_IMAGE;
        // Path to content file.
        static readonly string CONTENT_RADIOBUTTON_PATH_NAME = @"Images/RadioButton";
        // spacing in pixels between the radio button image and the label.
        static readonly int RADIOBUTTON_TO_LABEL_SPACING = 3;
        // radio button width in pixels.
        static readonly int RADIOBUTTON_WIDTH = 12;
        // radio button height in pixels.
        static readonly int RADIOBUTTON_HEIGHT = 12;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container">Container.</param>
        /// <param name="font">Font to display label.</param>
        public TELRILIA_UI_RadioButton(TELRILIA_UI_Container container, SpriteFont font)
            : base(container, font)
        {
            // The base constructor has already run the check box Initialize; this Initialize then
            // replaces the draw area, hit area and source rectangle with the 12-pixel radio sizes.
            Initialize(string.Empty, Vector2.Zero, container, font);
        }
        /// <summary>
        /// Constructor (Uses default vector2(0,0)).
        /// </summary>
        /// <param name="label">Text for the label.</param>
        /// <param name="container">Container.</param>
        /// <param name="font">Font to display label.</param>
        public TELRILIA_UI_RadioButton(string label, TELRILIA_UI_Container container, SpriteFont font)
            : base(label, container, font)
        {
            Initialize(label, Vector2.Zero, container, font);
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="label">Text for the label.</param>
        /// <param name="position">Position, relative to the container view.</param>
        /// <param name="container">Container.</param>
        /// <param name="font">Font to display label.</param>
        public TELRILIA_UI_RadioButton(string label, Vector2 position, TELRILIA_UI_Container container, SpriteFont font)
            : base(label, position, container, font)
        {
            Initialize(label, position, container, font);
        }
        /// <summary>
        /// Initialize function. Called by all constructors.
        /// </summary>
        /// <param name="label">Text for the label.</param>
        /// <param name="position">Position, relative to the container view.</param>
        /// <param name="container">Container.</param>
        /// <param name="font">Font to display label.</param>
        private void Initialize(string label, Vector2 position, TELRILIA_UI_Container container, SpriteFont font)
        {
            // m_Container has already been set by the base Initialize, which is why it can be read
            // here.
            m_DrawArea = new Rectangle((int)position.X + m_Container.X, (int)position.Y + m_Container.Y,
                RADIOBUTTON_WIDTH, RADIOBUTTON_HEIGHT);
            m_BoundingRectangle = new Rectangle((int)position.X + m_Container.X, (int)position.Y + m_Container.Y,
                RADIOBUTTON_WIDTH + RADIOBUTTON_TO_LABEL_SPACING + (int)font.MeasureString(label).X,
                getHeight());
            m_SourceImageRect = new Rectangle(0, 0, RADIOBUTTON_WIDTH, RADIOBUTTON_HEIGHT);
        }
        /// <summary>
        /// Load bases static images, only needs to be called once.
        /// </summary>
        /// <param name="content">ContentManager</param>
        public static void InitializeImage(ContentManager content)
        {
            RADIOBUTTON_IMAGE = content.Load<Texture2D>(CONTENT_RADIOBUTTON_PATH_NAME);
        }
        /// <summary>
        /// Draw radio button.
        /// </summary>
        /// <param name="graphics">GraphicsDeviceManager</param>
        /// <param name="spriteBatch">SpriteBatch</param>
        public override void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            if (m_IsVisible)
            {
                //set the source image rect x offset based on selected and highlighted flags
                int sourceImageRectX = 0;
                // Same frame layout as the check box, stepped by 12: 0, 12, 24 and 36.
                if (m_Highlighted)
                    sourceImageRectX = RADIOBUTTON_WIDTH;
                if (m_Selected)
                    sourceImageRectX += RADIOBUTTON_WIDTH * 2;
                //set new X position
                m_SourceImageRect.X = sourceImageRectX;
                //draw the radio button image
                spriteBatch.Draw(RADIOBUTTON_IMAGE, m_DrawArea, m_SourceImageRect, m_TintColor);
                //draw the label
                m_Label.Draw(graphics, spriteBatch);
            }
            ExecuteDrawListeners();
        }
    }
}
