/*
 * Software mouse pointer whose state is entirely static, so every instance shares one position,
 * tint, sensitivity and set of button flags. Init must run first: it loads the pointer texture,
 * places the pointer at the parent container's top-left and sets sensitivity to 1. Movement
 * arrives as deltas through MoveMousePosition, which keeps each axis inside the container, and
 * button state is set through the flag properties. GetBounds returns a texture-sized rectangle at
 * the current position, and Draw paints the texture there when the instance is visible.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace OBLERO
{
    public class TELRILIA_UI_Mouse : TELRILIA_UI_Element
    {
        private static readonly string CONTENT_MOUSE_PATH_NAME = "Images/MousePointer";
        /// <summary>
        /// All fields are static, so they are shared across instances rather than held per
        /// instance.
        /// </summary>
        private static Texture2D m_MouseImage;
        private static Vector2 m_Position;
        private static TELRILIA_UI_Container m_ParentContainer;
        private static Rectangle m_DrawArea;
        private static Color m_Color;
        private static float m_Sensitivity;
        /// <summary>
        /// Set by every MoveMousePosition call, even when both axes were rejected, and cleared only
        /// through the HasMouseMoved setter or Init.
        /// </summary>
        private static bool m_HasMouseMoved;
        private static bool m_LeftMouseButtonDown;
        private static bool m_RightMouseButtonDown;
        /// <summary>
        /// Sized once in Init; GetBounds only moves it to the current position.
        /// </summary>
        private static Rectangle m_Bounds;

        public static void Init(TELRILIA_UI_Container parentContainer, ContentManager content)
        {
            TELRILIA_UI_Mouse.m_MouseImage = content.Load<Texture2D>(CONTENT_MOUSE_PATH_NAME);
            TELRILIA_UI_Mouse.m_Position = new Vector2(parentContainer.X, parentContainer.Y);
            TELRILIA_UI_Mouse.m_Color = Color.White;
            TELRILIA_UI_Mouse.m_Sensitivity = 1.0f;
            TELRILIA_UI_Mouse.m_ParentContainer = parentContainer;
            TELRILIA_UI_Mouse.m_DrawArea = new Rectangle(0, 0, TELRILIA_UI_Mouse.m_MouseImage.Width, TELRILIA_UI_Mouse.m_MouseImage.Height);
            TELRILIA_UI_Mouse.m_Bounds = new Rectangle(0, 0, TELRILIA_UI_Mouse.m_MouseImage.Width, TELRILIA_UI_Mouse.m_MouseImage.Height);
            TELRILIA_UI_Mouse.m_HasMouseMoved = false;
            TELRILIA_UI_Mouse.m_LeftMouseButtonDown = false;
            TELRILIA_UI_Mouse.m_RightMouseButtonDown = false;
        }

        /// <summary>
        /// Each axis is tested separately: the step is delta times sensitivity, and if the new
        /// coordinate would fall outside the container the whole step on that axis is dropped
        /// rather than clamped. With container X=0, width 800, position X=795 and delta.X=10, the
        /// result 805 exceeds 800, so X stays at 795 while Y may still move.
        /// </summary>
        public static void MoveMousePosition(Vector2 delta)
        {
            float posX = TELRILIA_UI_Mouse.m_Position.X + delta.X * TELRILIA_UI_Mouse.m_Sensitivity;
            // Both limits are inclusive, so the pointer can rest exactly on the container's right
            // edge.
            if (posX <= TELRILIA_UI_Mouse.m_ParentContainer.Width + TELRILIA_UI_Mouse.m_ParentContainer.X
                && posX >= TELRILIA_UI_Mouse.m_ParentContainer.X)
            {
                TELRILIA_UI_Mouse.m_Position += new Vector2(delta.X * TELRILIA_UI_Mouse.m_Sensitivity, 0);
            }

            float posY = TELRILIA_UI_Mouse.m_Position.Y + delta.Y * TELRILIA_UI_Mouse.m_Sensitivity;
            if (posY <= TELRILIA_UI_Mouse.m_ParentContainer.Height + TELRILIA_UI_Mouse.m_ParentContainer.Y
                && posY >= TELRILIA_UI_Mouse.m_ParentContainer.Y)
            {
                TELRILIA_UI_Mouse.m_Position += new Vector2(0, delta.Y * TELRILIA_UI_Mouse.m_Sensitivity);
            }

            TELRILIA_UI_Mouse.m_HasMouseMoved = true;
        }

        /// <summary>
        /// Stays true after a move until a caller resets it to false.
        /// </summary>
        public static bool HasMouseMoved
        {
            get { return TELRILIA_UI_Mouse.m_HasMouseMoved; }
            set { TELRILIA_UI_Mouse.m_HasMouseMoved = value; }
        }

        public static Vector2 Position
        {
            get { return TELRILIA_UI_Mouse.m_Position; }
        }

        public static bool LeftMouseButtonDown
        {
            get { return TELRILIA_UI_Mouse.m_LeftMouseButtonDown; }
            set { TELRILIA_UI_Mouse.m_LeftMouseButtonDown = value; }
        }

        public static bool RightMouseButtonDown
        {
            get { return TELRILIA_UI_Mouse.m_RightMouseButtonDown; }
            set { TELRILIA_UI_Mouse.m_RightMouseButtonDown = value; }
        }

        public static Color TintColor
        {
            get { return TELRILIA_UI_Mouse.m_Color; }
            set { TELRILIA_UI_Mouse.m_Color = value; }
        }

        /// <summary>
        /// Scales each later delta in MoveMousePosition; it does not affect the position already
        /// stored.
        /// </summary>
        public static float Sensitivity
        {
            get { return TELRILIA_UI_Mouse.m_Sensitivity; }
            set { TELRILIA_UI_Mouse.m_Sensitivity = value; }
        }

        /// <summary>
        /// The position is truncated to whole pixels. Rectangle is a struct, so the caller receives
        /// a copy.
        /// </summary>
        public static Rectangle GetBounds()
        {
            TELRILIA_UI_Mouse.m_Bounds.X = (int)TELRILIA_UI_Mouse.m_Position.X;
            TELRILIA_UI_Mouse.m_Bounds.Y = (int)TELRILIA_UI_Mouse.m_Position.Y;
            return TELRILIA_UI_Mouse.m_Bounds;
        }

        /// <summary>
        /// Does nothing; the position changes only through Init and MoveMousePosition.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
        }

        public override void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            // Visibility comes from this instance, even though the pointer state is shared.
            if (this.m_IsVisible == true)
            {
                // The draw area follows the current position each frame, and the texture is drawn
                // at its native size.
                TELRILIA_UI_Mouse.m_DrawArea.X = (int)TELRILIA_UI_Mouse.m_Position.X;
                TELRILIA_UI_Mouse.m_DrawArea.Y = (int)TELRILIA_UI_Mouse.m_Position.Y;
                spriteBatch.Draw(TELRILIA_UI_Mouse.m_MouseImage, TELRILIA_UI_Mouse.m_DrawArea, TELRILIA_UI_Mouse.m_Color);
            }
        }
    }
}
