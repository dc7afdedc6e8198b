/*
 * Represents a 32x32 upgrade stone on the ground that loops a six-frame animation. Load places it
 * in a zone and marks it in use, while Dispose only clears that flag and leaves position and zone
 * as they were.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class UpgradeStone
    {
        public Rectangle rectangle;
        private Rectangle rectangleAffichage;
        private Rectangle sourceRectangle;
        private int indexX;
        public NomZone zoneSol;
        private float ettageAffichage = 0.9999f;
        private Vector2 vectorTest;
        private bool inUse;

        //rectangle pour les sprites animer
        public float framePerSecond = 10;
        private float frameRate = 0.0f;
        private float frameTimer = 0.0f;

        public UpgradeStone()
        {
            rectangle = new Rectangle(0, 0, 32, 32);
            sourceRectangle = new Rectangle(0, 64, 32, 32);
            rectangleAffichage = new Rectangle(0, 0, 32, 32);
        }


        public void Load(Point position, NomZone _zone)
        {
            zoneSol = _zone;
            inUse = true;
            rectangle.Location = position;
            // Depth is taken 48 pixels above the given Y: Y = 148 gives 0.9999 - 100 * 0.0001 =
            // 0.9899.
            ettageAffichage = 0.9999f - ((position.Y - 48) * 0.0001f);//pour l'affichage suivant le Y
        }


        public void Update(GameTime gameTime)
        {

            #region animation
            // At 10 frames per second a frame lasts 100 ms. After frame 5 the index wraps to 0, so
            // columns 0 to 160 on the sheet row at Y 64 repeat.
            frameRate = 1000.0f / framePerSecond;
            frameTimer += gameTime.ElapsedGameTime.Milliseconds;
            //change l'image affichée si le temps entre le changement d'image est dépassé
            if (frameTimer > frameRate)
            {
                indexX++;

                if (indexX > 5)
                {
                    indexX = 0;
                }
                frameTimer = 0.0f; //reset le frameTimer

            }
            #endregion
        }


        public void Draw(SpriteBatch spriteBatch, Point _positionEcran, float scale)
        {
            // The world location is scaled before the camera offset is subtracted, so
            // _positionEcran is in scaled pixels.
            vectorTest.X = rectangle.X * scale - _positionEcran.X;
            vectorTest.Y = rectangle.Y * scale - _positionEcran.Y;

            //effectue l'animation suivant l'index de l'image
            sourceRectangle.X = indexX * 32; //32 => la séparation entre les sprites sur la sheet
            //dessine la current selon le effect sélectionné
            spriteBatch.Draw(GestionnaireTexture.sheetUpgradeStone, vectorTest,
                                    sourceRectangle, Color.White, 0.0f, Vector2.Zero, scale, SpriteEffects.None, ettageAffichage);

        }

        public bool InUse
        {
            get { return inUse; }
            set { this.inUse = value; }
        }


        /// <summary>
        /// Position, zone and animation frame stay as they were; the next Load overwrites position
        /// and zone.
        /// </summary>
        public void Dispose()
        {
            inUse = false;
        }
    }
}
