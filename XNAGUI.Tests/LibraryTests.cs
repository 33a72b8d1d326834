/*
 * Tests the library's classes directly, using the font the fixture loaded. Each test builds its
 * elements on a 400 by 100 container placed at (300, 300). The class belongs to the Game
 * collection, so the game and its font exist before any test runs, and these tests never run in
 * parallel with the game tests.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using OBLERO;
using Xunit;

namespace XNAGUI.Tests
{
    /// <summary>The library's own classes, with the game's font.</summary>
    [Collection("Game")]
    public class LibraryTests
    {
        SpriteFont m_Font;
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a fresh container with no
        /// items or listeners left from an earlier test.
        /// </summary>
        TELRILIA_UI_Container m_Container = new TELRILIA_UI_Container(300, 300, 400, 100, Color.Silver);

        public LibraryTests(GameFixture fixture)
        {
            m_Font = fixture.Font;
        }

        /// <summary>
        /// The subclass exposes the protected draw area and label so their positions can be
        /// asserted.
        /// </summary>
        class CheckBoxProbe : TELRILIA_UI_CheckBox
        {
            public CheckBoxProbe(TELRILIA_UI_Container container, SpriteFont font) : base("Box", container, font) { }
            public Rectangle DrawArea { get { return m_DrawArea; } }
            public Vector2 LabelPosition { get { return m_Label.Position; } }
        }

        [Fact]
        public void CheckBoxSetPositionKeepsDrawAreaLabelAndHitAreaTogether()
        {
            CheckBoxProbe box = new CheckBoxProbe(m_Container, m_Font);
            box.setPosition(new Vector2(5, 40));
            // The relative position (5, 40) plus the container origin (300, 300) gives (305, 340)
            // on screen, for the draw area and the hit area alike.
            Assert.Equal(new Point(305, 340), box.DrawArea.Location);
            Assert.Equal(new Point(305, 340), box.GetBounds().Location);
            // The label sits to the right of the box, on the same y.
            Assert.Equal(new Vector2(305 + 13 + 3, 340), box.LabelPosition);
        }

        [Fact]
        public void MouseOverReachesChildrenOutsideTheContainerAndEachListenerOnce()
        {
            // At relative y 90 the button starts at screen y 390, so its area can reach below the
            // container's bottom at 400.
            TELRILIA_UI_RadioButton button = new TELRILIA_UI_RadioButton("Radio", new Vector2(0, 90), m_Container, m_Font);
            CountingListener buttonListener = new CountingListener();
            CountingListener containerListener = new CountingListener();
            button.AddListener(buttonListener);
            m_Container.AddListener(containerListener);
            m_Container.AddItem("Radio", button);
            m_Container.SetHighlighted(new Point(302, 398));
            Assert.True(button.IsHighlighted);
            // The x of 299 is left of both the container and the button, so the highlight must
            // clear.
            m_Container.SetHighlighted(new Point(299, 398));
            Assert.False(button.IsHighlighted);
            // Across the two calls the button listener counts each one, while the container
            // listener must count only one.
            Assert.Equal(2, buttonListener.MouseOvers);
            Assert.Equal(1, containerListener.MouseOvers);
        }

        [Fact]
        public void MovedOrResizedContainerTestsClicksAgainstItsNewArea()
        {
            TELRILIA_UI_CheckBox box = new TELRILIA_UI_CheckBox("Box", new Vector2(0, 90), m_Container, m_Font);
            m_Container.AddItem("Box", box);
            // With a height of 120 the container reaches y 420, so the point at y 402, below the
            // old bottom, must now hit the box.
            m_Container.Height = 120;
            m_Container.SetSelected(new Point(302, 402));
            Assert.True(box.IsSelected);
            // The container now spans y 400 to 520. A check box toggles on every hit, so if the
            // click at y 392, now above the top, were not ignored, the box would turn off.
            m_Container.Y = 400;
            m_Container.SetSelected(new Point(302, 392));
            Assert.True(box.IsSelected);
        }

        [Fact]
        public void TreeViewLaysOutDeepSubtreesWithoutOverlapAndTellsTheSelection()
        {
            TELRILIA_UI_TreeView tree = new TELRILIA_UI_TreeView("Root", "Root", m_Container, m_Font);
            tree.AddChild("A", "A");
            tree.AddChild("B", "value of B");
            tree.AddChild("A", "A1", "A1");
            tree.AddChild("A1", "A1a", "A1a");
            tree.AddChild("A1", "A1b", "A1b");
            // Children are added under A, then under A1, after B already exists, so only this
            // Update's layout can move B below the deepest node.
            tree.Update(new GameTime());
            TELRILIA_UI_TreeViewNode last = tree.GetChild("A1b"), b = tree.GetChild("B");
            Assert.True(b.Position.Y >= last.Position.Y + last.Label.GetBounds().Height);
            Rectangle label = b.Label.GetBounds();
            // Clicking one pixel inside B's label must select B and report the value stored for
            // it.
            tree.SetSelected(new Point(label.X + 1, label.Y + 1));
            Assert.Same(b, tree.getSelectedNode());
            Assert.Equal("value of B", tree.getSelectedNodeValue());
        }

        [Fact]
        public void ContainerAndTreeViewTellTheirUpdateListeners()
        {
            TELRILIA_UI_TreeView tree = new TELRILIA_UI_TreeView("Root", "Root", m_Container, m_Font);
            CountingListener containerListener = new CountingListener();
            CountingListener treeListener = new CountingListener();
            m_Container.AddListener(containerListener);
            tree.AddListener(treeListener);
            m_Container.AddItem("Tree", tree);
            // A single Update call must reach each listener exactly once.
            m_Container.Update(new GameTime());
            Assert.Equal(1, containerListener.Updates);
            Assert.Equal(1, treeListener.Updates);
        }
    }
}
