using OBLERO;

namespace XNAGUI.Listeners
{
    /// <summary>
    /// Mirrors one slider's value into one label each time the value changes.
    /// </summary>
    public class SliderBarListener : UWB_UI_Listener
    {
        private UWB_UI_SliderBar m_SliderBar;
        private UWB_UI_Label m_Label;
        public SliderBarListener(UWB_UI_SliderBar sliderBar, UWB_UI_Label label)
        {
            m_SliderBar = sliderBar;
            m_Label = label;
        }
        public override void ValueChanged(UWB_UI_Element obj)
        {
            // Reads the stored slider rather than obj, so it shows the bound slider's value.
            m_Label.Text = m_SliderBar.Value + "";
        }
    }
}
