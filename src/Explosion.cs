/*
 * Plays a pooled standalone explosion at a point over 20 frames and signals when its damage should
 * be applied. One Load overload is plain; the other marks the explosion as ice and keeps an
 * EffetTemp. Update raises faitDegatExplosion at frame 6 and calls Dispose after frame 19. Dispose
 * frees the instance and, for ice explosions, returns the effect to Monde.objectPool. degatFait is
 * cleared by Load but never set here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    public class Explosion
    {
        Rectangle rectangleAffichage;
        public Rectangle rectangleDegat;
        Rectangle sourceRectangle;

        public Point position;

        public Degat degat;

        public bool inUse;

        public float framePerSecond = 40;
        float frameRate = 0;
        float frameTimer = 0;
        int indexX;

        public bool faitDegatExplosion;

        public bool degatFait;

        /// <summary>
        /// Chooses the light-blue tint and whether Dispose returns effetTemp to the pool.
        /// </summary>
        public bool isGlace;
        public EffetTemp effetTemp;

        Vector2 vectorTest;

        public Explosion()
        {
            rectangleAffichage = new Rectangle(0, 0, 128, 128);

            rectangleDegat = new Rectangle(0, 0, 100, 100);

            sourceRectangle = new Rectangle(0, 0, 128, 128);

            inUse = false;

            degat = new Degat();
            // Default effect, replaced by the reference passed to the ice overload.
            effetTemp = new EffetTemp();
        }

        public void Load(Point _position, Degat _degat)
        {
            position = _position;
            inUse = true;

            // Only nbDegatNormaux is copied; other Degat fields keep their earlier values.
            degat.nbDegatNormaux = _degat.nbDegatNormaux;

            // +14 centres the 100x100 damage box in the 128x128 sprite: (128-100)/2 = 14.
            rectangleDegat.X = position.X + 14;
            rectangleDegat.Y = position.Y + 14;

            indexX = 0;
            faitDegatExplosion = false;

            degatFait = false;

            isGlace = false;
        }

        public void Load(Point _position, Degat _degat, EffetTemp _effetTemp)
        {
            position = _position;
            inUse = true;

            degat.nbDegatNormaux = _degat.nbDegatNormaux;

            rectangleDegat.X = position.X + 14;
            rectangleDegat.Y = position.Y + 14;

            indexX = 0;
            faitDegatExplosion = false;

            degatFait = false;

            isGlace = true;
            // Keeps the caller's reference; Dispose returns this object to the pool.
            effetTemp = _effetTemp;
        }

        public void Update(GameTime gameTime)
        {
            // 25 ms per frame. With 16 ms updates the timer passes 25 after two updates, so each
            // frame lasts about 32 ms.
            frameRate = 1000 / framePerSecond;
            frameTimer += (float)gameTime.ElapsedGameTime.Milliseconds;

            if (frameTimer > frameRate)
            {
                indexX++;

                // Damage is flagged once, at frame 6, long before the animation ends.
                if (indexX == 6)
                    faitDegatExplosion = true;
                else if (indexX > 19)
                    Dispose();

                frameTimer = 0;
            }

        }

        public void Draw(SpriteBatch spritebatch, Point _positionEcran, float scale)
        {
            vectorTest.X = position.X * scale - _positionEcran.X;
            vectorTest.Y = position.Y * scale - _positionEcran.Y;

            sourceRectangle.X = indexX * 128;
            // Ice explosions are tinted light blue, and both kinds use 90% colour and depth 0.
            spritebatch.Draw(GestionnaireTexture.sheetExplosion, vectorTest, sourceRectangle, (isGlace == true ? Color.LightBlue : Color.White) * 0.9f, 0, Vector2.Zero, scale, SpriteEffects.None, 0f);

        }

        public void Dispose()
        {
            // Clears the damage so a pooled instance holds no value until its next Load.
            degat.nbDegatNormaux = 0;
            inUse = false;

            if (isGlace)
            {
                Monde.objectPool.ReturnEffetTemp(effetTemp);
            }
        }
    }
}
