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
            TELRILIA_UI_Container tempContainer = new TELRILIA_UI_Container(20,60,790,535, Color.Azure);
            TELRILIA_UI_Container tempContainer1 = new TELRILIA_UI_Container(10,200,780,390, Color.SlateGray);
            TELRILIA_UI_Container tempContainer2 = new TELRILIA_UI_Container(300, 300, 400, 100, Color.Silver);
            // Rows are spaced by the font's line spacing plus 3 pixels, so m_Arial8 must already
            // be loaded here; base.Initialize above triggers LoadContent.
            for (int i = 0; i < 5; i++)
            {
                // Items in one container share the keys "CheckBox0" to "CheckBox4"; the other
                // containers reuse them, so keys are only distinct per container.
                tempContainer.AddItem(new TELRILIA_UI_Item("CheckBox" + i,
                    (new TELRILIA_UI_CheckBox("Container 1: Check Box " + i,
                        new Vector2(5, 5 + i * (m_Arial8.LineSpacing + 3)),
                        tempContainer, 
                        m_Arial8))));
                tempContainer1.AddItem(new TELRILIA_UI_Item("CheckBox" + i, 
                    (new TELRILIA_UI_CheckBox("Container 2: Check Box " + i, 
                        new Vector2(5, 5 + i * (m_Arial8.LineSpacing + 3)),
                        tempContainer1, 
                        m_Arial8))));
                tempContainer2.AddItem(new TELRILIA_UI_Item("CheckBox" + i, 
                    (new TELRILIA_UI_CheckBox("Container 3: Check Box " + i, 
                        new Vector2(5, 5 + i * (m_Arial8.LineSpacing + 3)),
                        tempContainer2, 
                        m_Arial8))));
            }
            // The two sets sit in the same container at x 200 and x 400, so each set's buttons
            // line up with the check box rows.
            TELRILIA_UI_RadioButtonSet tempRadioSet1, tempRadioSet2;
            tempRadioSet1 = new TELRILIA_UI_RadioButtonSet();
            //add radio set to container.
            tempContainer.AddItem(new TELRILIA_UI_Item("Radio Set 1", tempRadioSet1));
            //add radio buttons to radio set
            for (int i = 0; i < 5; i++)
            {
                //add radio buttons to both containers (Needs to go after container has the set added to itself in order to keep radio buttons grouped together.
                tempRadioSet1.addRadioButton(new TELRILIA_UI_RadioButton("Radio Set 1: Radio Button " + i,
                        new Vector2(200, 5 + i * (m_Arial8.LineSpacing + 3)),
                        tempContainer,
                        m_Arial8));
            }
            tempRadioSet2 = new TELRILIA_UI_RadioButtonSet();
            tempContainer.AddItem(new TELRILIA_UI_Item("Radio Set 2", tempRadioSet2));
            //add radio buttons to radio set
            for (int i = 0; i < 5; i++)
            {
                //add radio buttons to both containers (Needs to go after container has the set added to itself in order to keep radio buttons grouped together.
                tempRadioSet2.addRadioButton(new TELRILIA_UI_RadioButton("Radio Set 2: Radio Button " + i,
                        new Vector2(400, 5 + i * (m_Arial8.LineSpacing + 3)),
                        tempContainer,
                        m_Arial8));
            }

            // Labels reuse the row spacing at x 200 in the second container, where no radio
            // buttons are placed.
            for (int i = 0; i < 5; i++)
            {
                tempContainer1.AddItem(new TELRILIA_UI_Item("Label " + i, 
                    (new TELRILIA_UI_Label("Label " + i, 
                        new Vector2(200, 5 + i * (m_Arial8.LineSpacing + 3)),
                        tempContainer1,
                        m_Arial8))));
            }

            // The label text starts from the slider's current value and sits 5 pixels right of the
            // slider; the listener keeps it in step afterwards.
            TELRILIA_UI_SliderBar sldbr = new TELRILIA_UI_SliderBar(new Vector2(400, 5), 100, tempContainer1);
            TELRILIA_UI_Label lbl1 = new TELRILIA_UI_Label(sldbr.Value + "", sldbr.getPosition() + new Vector2(sldbr.Width + 5, 0), tempContainer1, m_Arial8);
            sldbr.AddListener(new SliderBarListener(sldbr,lbl1));
            // Sliders are stacked with line spacing plus 10 pixels, wider than the check box rows,
            // to leave room for the bar.
            TELRILIA_UI_SliderBar sldbr1 = new TELRILIA_UI_SliderBar(new Vector2(400, 5 + (m_Arial8.LineSpacing + 10)), 100, tempContainer1);
            // Value and width are set before the label is built, so the label starts at the new
            // value and at the new right edge, 205 pixels from x 400.
            sldbr1.SetValue(0);
            sldbr1.SetWidth(200);
            TELRILIA_UI_Label lbl2 = new TELRILIA_UI_Label(sldbr1.Value + "", sldbr1.getPosition() + new Vector2(sldbr1.Width + 5, 0), tempContainer1, m_Arial8);
            sldbr1.AddListener(new SliderBarListener(sldbr1, lbl2));

            TELRILIA_UI_SliderBar sldbr2 = new TELRILIA_UI_SliderBar(new Vector2(400, 5 + 2 * (m_Arial8.LineSpacing + 10)), 100, tempContainer1);
            sldbr2.SetValue(100);
            sldbr2.SetWidth(75);
            TELRILIA_UI_Label lbl3 = new TELRILIA_UI_Label(sldbr2.Value + "", sldbr2.getPosition() + new Vector2(sldbr2.Width + 5, 0), tempContainer1, m_Arial8);
            sldbr2.AddListener(new SliderBarListener(sldbr2, lbl3));


            // Sliders and labels are created first but added to the container only here, after
            // their listeners are attached.
            tempContainer1.AddItem(new TELRILIA_UI_Item("SliderBar1", sldbr));
            tempContainer1.AddItem(new TELRILIA_UI_Item("Label1", lbl1));
            tempContainer1.AddItem(new TELRILIA_UI_Item("SliderBar2", sldbr1));
            tempContainer1.AddItem(new TELRILIA_UI_Item("Label2", lbl2));
            tempContainer1.AddItem(new TELRILIA_UI_Item("SliderBar3", sldbr2));
            tempContainer1.AddItem(new TELRILIA_UI_Item("Label3", lbl3));

            // AddChild with two strings adds under the root; with three, the first names the
            // existing parent, so parents must be added before their children.
            TELRILIA_UI_TreeView tv = new TELRILIA_UI_TreeView("Root", "Root", tempContainer1, m_Arial8);
            tv.AddChild("Child 1", "Child 1");
            tv.AddChild("Child 2", "Child 2");
            tv.AddChild("Child 3", "Child 3");
            tv.AddChild("Child 4", "Child 4");
            tv.AddChild("Child 1", "Child 1 of Child 1", "Child 1 of Child 1");
            tv.AddChild("Child 1", "Child 2 of Child 1", "Child 2 of Child 1");
            tv.AddChild("Child 1", "Child 3 of Child 1", "Child 3 of Child 1");
            tv.AddChild("Child 2", "Child 1 of Child 2", "Child 1 of Child 2");
            tv.AddChild("Child 2", "Child 2 of Child 2", "Child 2 of Child 2");
            tv.AddChild("Child 2", "Child 3 of Child 2", "Child 3 of Child 2");
            tv.AddChild("Child 3", "Child 1 of Child 3", "Child 1 of Child 3");
            tv.AddChild("Child 3", "Child 2 of Child 3", "Child 2 of Child 3");
            tv.AddChild("Child 3", "Child 3 of Child 3", "Child 3 of Child 3");
            tv.Position = new Vector2(10, 100);
            // Child 3 is collapsed after its children are added, so it starts closed with its
            // three children hidden.
            tv.GetChild("Child 3").IsCollapsed = true;
            tempContainer1.AddItem(new TELRILIA_UI_Item("TreeView", tv));

            m_GUI.AddItem(new TELRILIA_UI_Item("tempContainer", tempContainer));
            m_GUI.AddItem(new TELRILIA_UI_Item("tempContainer1", tempContainer1));
            m_GUI.AddItem(new TELRILIA_UI_Item("tempContainer2", tempContainer2));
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
