using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        ContentManager MonstreContent;
        private static Game instance;
   
        public static Game Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Order matters: the graphics manager must exist in the constructor, and both content
        /// managers are handed to GestionnaireTexture before any texture load.
        /// </summary>
        public Game1()
            : base()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // Separate content manager with the same root, so monster assets can be unloaded apart
            // from the main Content.
            MonstreContent = new ContentManager(Content.ServiceProvider);
            MonstreContent.RootDirectory = "Content";
            // Static handles are set before components are added so services can reach the game at
            // once.
            instance = this;
            ServiceHelper.Game = this;
            Components.Add(new GamePadService(this));

            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
            GestionnaireTexture.MonstreContent = MonstreContent;
            GestionnaireTexture.Content = Content;

            // French text only when the system culture language is "fr"; every other language
            // falls back to English.
            if (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "fr")
                Utils.isFrench = true;
            else
                Utils.isFrench = false;
        }
        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>

        protected override void Initialize()
        {
            base.Initialize();
        }
        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>

        protected override void LoadContent()
        {

            spriteBatch = new SpriteBatch(GraphicsDevice);

            // A 480-line display gets a 1280x720 back buffer, any other mode 1920x1080; Main.Load
            // receives the size chosen here.
            if (graphics.GraphicsDevice.DisplayMode.Height == 480)
            {
                graphics.PreferredBackBufferHeight = 720;
                graphics.PreferredBackBufferWidth = 1280;
            }
            else
            {
                graphics.PreferredBackBufferHeight = 1080;
                graphics.PreferredBackBufferWidth = 1920;
            }
            // ApplyChanges must run before Main.Load reads the preferred size.
            graphics.ApplyChanges();

            Main.Load(new Point(graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight));

            Monde.gd = GraphicsDevice;
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {

        }
        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {

            // Any exception thrown during a frame returns the game to the press-start screen
            // instead of ending it.
            try
            {
                Main.Update(gameTime);
                if (Main.Exit)
                    Exit();
            }
            catch (Exception e) {
                // Recovery resets the menu state, clears saving status, removes the player and
                // restarts menu music; the exception itself is discarded.
                Main.etat = EtatMain.PressStart;
                Main.gestionaireSauvegarde.savingState = SavingState.NotSavingOrLoad;
                Monde.RetirrerPlayer();
                MediaPlayer.Stop();
                MediaPlayer.Play(GestionaireSound.MenuSound);
            };
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            Main.Draw(spriteBatch);
            base.Draw(gameTime);
        }
    }
}
