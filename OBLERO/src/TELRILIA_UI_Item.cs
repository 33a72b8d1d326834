#region File Description
//-----------------------------------------------------------------------------
// TELRILIA_UI_Item.cs
//
// Allows an item to be named.
// Allows you to search for items in a container by name.
//-----------------------------------------------------------------------------
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace OBLERO
{
    /// <summary>
    /// Pairs an element with a name so a container can look it up; the name need not be unique.
    /// </summary>
    public class TELRILIA_UI_Item
    {
        // Name of the item. Used for easily looking up a UI Element in a container.
        string m_Name;
        // User interface element.
        TELRILIA_UI_Element m_Item;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name of the UI Element.</param>
        /// <param name="item">TELRILIA_UI_Element</param>
        public TELRILIA_UI_Item(string name, TELRILIA_UI_Element item)
        {
            m_Name = name;
            m_Item = item;
        }
        /// <summary>
        /// Get or set name.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        /// <summary>
        /// Get or set UI Element.
        /// </summary>
        public TELRILIA_UI_Element Item
        {
            get { return m_Item; }
            set { m_Item = value; }
        }
        /// <summary>
        /// Update item.
        /// </summary>
        /// <param name="gameTime">Game time</param>
        public void Update(GameTime gameTime)
        {
            // The element must be set; a null element throws here and in Draw.
            m_Item.Update(gameTime);
        }
        /// <summary>
        /// Draw.
        /// </summary>
        /// <param name="spriteBatch">Reference to the sprite batch.</param>
        public void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch)
        {
            m_Item.Draw(graphics, spriteBatch);
        }
    }
}
