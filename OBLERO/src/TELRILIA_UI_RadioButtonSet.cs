#region File Description
//-----------------------------------------------------------------------------
// TELRILIA_UI_RadioButtonSet.cs
//
// Groups radio buttons so that only one of them is selected at a time.
//-----------------------------------------------------------------------------
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
#endregion

namespace OBLERO
{
    /// <summary>
    /// Set of radio buttons with at most one selected; sets are independent of each other.
    /// </summary>
    public class TELRILIA_UI_RadioButtonSet : TELRILIA_UI_Element
    {
        // Radio buttons in the set.
        List<TELRILIA_UI_RadioButton> m_RadioButtons = new List<TELRILIA_UI_RadioButton>();
        /// <summary>
        /// Add radio button to the set.
        /// </summary>
        /// <param name="button">TELRILIA_UI_RadioButton</param>
        public void addRadioButton(TELRILIA_UI_RadioButton button)
        {
            m_RadioButtons.Add(button);
        }
        /// <summary>
        /// Select the clicked button and clear the others.
        /// </summary>
        /// <param name="mousePosition">Mouse position</param>
        public override void SetSelected(Point mousePosition)
        {
            foreach (TELRILIA_UI_RadioButton button in m_RadioButtons)
            {
                if (button.GetBounds().Contains(mousePosition))
                {
                    foreach (TELRILIA_UI_RadioButton other in m_RadioButtons)
                        other.IsSelected = false;
                    // The button toggles itself on and tells its listeners, even when it was
                    // already the selected one.
                    button.SetSelected(mousePosition);
                    return;
                }
            }
        }
        /// <summary>
        /// Pass the mouse position on to every button.
        /// </summary>
        /// <param name="mousePosition">Mouse position</param>
        public override void SetHighlighted(Point mousePosition)
        {
            foreach (TELRILIA_UI_RadioButton button in m_RadioButtons)
                button.SetHighlighted(mousePosition);
        }
        /// <summary>
        /// Update every button.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            foreach (TELRILIA_UI_RadioButton button in m_RadioButtons)
                button.Update(gameTime);
            base.Update(gameTime);
        }
        /// <summary>
        /// Draw every button.
        /// </summary>
        public override void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            foreach (TELRILIA_UI_RadioButton button in m_RadioButtons)
                button.Draw(graphics, spriteBatch);
        }
    }
}
