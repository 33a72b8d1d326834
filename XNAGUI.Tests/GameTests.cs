/*
 * Runs the demo game through the shared fixture, moves and presses the real pointer, and checks
 * the back buffer and the game's own elements, which it finds by name. The fixture and its game
 * are shared by every test in the collection, so one test can inherit state left by another. For
 * that reason the assertions compare against values read at the start of each test, or set that
 * state themselves.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using OBLERO;
using Xunit;

namespace XNAGUI.Tests
{
    /// <summary>The demo's jobs, through Game1 and its own GUI, with the mouse as a user moves it.</summary>
    [Collection("Game")]
    public class GameTests
    {
        GameFixture m_Fixture;

        public GameTests(GameFixture fixture)
        {
            m_Fixture = fixture;
        }

        [Fact]
        public void GameStartsAndDrawsEachContainerOnlyInItsViewport()
        {
            m_Fixture.Game.RunOneFrame();
            // The back buffer is taken as 800 by 600, so the point (x, y) is at index y * 800 + x;
            // pixels[10 * 800 + 10] is the point (10, 10).
            Color[] pixels = new Color[800 * 600];
            m_Fixture.Game.GraphicsDevice.GetBackBufferData(pixels);
            // A container's Clear is limited to its viewport by the scissor state, so colour
            // spilling past a viewport would change one of these sampled points.
            Assert.Equal(Color.CornflowerBlue, pixels[10 * 800 + 10]);
            Assert.Equal(Color.Azure, pixels[150 * 800 + 700]);
            Assert.Equal(Color.SlateGray, pixels[580 * 800 + 100]);
            Assert.Equal(Color.Silver, pixels[390 * 800 + 690]);
            Assert.IsType<TELRILIA_UI_TreeView>(m_Fixture.Container("tempContainer1").GetItem("TreeView"));
        }

        [Fact]
        public void CheckBoxHighlightsUnderMouseAndToggleOncePerClick()
        {
            TELRILIA_UI_CheckBox box = (TELRILIA_UI_CheckBox)m_Fixture.Container("tempContainer").GetItem("CheckBox0");
            // Earlier tests may already have toggled this box, so the click is checked against the
            // state it has now.
            bool wasChecked = box.IsSelected;
            Rectangle bounds = box.GetBounds();
            // Moving onto the box makes the GUI's Update call SetHighlighted with the new pointer.
            m_Fixture.Mouse(bounds.X + 4, bounds.Y + 4);
            Assert.True(box.IsHighlighted);
            // Click holds the button for two frames, but the GUI selects only on the frame the
            // button goes down, so exactly one toggle is expected.
            m_Fixture.Click(bounds);
            Assert.Equal(!wasChecked, box.IsSelected);
            m_Fixture.Mouse(5, 5);
            Assert.False(box.IsHighlighted);
        }

        [Fact]
        public void RadioSetKeepsOneSelectedAndLeavesTheOtherSet()
        {
            TELRILIA_UI_Container container = m_Fixture.Container("tempContainer");
            List<TELRILIA_UI_RadioButton> set1 = GameFixture.Field<List<TELRILIA_UI_RadioButton>>(container.GetItem("Radio Set 1"), "m_RadioButtons");
            List<TELRILIA_UI_RadioButton> set2 = GameFixture.Field<List<TELRILIA_UI_RadioButton>>(container.GetItem("Radio Set 2"), "m_RadioButtons");
            // Clicking set1[4] twice checks that clicking the selected button keeps it selected,
            // and clicking set 1 must leave set 2's choice alone.
            m_Fixture.Click(set2[1].GetBounds());
            m_Fixture.Click(set1[2].GetBounds());
            m_Fixture.Click(set1[4].GetBounds());
            m_Fixture.Click(set1[4].GetBounds());
            // Both sets are taken to hold five buttons each.
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(i == 4, set1[i].IsSelected);
                Assert.Equal(i == 1, set2[i].IsSelected);
            }
            m_Fixture.Mouse(set1[3].GetBounds().X + 4, set1[3].GetBounds().Y + 4);
            Assert.True(set1[3].IsHighlighted);
            Assert.False(set1[4].IsHighlighted);
        }

        [Fact]
        public void DraggingTheSliderKnobWritesItsValueIntoTheLabel()
        {
            TELRILIA_UI_Container container = m_Fixture.Container("tempContainer1");
            TELRILIA_UI_SliderBar slider = (TELRILIA_UI_SliderBar)container.GetItem("SliderBar1");
            TELRILIA_UI_Label label = (TELRILIA_UI_Label)container.GetItem("Label1");
            // This is the bar's left edge on screen: the container's origin plus the slider's
            // relative position, the same x as its bounds.
            int left = container.X + (int)slider.getPosition().X;
            // Adding 6 puts the pointer at mid-height of the 12-pixel bar, so the press lands
            // inside its bounds.
            int y = container.Y + (int)slider.getPosition().Y + 6;
            m_Fixture.Mouse(left + slider.Value * slider.Width / 100, y, true);
            // Past the left edge setValueAt gets a negative result, for example (-20 - 4) * 100 /
            // (Width - 8), which SetValue clamps to 0.
            m_Fixture.Mouse(left - 20, y);
            Assert.Equal("0", label.Text);
            m_Fixture.Mouse(left + slider.Width + 20, y);
            Assert.Equal("100", label.Text);
            // On release the GUI clears LeftMouseButtonDown before updating items, so the drag
            // ends and the next move leaves the value at 100.
            m_Fixture.Mouse(left + slider.Width + 20, y, false);
            m_Fixture.Mouse(left, y);
            Assert.Equal("100", label.Text);
            Assert.Equal("0", ((TELRILIA_UI_Label)container.GetItem("Label2")).Text);
            Assert.Equal("100", ((TELRILIA_UI_Label)container.GetItem("Label3")).Text);
        }
    }
}
