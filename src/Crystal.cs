/*
 * Models the crystal the players defend: a tile-anchored 64-pixel sprite with a health pool, a
 * looping idle animation and a one-shot destruction animation, drawn over a socket sprite. Setting
 * VieCourante to zero or below switches to the destruction row. Update then advances frames on a
 * timer, and once the destruction frames pass index 16 it raises Monde.CrystalTerminer. ResetVie
 * restores the crystal and scales its maximum health with the present players' crystal upgrade
 * levels.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Xbox360Deffender
{
    public class Crystal
    {
        public Point pointCentrale;
        public Point position;
        public Tile TileEmplacement;
        Texture2D textureSoket;
        Texture2D textureCrystal;
        public Rectangle rectangle;
        Rectangle rectangleAffichageSoket;
        Rectangle rectangleAffichageCrystal;
        Rectangle sourceRectangle;

        public float framePerSecond = 20;
        float frameRate=0;
        float frameTimer=0;
        bool terminer;

        int indexX;
        int maxX;
        float profondeurAffichage = .9999f;
        float profondeurAffichageSoket = .9999f;


        public int VieMax;

        int vieCourante;
        /// <summary>
        /// Assigning health at or below zero while not yet destroyed calls Detruire. The detruit
        /// check keeps later hits from restarting the destruction animation.
        /// </summary>
        public int VieCourante
        {
            get
            {
                return this.vieCourante;
            }
            set
            {
                this.vieCourante = value;
                if (!this.detruit)
                {
                    if (!(vieCourante>0))
                    {
                        this.Detruire();
                    }
                }
            }
        }

        public bool detruit;

        BarreDeVie barreDeVie;

        public Crystal(Tile tile)
        {
            this.TileEmplacement = tile;
            this.rectangle = new Rectangle(TileEmplacement.position.X, TileEmplacement.position.Y, 64, 64);
            this.sourceRectangle = new Rectangle(0, 0, 64, 64);
            this.textureCrystal =GestionnaireTexture.textureCrystal;
            this.textureSoket = GestionnaireTexture.textureCrystalSoket;
            this.position = TileEmplacement.position;
            this.detruit = false;
            this.VieMax = 10000;
            this.VieCourante = this.VieMax;
            // A crystal whose lower edge sits further down gets a smaller layer depth. For
            // example, Y=640 gives .9999 - (640+64-10)*.0001 = .9999 - .0694 = .9305.
            this.profondeurAffichage -= (this.position.Y + 64-10)*0.0001f;

            this.rectangleAffichageCrystal = new Rectangle(0, 0, 64, 64);

            this.rectangleAffichageSoket = new Rectangle(0, 0, 128, 98);

            this.indexX = 0;
            this.maxX = 32;

            this.pointCentrale = tile.position;

            barreDeVie = new BarreDeVie();


        }

        public void Update( GameTime gameTime)
        {
            // Frame length in milliseconds: 1000/20 = 50 ms while intact, and 1000/10 = 100 ms
            // once Detruire lowers the rate.
            this.frameRate = 1000 / framePerSecond;
            this.frameTimer += gameTime.ElapsedGameTime.Milliseconds;

            // Only one frame advances per threshold crossing, and the timer is reset to zero
            // rather than reduced, so leftover time is dropped.
            if (this.frameTimer > this.frameRate)
            {
                this.indexX++;

                if (!this.detruit)
                {
                    if (this.indexX >= this.maxX)
                    {
                        this.indexX = 0;
                    }
                }
                else
                {
                    // The destruction row does not wrap. After index 16 the crystal sprite stops
                    // being drawn and Monde is told the crystal is finished.
                    if (this.indexX > 16)
                    {
                        this.terminer = true;
                        Monde.CrystalTerminer = true;
                    }
                }

                this.frameTimer = 0;
            }
        }


        Vector2 vectorTest;
        Point p;
        public void Draw(SpriteBatch spriteBatch, Point _positionEcran, bool CrystalVisible, float scale)
        {
            vectorTest.X = (this.position.X *scale) - _positionEcran.X;
            vectorTest.Y = (this.position.Y *scale) - _positionEcran.Y;

            // The sheet holds 64-pixel frames side by side. indexX picks the column, and
            // sourceRectangle.Y picks the idle row (0) or the destruction row (64).
            this.sourceRectangle.X = this.indexX * 64;
            

            if (!this.terminer&&CrystalVisible)
            {
                spriteBatch.Draw(this.textureCrystal, vectorTest, sourceRectangle, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, this.profondeurAffichage);
                p.X = (int)((this.position.X-13)*scale);
                p.Y = (int)((this.position.Y + 43)*scale);
                barreDeVie.Draw(spriteBatch, this.vieCourante, this.VieMax, p,_positionEcran,scale);
            }
            // The socket is drawn even after the crystal sprite is gone, offset up and to the left
            // of the crystal in world units before scaling.
            vectorTest.X = ((this.position.X-31)*scale) - _positionEcran.X;
            vectorTest.Y = ((this.position.Y-14)*scale) - _positionEcran.Y;
            spriteBatch.Draw(this.textureSoket, vectorTest, null, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, this.profondeurAffichageSoket);
        }

        /// <summary>
        /// Switches to the second sheet row, restarts from frame 0 and plays at 10 frames per
        /// second.
        /// </summary>
        void Detruire()
        {
            this.detruit = true;
            this.indexX = 0;
            sourceRectangle.Y = 64;
            this.frameTimer = 0;
            this.framePerSecond = 10;
        }

        internal void ResetVie()
        {
            this.sourceRectangle.Y = 0;
            this.framePerSecond = 20;
            this.detruit = false;
            this.terminer = false;
            this.VieMax = 10000;
            // Each present player adds 500 per crystal upgrade level to the 10000 base; two
            // players at levels 2 and 1 give 10000 + 1000 + 500 = 11500. The loop counter is the
            // shared Utils.intTest.
            for (Utils.intTest = 0; Utils.intTest < Monde.listJoueursPresents.Count;Utils.intTest++)
            {
                this.VieMax += Monde.listJoueursPresents[Utils.intTest].UpgradeStatus.NiveauCrystal * 500;
            }
            // Assigned after detruit is cleared, so the setter sees a live crystal and a positive
            // VieMax does not destroy it.
            this.VieCourante = this.VieMax;

        }
    }
}
