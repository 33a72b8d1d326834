/*
 * Base for UI event callbacks: each virtual handler receives the element that raised the event and
 * does nothing by default, so a subclass overrides only the events it cares about.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace OBLERO
{
    public abstract class TELRILIA_UI_Listener
    {
        public virtual void MouseOver(TELRILIA_UI_Element obj)
        {
            
        }

        public virtual void MousePressed(TELRILIA_UI_Element obj)
        {

        }

        public virtual void ValueChanged(TELRILIA_UI_Element obj)
        {

        }

        public virtual void CheckedChange(TELRILIA_UI_Element obj)
        {
            
        }

        public virtual void Update(TELRILIA_UI_Element obj)
        {
            
        }

        public virtual void Draw(TELRILIA_UI_Element obj)
        {

        }
    }
}
