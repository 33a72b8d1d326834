#region File Description
//-----------------------------------------------------------------------------
// TELRILIA_UI_CheckBox.cs
//
// Basic check box class.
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
    /// Basic CheckBox class.
    /// </summary>
    public class TELRILIA_UI_CheckBox : TELRILIA_UI_Element
    {
        // Checkbox texture.
        private static Texture2D CHECKBOX_IMAGE;
        // Path to content file.
        static readonly string CONTENT_CHECKBOX_PATH_NAME = @"Images/CheckBox";
        // spacing in pixels between the check box image and the label.
        static readonly int CHECKBOX_TO_LABEL_SPACING = 3;
        // Check box width in pixels.
        static readonly int CHECKBOX_WIDTH = 13;
        // Check box height in pixels.
        static readonly int CHECKBOX_HEIGHT = 13;
        // Selected flag.
        protected bool m_Selected;
        // Highlighted flag.
        protected bool m_Highlighted;
        // The source rectange from the source button image.
        protected Rectangle m_SourceImageRect;
        // The area the button occupies, the source rac is drawn here.
        protected Rectangle m_DrawArea;
        // Colored tint when drawing the check box image.
        protected Color m_TintColor;
        // Reference to the container it is in.
        protected TELRILIA_UI_Container m_Container;
        // Label next to the check box image.
        protected TELRILIA_UI_Label m_Label;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="container">Container.</param>
        /// <param name="font">Font to display label.</param>
        public TELRILIA_UI_CheckBox(TELRILIA_UI_Container container, SpriteFont font)
        {
            // Every constructor runs through Initialize, which reads container X and Y at once, so
            // a null container throws here.
            Initialize(string.Empty, Vector2.Zero, container, font);
        }
        /// <summary>
        /// Constructor (Uses default vector2(0,0)).
        /// </summary>
        /// <param name="label">Text for the label.</param>
        /// <param name="container">Container.</param>
        /// <param name="font">Font to display label.</param>
        public TELRILIA_UI_CheckBox(string label, TELRILIA_UI_Container container, SpriteFont font)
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
        public TELRILIA_UI_CheckBox(string label, Vector2 position, TELRILIA_UI_Container container, SpriteFont font)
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
            m_Selected = false;
            m_Highlighted = false;
            m_TintColor = Color.White;
            m_Container = container;

            // The source rectangle starts at the left frame of the sheet; Draw moves its X to pick
            // the highlighted and checked frames.
            m_SourceImageRect = new Rectangle(0, 0, CHECKBOX_WIDTH, CHECKBOX_HEIGHT);
            // The draw area is stored in screen coordinates: the position plus the container
            // origin, for example (5, 10) in a container at (100, 200) gives (105, 210).
            m_DrawArea = new Rectangle((int)position.X + m_Container.X, (int)position.Y + m_Container.Y,
                CHECKBOX_WIDTH, CHECKBOX_HEIGHT);
            m_Label = new TELRILIA_UI_Label(label, new Vector2(), Color.Black, container, font);
            // The label is placed after the draw area is set, because getFontPosition subtracts
            // the container origin back out of that area to get a container-relative position.
            m_Label.SetPosition(getFontPosition());
            // The hit area spans the box, the 3-pixel gap and the measured label text; with a
            // 40-pixel label that is 13 + 3 + 40 = 56 wide.
            m_BoundingRectangle = new Rectangle((int)position.X + m_Container.X, (int)position.Y + m_Container.Y,
                CHECKBOX_WIDTH + CHECKBOX_TO_LABEL_SPACING + (int)font.MeasureString(label).X, getHeight());
        }
        /// <summary>
        /// Load bases static images, only needs to be called once.
        /// </summary>
        /// <param name="content">ContentManager</param>
        public static void InitializeImage(ContentManager content)
        {
            // Must run once before any check box is drawn; the texture is shared by all instances.
            CHECKBOX_IMAGE = content.Load<Texture2D>(CONTENT_CHECKBOX_PATH_NAME);
        }
        /// <summary>
        /// Get or set if button is selected.
        /// </summary>
        public virtual bool IsSelected
        {
            get
            {
                return m_Selected;
            }
            set
            {
                m_Selected = value;
            }
        }
        /// <summary>
        /// Get or set the highlighted flag. Typically this is done on mouse over.
        /// </summary>
        public virtual bool IsHighlighted
        {
            get
            {
                return m_Highlighted;
            }
            set
            {
                m_Highlighted = value;
            }
        }
        /// <summary>
        /// Get or set the tint color.
        /// </summary>
        public virtual Color TintColor
        {
            get
            {
                return m_TintColor;
            }
            set
            {
                m_TintColor = value;
            }
        }
        /// <summary>
        /// Get or set font color.
        /// </summary>
        public virtual Color FontColor
        {
            get
            {
                return m_Label.FontColor;
            }
            set
            {
                m_Label.FontColor = value;
            }
        }
        /// <summary>
        /// Set position.
        /// </summary>
        /// <param name="position">Vector2( X, Y ).</param>
        public virtual void setPosition(Vector2 position)
        {
            // As in Initialize, the draw area takes the container origin.
            m_DrawArea.X = (int)position.X + m_Container.X;
            m_DrawArea.Y = (int)position.Y + m_Container.Y;
            m_Label.SetPosition(getFontPosition());
            m_BoundingRectangle.X = (int)position.X + m_Container.X;
            m_BoundingRectangle.Y = (int)position.Y + m_Container.Y;
        }
        /// <summary>
        /// Get spacing position of the text when drawn.
        /// </summary>
        /// <returns>Vector2</returns>
        private Vector2 getFontPosition()
        {
            // Converts the screen-space draw area back to container space and moves right past the
            // box; a box at screen X 105 in a container at 100 puts the label at 5 + 13 + 3 = 21.
            return new Vector2(m_DrawArea.X - m_Container.X + CHECKBOX_WIDTH +
                    CHECKBOX_TO_LABEL_SPACING, m_DrawArea.Y - m_Container.Y);

        }
        /// <summary>
        /// Get or set text for label.
        /// </summary>
        public string Text
        {
            get
            {
                return m_Label.Text;
            }
            set
            {
                m_Label.Text = value;
                // Only the width is recomputed for new text; the height keeps following the font.
                m_BoundingRectangle.Width = CHECKBOX_WIDTH + CHECKBOX_TO_LABEL_SPACING + (int)m_Label.Font.MeasureString(value).X;
            }
        }
        /// <summary>
        /// Get of set font when drawing label.
        /// </summary>
        public SpriteFont Font
        {
            get
            {
                return m_Label.Font;
            }
            set
            {
                m_Label.Font = value;
                // getHeight reads the new label font, so the font has to be assigned first.
                m_BoundingRectangle.Height = getHeight();
            }
        }
        /// <summary>
        /// Return height, check box height and font height with highest one.
        /// </summary>
        /// <returns>Int</returns>
        public virtual int getHeight()
        {
            // The taller of the font line spacing and the 13-pixel box, so an 18-pixel font gives
            // 18 and a 10-pixel font gives 13.
            return Math.Max(m_Label.Font.LineSpacing, m_DrawArea.Height);
        }
        public override void SetHighlighted(Point mousePosition)
        {
            // Listeners hear about mouse-over on every call, whether or not the mouse is inside
            // the box.
            m_Highlighted = m_BoundingRectangle.Contains(mousePosition);
            ExecuteMouseOverListeners();
        }
        public override void SetSelected(Point mousePosition)
        {
            if (m_BoundingRectangle.Contains(mousePosition))
            {
                // Every call with the mouse inside flips the state, so this must be called once
                // per click and not once per frame while the button is held.
                m_Selected = !m_Selected;
                ExecuteMousePressedListeners();
                ExecuteCheckedChangeListeners();
            }
        }
        public override void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            if (m_IsVisible)
            {
                //set the source image rect x offset based on selected and highlighted flags
                int sourceImageRectX = 0;
                // The image is a row of frames: normal at 0, highlighted at one width, checked at
                // two widths, checked and highlighted at three widths, giving 0, 13, 26 and 39.
                if (m_Highlighted)
                    sourceImageRectX = CHECKBOX_WIDTH;
                if (m_Selected)
                    sourceImageRectX += CHECKBOX_WIDTH * 2;
                //set new X position
                m_SourceImageRect.X = sourceImageRectX;
                //draw the checkbox image
                spriteBatch.Draw(CHECKBOX_IMAGE, m_DrawArea, m_SourceImageRect, m_TintColor);
                //draw the label
                m_Label.Draw(graphics, spriteBatch);
            }
            // Draw listeners are told even when the element is hidden.
            ExecuteDrawListeners();
        }
    }
}
