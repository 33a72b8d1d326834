using System.Diagnostics;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using OBLERO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XNAGUI.Tests
{
    /// <summary>
    /// The one Game1 of the test run (DesktopGL allows one Game per process), driven through the
    /// mouse as the game reads it; run under Xvfb.
    /// </summary>
    public class GameFixture
    {
        public Game1 Game = new Game1();
        public SpriteFont Font;

        public GameFixture()
        {
            Game.RunOneFrame();
            Font = new ContentManager(Game.Services).Load<SpriteFont>("Font/Arial-8");
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>One of the game's containers, as Game1 named it when adding it to the GUI.</summary>
        public TELRILIA_UI_Container Container(string name)
        {
            TELRILIA_UI_GUI gui = Field<TELRILIA_UI_GUI>(Game, "m_GUI");
            return (TELRILIA_UI_Container)Field<TELRILIA_UI_Container>(gui, "m_Root").GetItem(name);
        }

        /// <summary>
        /// Puts the mouse at a window point, then runs frames; true presses the left button and
        /// holds it, false releases it. The button is the X server's (xdotool); the position is
        /// set through XNA, which also makes the next frame read the new button state.
        /// </summary>
        public void Mouse(int x, int y, bool? press = null, int frames = 1)
        {
            if (press != null)
                Process.Start("xdotool", press.Value ? "mousedown 1" : "mouseup 1").WaitForExit();
            Microsoft.Xna.Framework.Input.Mouse.SetPosition(x, y);
            for (int i = 0; i < frames; i++)
                Game.RunOneFrame();
        }

        public void Click(Rectangle bounds)
        {
            Mouse(bounds.X + 4, bounds.Y + 4, true, 2);
            Mouse(bounds.X + 4, bounds.Y + 4, false);
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }

    /// <summary>Counts what a listener is told.</summary>
    public class CountingListener : TELRILIA_UI_Listener
    {
        public int MouseOvers, Updates;
        public override void MouseOver(TELRILIA_UI_Element obj) { MouseOvers++; }
        public override void Update(TELRILIA_UI_Element obj) { Updates++; }
    }
}
