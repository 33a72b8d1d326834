#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using OBLERO;
using XNAGUI.Listeners;
#endregion
namespace XNAGUI
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Back buffer size in pixels; the default viewport set up in Initialize uses the same
        /// values, so change both together.
        /// </summary>
        private const int WINDOW_WIDTH = 800;
        private const int WINDOW_HEIGHT = 600;
        GraphicsDeviceManager graphics;
        ContentManager content;
        private Viewport m_DefaultViewPort;
        private TELRILIA_UI_GUI m_GUI;
        private SpriteFont m_Arial8;
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferHeight = WINDOW_HEIGHT;
            graphics.PreferredBackBufferWidth = WINDOW_WIDTH;
            // The content manager is created here and handed to the GUI in Initialize, which loads
            // through it before any graphics content is loaded.
            content = new ContentManager(Services);
            IsMouseVisible = true;
        }
        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Created before base.Initialize so the GUI holds the content manager and device
            // manager when graphics content gets loaded.
            m_GUI = new TELRILIA_UI_GUI(graphics, content);
            base.Initialize();
            // Each container takes x, y, width, height and a fill colour; they are added to the
            // GUI later in this order.
            TELRILIA_UI_Container container1 = new TELRILIA_UI_Container(20,60,790,535, Color.Azure);
            TELRILIA_UI_Container container2 = new TELRILIA_UI_Container(10,200,780,390, Color.SlateGray);
            TELRILIA_UI_Container container3 = new TELRILIA_UI_Container(300, 300, 400, 100, Color.Silver);
            // Rows are spaced by the font's line spacing plus 3 pixels, so m_Arial8 must already
            // be loaded here; base.Initialize above triggers LoadContent.
            for (int i = 0; i < 5; i++)
            {
                // Items in one container share the keys "CheckBox0" to "CheckBox4"; the other
                // containers reuse them, so keys are only distinct per container.
                container1.AddItem(new TELRILIA_UI_Item("CheckBox" + i,
                    (new TELRILIA_UI_CheckBox("Container 1: Check Box " + i,
                        new Vector2(5, 5 + i * (m_Arial8.LineSpacing + 3)),
                        container1, 
                        m_Arial8))));
                container2.AddItem(new TELRILIA_UI_Item("CheckBox" + i, 
                    (new TELRILIA_UI_CheckBox("Container 2: Check Box " + i, 
                        new Vector2(5, 5 + i * (m_Arial8.LineSpacing + 3)),
                        container2, 
                        m_Arial8))));
                container3.AddItem(new TELRILIA_UI_Item("CheckBox" + i, 
                    (new TELRILIA_UI_CheckBox("Container 3: Check Box " + i, 
                        new Vector2(5, 5 + i * (m_Arial8.LineSpacing + 3)),
                        container3, 
                        m_Arial8))));
            }
            // The two sets sit in the same container at x 200 and x 400, so each set's buttons
            // line up with the check box rows.
            TELRILIA_UI_RadioButtonSet radioSet1, radioSet2;
            radioSet1 = new TELRILIA_UI_RadioButtonSet();
            //add radio set to container.
            container1.AddItem(new TELRILIA_UI_Item("Radio Set 1", radioSet1));
            //add radio buttons to radio set
            for (int i = 0; i < 5; i++)
            {
                //add radio buttons to both containers (Needs to go after container has the set added to itself in order to keep radio buttons grouped together.
                radioSet1.addRadioButton(new TELRILIA_UI_RadioButton("Radio Set 1: Radio Button " + i,
                        new Vector2(200, 5 + i * (m_Arial8.LineSpacing + 3)),
                        container1,
                        m_Arial8));
            }
            radioSet2 = new TELRILIA_UI_RadioButtonSet();
            container1.AddItem(new TELRILIA_UI_Item("Radio Set 2", radioSet2));
            //add radio buttons to radio set
            for (int i = 0; i < 5; i++)
            {
                //add radio buttons to both containers (Needs to go after container has the set added to itself in order to keep radio buttons grouped together.
                radioSet2.addRadioButton(new TELRILIA_UI_RadioButton("Radio Set 2: Radio Button " + i,
                        new Vector2(400, 5 + i * (m_Arial8.LineSpacing + 3)),
                        container1,
                        m_Arial8));
            }

            // Labels reuse the row spacing at x 200 in the second container, where no radio
            // buttons are placed.
            for (int i = 0; i < 5; i++)
            {
                container2.AddItem(new TELRILIA_UI_Item("Label " + i, 
                    (new TELRILIA_UI_Label("Label " + i, 
                        new Vector2(200, 5 + i * (m_Arial8.LineSpacing + 3)),
                        container2,
                        m_Arial8))));
            }

            // The label text starts from the slider's current value and sits 5 pixels right of the
            // slider; the listener keeps it in step afterwards.
            TELRILIA_UI_SliderBar sliderBar1 = new TELRILIA_UI_SliderBar(new Vector2(400, 5), 100, container2);
            TELRILIA_UI_Label label1 = new TELRILIA_UI_Label(sliderBar1.Value + "", sliderBar1.getPosition() + new Vector2(sliderBar1.Width + 5, 0), container2, m_Arial8);
            sliderBar1.AddListener(new SliderBarListener(sliderBar1,label1));
            // Sliders are stacked with line spacing plus 10 pixels, wider than the check box rows,
            // to leave room for the bar.
            TELRILIA_UI_SliderBar sliderBar2 = new TELRILIA_UI_SliderBar(new Vector2(400, 5 + (m_Arial8.LineSpacing + 10)), 100, container2);
            // Value and width are set before the label is built, so the label starts at the new
            // value and at the new right edge, 205 pixels from x 400.
            sliderBar2.SetValue(0);
            sliderBar2.SetWidth(200);
            TELRILIA_UI_Label label2 = new TELRILIA_UI_Label(sliderBar2.Value + "", sliderBar2.getPosition() + new Vector2(sliderBar2.Width + 5, 0), container2, m_Arial8);
            sliderBar2.AddListener(new SliderBarListener(sliderBar2, label2));

            TELRILIA_UI_SliderBar sliderBar3 = new TELRILIA_UI_SliderBar(new Vector2(400, 5 + 2 * (m_Arial8.LineSpacing + 10)), 100, container2);
            sliderBar3.SetValue(100);
            sliderBar3.SetWidth(75);
            TELRILIA_UI_Label label3 = new TELRILIA_UI_Label(sliderBar3.Value + "", sliderBar3.getPosition() + new Vector2(sliderBar3.Width + 5, 0), container2, m_Arial8);
            sliderBar3.AddListener(new SliderBarListener(sliderBar3, label3));


            // Sliders and labels are created first but added to the container only here, after
            // their listeners are attached.
            container2.AddItem(new TELRILIA_UI_Item("SliderBar1", sliderBar1));
            container2.AddItem(new TELRILIA_UI_Item("Label1", label1));
            container2.AddItem(new TELRILIA_UI_Item("SliderBar2", sliderBar2));
            container2.AddItem(new TELRILIA_UI_Item("Label2", label2));
            container2.AddItem(new TELRILIA_UI_Item("SliderBar3", sliderBar3));
            container2.AddItem(new TELRILIA_UI_Item("Label3", label3));

            // AddChild with two strings adds under the root; with three, the first names the
            // existing parent, so parents must be added before their children.
            TELRILIA_UI_TreeView treeView = new TELRILIA_UI_TreeView("Root", "Root", container2, m_Arial8);
            treeView.AddChild("Child 1", "Child 1");
            treeView.AddChild("Child 2", "Child 2");
            treeView.AddChild("Child 3", "Child 3");
            treeView.AddChild("Child 4", "Child 4");
            treeView.AddChild("Child 1", "Child 1 of Child 1", "Child 1 of Child 1");
            treeView.AddChild("Child 1", "Child 2 of Child 1", "Child 2 of Child 1");
            treeView.AddChild("Child 1", "Child 3 of Child 1", "Child 3 of Child 1");
            treeView.AddChild("Child 2", "Child 1 of Child 2", "Child 1 of Child 2");
            treeView.AddChild("Child 2", "Child 2 of Child 2", "Child 2 of Child 2");
            treeView.AddChild("Child 2", "Child 3 of Child 2", "Child 3 of Child 2");
            treeView.AddChild("Child 3", "Child 1 of Child 3", "Child 1 of Child 3");
            treeView.AddChild("Child 3", "Child 2 of Child 3", "Child 2 of Child 3");
            treeView.AddChild("Child 3", "Child 3 of Child 3", "Child 3 of Child 3");
            treeView.Position = new Vector2(10, 100);
            // Child 3 is collapsed after its children are added, so it starts closed with its
            // three children hidden.
            treeView.GetChild("Child 3").IsCollapsed = true;
            container2.AddItem(new TELRILIA_UI_Item("TreeView", treeView));

            m_GUI.AddItem(new TELRILIA_UI_Item("tempContainer", container1));
            m_GUI.AddItem(new TELRILIA_UI_Item("tempContainer1", container2));
            m_GUI.AddItem(new TELRILIA_UI_Item("tempContainer2", container3));
            // Rebuilt to the full back buffer because Draw resets the device viewport to it every
            // frame.
            m_DefaultViewPort = new Viewport();
            m_DefaultViewPort.X = 0;
            m_DefaultViewPort.Y = 0;
            m_DefaultViewPort.Width = WINDOW_WIDTH;
            m_DefaultViewPort.Height = WINDOW_HEIGHT;
        }
        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            m_Arial8 = content.Load<SpriteFont>("Font/Arial-8");
        }
        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
            content.Unload();
        }
        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Allows the game to exit
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                this.Exit();   
            // The GUI is updated after the exit check, so input is still processed in the frame
            // Back is pressed.
            m_GUI.Update(gameTime);         
            base.Update(gameTime);
        }
        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // The viewport is reset before clearing, so the whole back buffer is cleared.
            graphics.GraphicsDevice.Viewport = m_DefaultViewPort;
            graphics.GraphicsDevice.Clear(Color.CornflowerBlue);
            m_GUI.Draw(graphics);
            base.Draw(gameTime);
        }
    }
}
