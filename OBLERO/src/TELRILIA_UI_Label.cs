/*
 * Draws a single line of text at a position offset by its container, with an optional tinted
 * highlight rectangle behind it for a selected state. All three constructors funnel into
 * Initialize, which measures the text with the font to size the bounding rectangle and a slightly
 * wider background rectangle. SetPosition, Text and Font then keep those two rectangles in step
 * with later changes. The highlight texture is static and shared by every label, so
 * InitializeImage must run before any label draws with DrawSelectedBackground set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace OBLERO
{
    public class TELRILIA_UI_Label : TELRILIA_UI_Element
    {
        /// <summary>
        /// Content path of the highlight texture loaded by InitializeImage.
        /// </summary>
        private static readonly string CONTENT_SELECTED_BACKGROUND_PATH_NAME = "Images/LabelSelectedBackground";
        private static Rectangle SOURCE_BACKGROUND_IMAGE_RECTANGLE = new Rectangle(0, 0, 1, 1);
        /// <summary>
        /// Horizontal padding added to each side of the highlight; text 40 wide at x=100 gives a
        /// background at x=98, 44 wide.
        /// </summary>
        private static int BACKGROUND_BORDER_LENGTH = 2;
        /// <summary>
        /// Shared by all labels and null until InitializeImage has run.
        /// </summary>
        private static Texture2D SELECTED_BACKGROUND_IMAGE;

        private string m_Text;
        private SpriteFont m_SpriteFont;
        /// <summary>
        /// Absolute screen coordinates, with the container offset already added.
        /// </summary>
        private Vector2 m_Position;
        private Color m_FontColor;
        /// <summary>
        /// Its X and Y are read in Initialize and SetPosition to turn relative positions into
        /// absolute ones.
        /// </summary>
        private TELRILIA_UI_Container m_Container;

        private Color m_SelectedColor;
        private Rectangle m_BackgroundDrawArea;
        private bool m_DrawSelectedBackground;

        /// <summary>
        /// Places black text at the container's origin.
        /// </summary>
        public TELRILIA_UI_Label(string text, TELRILIA_UI_Container container, SpriteFont spriteFont)
        {
            Initialize(container, text, new Vector2(0, 0), Color.Black, spriteFont);
        }

        public TELRILIA_UI_Label(string text, Vector2 position, TELRILIA_UI_Container container, SpriteFont spriteFont)
        {
            Initialize(container, text, position, Color.Black, spriteFont);
        }

        public TELRILIA_UI_Label(string text, Vector2 position,
            Color color, TELRILIA_UI_Container container, SpriteFont spriteFont)
        {
            Initialize(container, text, position, color, spriteFont);
        }

        /// <summary>
        /// Position (10,5) in a container at (100,50) gives m_Position (110,55) and a bounding
        /// rectangle at (110,55) sized by the measured text.
        /// </summary>
        private void Initialize(TELRILIA_UI_Container container, string text, Vector2 position,
            Color color, SpriteFont spriteFont)
        {
            m_Container = container;
            m_Text = text;
            // The container must not be null, since its X and Y are read here.
            m_Position = position + new Vector2(m_Container.X, m_Container.Y);
            m_FontColor = color;
            m_SpriteFont = spriteFont;

            Vector2 fontSize = m_SpriteFont.MeasureString(text);
            this.m_BoundingRectangle = new Rectangle((int)m_Position.X, (int)m_Position.Y,
                (int)fontSize.X, (int)fontSize.Y);

            // The background extends past the text horizontally only; its height matches the text.
            this.m_BackgroundDrawArea = new Rectangle((int)m_Position.X - BACKGROUND_BORDER_LENGTH, (int)m_Position.Y,
                (int)fontSize.X + BACKGROUND_BORDER_LENGTH * 2, (int)fontSize.Y);
            // Labels start unselected, with a light blue highlight tint.
            this.m_DrawSelectedBackground = false;
            this.m_SelectedColor = Color.LightBlue;
        }

        /// <summary>
        /// Loads the shared highlight texture; calling again replaces it for every label.
        /// </summary>
        public static void InitializeImage(ContentManager content)
        {
            SELECTED_BACKGROUND_IMAGE = content.Load<Texture2D>(CONTENT_SELECTED_BACKGROUND_PATH_NAME);
        }
        
        /// <summary>
        /// Returns the absolute position, not the relative value passed to SetPosition.
        /// </summary>
        public Vector2 Position
        {
            get { return m_Position; }
        }

        public bool DrawSelectedBackground
        {
            get { return m_DrawSelectedBackground; }
            set { m_DrawSelectedBackground = value; }
        }

        /// <summary>
        /// Coordinates are relative to the container, whose current X and Y are read now, so a
        /// later container move is not followed unless this is called again. Sizes stay unchanged.
        /// </summary>
        public void SetPosition(float posX, float posY)
        {
            this.m_Position.X = posX + m_Container.X;
            this.m_Position.Y = posY + m_Container.Y;
            this.m_BoundingRectangle.X = (int)m_Position.X;
            this.m_BoundingRectangle.Y = (int)m_Position.Y;

            this.m_BackgroundDrawArea.X = this.m_BoundingRectangle.X - BACKGROUND_BORDER_LENGTH;
            this.m_BackgroundDrawArea.Y = this.m_BoundingRectangle.Y;
        }

        public void SetPosition(Vector2 pos)
        {
            SetPosition(pos.X, pos.Y);
        }

        /// <summary>
        /// The setter remeasures only the width; the height keeps its current value.
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set 
            { 
                m_Text = value;
                this.m_BoundingRectangle.Width = (int)m_SpriteFont.MeasureString(this.m_Text).X;
                this.m_BackgroundDrawArea.Width = this.m_BoundingRectangle.Width + BACKGROUND_BORDER_LENGTH * 2;
            }
        }

        public Color FontColor
        {
            get { return m_FontColor; }
            set { m_FontColor = value; }
        }

        public SpriteFont Font
        {
            get { return m_SpriteFont; }
            // Heights follow the new font's LineSpacing; widths keep their values until Text is
            // assigned again.
            set 
            { 
                m_SpriteFont = value; 
                this.m_BoundingRectangle.Height = m_SpriteFont.LineSpacing;
                this.m_BackgroundDrawArea.Height = m_SpriteFont.LineSpacing;
            }
        }

        public Color SelectedColor
        {
            get { return m_SelectedColor; }
            set { m_SelectedColor = value; }
        }

        /// <summary>
        /// The background is drawn before the text so the text shows on top; nothing is drawn while
        /// the label is hidden.
        /// </summary>
        public override void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            if (this.m_IsVisible == true)
            {
                if (this.m_DrawSelectedBackground == true)
                    spriteBatch.Draw(SELECTED_BACKGROUND_IMAGE, m_BackgroundDrawArea, m_SelectedColor);
                spriteBatch.DrawString(m_SpriteFont, m_Text, m_Position, m_FontColor);
            }
        }
    }
}
