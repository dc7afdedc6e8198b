/*
 * Models a gold drop. One Load overload draws a random value for a level and starts a falling
 * animation; the other takes a given value and puts the drop straight on the ground. Update
 * advances the fall frame on a timer and switches to the ground state when the fall ends. Draw
 * picks the sheet column from that state and from whether the drop is selected. The public
 * rectangle holds the 32x64 world bounds, which this class sets only in Load.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class Or
    {
        public int valeur;
        public Vector2 position;
        public EtatOr etat;
        private int indexX;
        private float etageAffichage;
        public Rectangle rectangle;
        private Rectangle rectangleAffichage;
        private Rectangle sourceRectangle;
        public NomZone zoneSol;
        private bool disponible;
        private Point p;
        private Vector2 vectorTest;

        //système d'animation
        public float framePerSecond = 50;
        private float frameRate = 0.0f;
        private float frameTimer = 0.0f;

        public Or()
        {
            indexX = 0;
            rectangle = new Rectangle(0, 0, 32, 64);
            rectangleAffichage = new Rectangle(0, 0, 32, 64);
            sourceRectangle = new Rectangle(0, 0, 32, 64);
            disponible = true;
        }

        /// <summary>
        /// Level-scaled drop: SetValue draws the value, and the drop starts in Tombe at frame 0.
        /// </summary>
        public void Load(Point _position, NomZone _zone, int niveau)
        {
            SetValue(niveau);
            position.X = _position.X;
            position.Y = _position.Y;
            etat = EtatOr.Tombe;
            // Depth drops by 0.0001 per pixel of Y, so drops further down the map get a smaller
            // layer depth. The other Load uses the same formula.
            etageAffichage = 0.9999f - (position.Y * 0.0001f);

            rectangle.X = (int)position.X;
            rectangle.Y = (int)position.Y;
            indexX = 0;

            zoneSol = _zone;

        }

        public void Load(Point _position, int _valeur, NomZone _zone)
        {
            valeur = _valeur;
            position.X = _position.X;
            position.Y = _position.Y;
            etat = EtatOr.Sol;
            etageAffichage = 0.9999f - (position.Y * 0.0001f);

            rectangle.X = (int)position.X;
            rectangle.Y = (int)position.Y;
            indexX = 0;

            zoneSol = _zone;
        }

        private void SetValue(int niveau)
        {
            // The range grows with level: niveau 2 asks for a value between 30 and 90.
            valeur = RandomGenerator.GetRandom(10 + 10 * niveau, 30 + 30 * niveau);
        }

        public void Update(GameTime gameTime)
        {
            #region animation
            // At 50 frames per second the step is 20 ms. Because the test is strictly greater, 16
            // ms updates advance a frame on every second call (16, then 32).
            frameRate = 1000.0f / framePerSecond;
            frameTimer += gameTime.ElapsedGameTime.Milliseconds;

            if (frameTimer > frameRate)
            {
                indexX++;
                // Reaching frame 6 ends the fall: the state becomes Sol and the index is held at 6
                // while Update keeps running.
                if (indexX >= 6)
                {
                    etat = EtatOr.Sol;
                    indexX = 6;
                }
                frameTimer = 0.0f; //reset le frameTimer
            }
            #endregion
        }


        public void Draw(SpriteBatch spriteBatch, Point _positionEcran, bool _selec, float scale)
        {
            vectorTest.X = (position.X * scale) - _positionEcran.X;
            vectorTest.Y = (position.Y * scale) - _positionEcran.Y;
            //effectue l'animation suivant l'index de l'image
            sourceRectangle.X = indexX * 32; //32 => la séparation entre les sprites sur la sheet

            // A falling drop shows frame indexX. On the ground, column 224 is used when selected
            // and 192 otherwise. The position is scaled before the camera offset is subtracted.
            if (etat == EtatOr.Tombe)
            {
                sourceRectangle.X = indexX * 32;
            }

            else if (_selec)
                sourceRectangle.X = 224;

            else
                sourceRectangle.X = 192;


            //dessine la current selon le effect sélectionné
            spriteBatch.Draw(GestionnaireTexture.sheetOr, vectorTest,
                                    sourceRectangle, Color.White, 0.0f, Vector2.Zero, scale, SpriteEffects.None, etageAffichage);

        }
    }
}
