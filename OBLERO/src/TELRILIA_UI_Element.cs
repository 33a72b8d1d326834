#region File Description
//-----------------------------------------------------------------------------
// TELRILIA_UI_Element.cs
//
// This is the base class of all user interface classes, such as Label, Text
// Field, TreeView, and Container.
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
    /// Base class of all user interface objects.
    /// </summary>
    public abstract class TELRILIA_UI_Element
    {
        // Bounding rectangle.
        protected Rectangle m_BoundingRectangle = new Rectangle();
        // Visible flag.
        protected bool m_IsVisible = true;
        // List of listeners.
        protected List<TELRILIA_UI_Listener> m_Listeners = new List<TELRILIA_UI_Listener>();
        /// <summary>
        /// Add listener to list of listeners.
        /// </summary>
        /// <param name="listener">TELRILIA_UI_Listener</param>
        public virtual void AddListener(TELRILIA_UI_Listener listener)
        {
            // Listeners are kept in insertion order and are called in that order by every Execute
            // method; adding the same listener twice makes it get every notification twice.
            m_Listeners.Add(listener);
        }
        /// <summary>
        /// Remove listener to list of listeners.
        /// </summary>
        /// <param name="listener">TELRILIA_UI_Listener</param>
        public virtual void RemoveListener(TELRILIA_UI_Listener listener)
        {
            // Removes only the first matching entry, so a listener added twice stays registered
            // once.
            m_Listeners.Remove(listener);
        }
        /// <summary>
        /// Used to set element selected flag based on the mouses new position.
        /// </summary>
        /// <param name="mousePosition">Mouse x,y coordinates</param>
        public virtual void SetSelected(Point mousePosition)
        {
        }
        /// <summary>
        /// Used to set element hightlighted flag based on the mouses new position.
        /// </summary>
        /// <param name="mousePosition">Mouse x,y coordinates</param>
        public virtual void SetHighlighted(Point mousePosition)
        {
        }
        /// <summary>
        /// Update element.
        /// </summary>
        /// <param name="gameTime">Game time</param>
        public virtual void Update(GameTime gameTime)
        {
            // The base update does nothing but notify listeners; overrides that replace it without
            // calling base raise no update notification.
            ExecuteUpdateListeners();
        }
        /// <summary>
        /// Abstract method for drawing.
        /// </summary>
        /// <param name="graphics">Graphics device manager.</param>
        /// <param name="spriteBatch">Reference to the sprite batch.</param>
        public abstract void Draw(GraphicsDeviceManager graphics, SpriteBatch spriteBatch);

        /// <summary>
        /// Return bounding rectangle.
        /// </summary>
        /// <returns>Rectangle</returns>
        public virtual Rectangle GetBounds()
        {
            return m_BoundingRectangle;
        }
        /// <summary>
        /// Get visible state.
        /// </summary>
        /// <returns>Visible</returns>
        public virtual bool IsVisible
        {
            get
            {
                return m_IsVisible;
            }
            set
            {
                m_IsVisible = value;
            }
        }
        /// <summary>
        /// Call all listeners mouseover methods.
        /// </summary>
        protected virtual void ExecuteMouseOverListeners()
        {
            // Listeners must not add or remove listeners on this element from inside a callback,
            // because changing the list while foreach walks it throws InvalidOperationException.
            foreach (TELRILIA_UI_Listener listener in m_Listeners)
                listener.MouseOver(this);
        }
        /// <summary>
        /// Call all listeners mousepressed methods.
        /// </summary>
        protected virtual void ExecuteMousePressedListeners()
        {
            foreach (TELRILIA_UI_Listener listener in m_Listeners)
                listener.MousePressed(this);
        }
        /// <summary>
        /// Call all listeners valuechanged methods.
        /// </summary>
        protected virtual void ExecuteValueChangedListeners()
        {
            foreach (TELRILIA_UI_Listener listener in m_Listeners)
                listener.ValueChanged(this);
        }
        /// <summary>
        /// Call all listeners checkedchange methods.
        /// </summary>
        protected virtual void ExecuteCheckedChangeListeners()
        {
            foreach (TELRILIA_UI_Listener listener in m_Listeners)
                listener.CheckedChange(this);
        }
        /// <summary>
        /// Call all listeners update methods.
        /// </summary>
        protected virtual void ExecuteUpdateListeners()
        {
            foreach (TELRILIA_UI_Listener listener in m_Listeners)
                listener.Update(this);
        }
        /// <summary>
        /// Call all listeners draw methods.
        /// </summary>
        protected virtual void ExecuteDrawListeners()
        {
            foreach (TELRILIA_UI_Listener listener in m_Listeners)
                listener.Draw(this);
        }
    }
}
