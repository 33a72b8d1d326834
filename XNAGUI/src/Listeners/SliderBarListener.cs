/*
 * Keeps a label showing a slider bar's value by rewriting the label's text whenever the slider
 * reports a change.
 */
using OBLERO;

namespace XNAGUI.Listeners
{
    public class SliderBarListener : TELRILIA_UI_Listener
    {
        private TELRILIA_UI_SliderBar m_SliderBar;
        private TELRILIA_UI_Label m_Label;
        public SliderBarListener(TELRILIA_UI_SliderBar sliderBar, TELRILIA_UI_Label label)
        {
            m_SliderBar = sliderBar;
            m_Label = label;
        }
        public override void ValueChanged(TELRILIA_UI_Element obj)
        {
            // Reads the stored slider, not obj, so the label always shows m_SliderBar's value
            // whichever element raised the event.
            m_Label.Text = m_SliderBar.Value + "";
        }
    }
}
