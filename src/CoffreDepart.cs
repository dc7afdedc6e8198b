/*
 * Places a chest on the map that stays closed until Ouvrir is called, then plays its opening
 * animation once and rests on the last frame. Load sets the position, depth and collision box and
 * resets the state to Fermer. Update advances frames only in the Ouverture state, and Draw shows
 * the frame picked by indexX.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    public class CoffreDepart
    {
        #region Atribute

        Rectangle rectangleAffichage;
        public Rectangle rectangle;
        Rectangle sourceRectangle;
        public Rectangle rectangleCollision;

        public int indexX;
        /// <summary>
        /// Replaced by Load with a value based on Y.
        /// </summary>
        float profondeurAffichage = 0.9999f;

        public EtatCoffre etat;

        float framePerSecond = 20;
        float frameRate = 0;
        float frameTimer = 0;

        Vector2 vectorTest;

        #endregion

        #region Constructeur

        public CoffreDepart()
        {
            rectangleAffichage = new Rectangle(0, 0, 64, 80);
            sourceRectangle = new Rectangle(0, 0, 64, 80);
            rectangle = new Rectangle(0, 0, 64, 80);
            // 36x23 collision box, placed by Load at offset (14, 41) in the lower part of the
            // 64x80 sprite.
            rectangleCollision = new Rectangle(0, 0, 36, 23);
        }

        #endregion

        #region Methode

        public void Load(Point position)
        {
            rectangle.X = position.X;
            rectangle.Y = position.Y;

            // Uses the chest's middle, Y + 40, half of 80: Y = 200 gives 0.9999 - 240 * 0.0001 =
            // 0.9759.
            profondeurAffichage = 0.9999f - (position.Y + 40) * 0.0001f;
            
            etat = EtatCoffre.Fermer;

            rectangleCollision.X = rectangle.X + 14;
            rectangleCollision.Y = rectangle.Y + 41;

            indexX = 0;
        }

        public void Update(GameTime gameTime)
        {
            // 1000 / 20 = 50 ms per animation step.
            frameRate = 1000 / framePerSecond;
            frameTimer += (float)gameTime.ElapsedGameTime.Milliseconds;

            if (frameTimer > frameRate)
            {
                if (etat == EtatCoffre.Ouverture)
                {
                    // After Ouvrir, eight steps reach frame 8 and the ninth step switches to
                    // Ouvert, so the open chest keeps showing frame 8.
                    if (indexX < 8)
                    {
                        indexX++;
                    }
                    else
                    {
                        etat = EtatCoffre.Ouvert;
                    }
                }

                frameTimer = 0;
            }
        }

        public void Ouvrir()
        {
            etat = EtatCoffre.Ouverture;
            indexX = 0;
        }

        public void Draw(SpriteBatch spriteBatch, Point _positionCamera, float scale)
        {
            vectorTest.X = rectangle.X * scale - _positionCamera.X;
            vectorTest.Y = rectangle.Y * scale - _positionCamera.Y;

            // Each frame is 64 pixels wide on the chest sheet.
            sourceRectangle.X = 64 * indexX;
            spriteBatch.Draw(GestionnaireTexture.sheetCoffre, vectorTest, sourceRectangle, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, profondeurAffichage);

        }

        #endregion
    }
}
