/*
 * Moves a pooled fireball in a straight line from a launch angle and can turn it into a 128x128
 * explosion. A Load overload fills a free instance and sets InUse; the second overload also marks
 * it explosive. Update moves the ball by speed along its angle and loops 16 frames. After Explose,
 * Update plays the explosion frames, raises faitDegatExplosion at frame 15 and calls Dispose after
 * frame 19. Dispose clears InUse and restores the 32x32 sizes that Explose enlarged, so the
 * instance can be loaded again.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    public class BouleMagie
    {
        #region Attribute

        public Vector2 position;
        Vector2 directionDeplacement;
        Rectangle rectangleAffichage;
        Rectangle sourceRectangle;
        /// <summary>
        /// Damage box: 18x18 at offset (8, 7) inside the 32x32 sprite while flying, and 100x100
        /// once exploding.
        /// </summary>
        public Rectangle rectangleDegat;

        public Degat degat;

        /// <summary>
        /// isExplosive is set by the Load overload used, and exploding by Explose.
        /// faitDegatExplosion turns true at explosion frame 15 and is cleared only by Load.
        /// </summary>
        public bool isExplosive, exploding, faitDegatExplosion;

        public bool Persante = false;

        float angle = 0;
        public float speed = 10;
        public float framePerSecond = 40;
        float frameRate = 0;
        float frameTimer = 0;
        int indexX;
        /// <summary>
        /// Recomputed from Y while flying and set to 0 by Explose.
        /// </summary>
        float ettageAffichage;

        public PlayerIndex playerIndex;


        public Degat degatExplosif;

        Vector2 vectorTest;

        bool inUse;
        #endregion

        #region Constructeur

        public BouleMagie()
        {
            inUse = false;
            rectangleAffichage = new Rectangle(0, 0, 32, 32);
            rectangleDegat = new Rectangle(0, 0, 18, 18);
            sourceRectangle = new Rectangle(0, 0, 32, 32);

            // Created once; each Load copies values field by field into these instances and does
            // not keep the caller's Degat objects.
            degat = new Degat();
            degatExplosif = new Degat();
        }

        #endregion

        #region Methode

        public void Load(float _angle, Vector2 _position, Degat _degat, PlayerIndex _playerIndex)
        {
            playerIndex = _playerIndex;
            angle = _angle;

            // Turns a negative angle a into 360 + a. The angle is then turned by a quarter and
            // normalised again: -30 gives 330, then 240; 45 gives -45, then 315.
            if (angle < 0)
                angle = 180 + (180 - Math.Abs(angle));

            angle -= 90;

            if (angle < 0)
                angle = 180 + (180 - Math.Abs(angle));

            // The ball starts 32 pixels right of and below the given position.
            position.X = _position.X + 32;
            position.Y = _position.Y + 32;

            degat.isHeadShot = _degat.isHeadShot;
            degat.nbDegatNormaux = _degat.nbDegatNormaux;

            // The plain overload always gives a non-explosive ball and resets the explosion flags
            // left by an earlier use.
            isExplosive = false;
            exploding = false;
            faitDegatExplosion = false;

            inUse = true;
        }

        public void Load(float _angle, Vector2 _position, Degat _degat, Degat _degatExplosif, PlayerIndex _playerIndex)
        {
            playerIndex = _playerIndex;
            angle = _angle;

            if (angle < 0)
                angle = 180 + (180 - Math.Abs(angle));

            angle -= 90;

            if (angle < 0)
                angle = 180 + (180 - Math.Abs(angle));

            position.X = _position.X + 32;
            position.Y = _position.Y + 32;

            degat.isHeadShot = _degat.isHeadShot;
            degat.nbDegatNormaux = _degat.nbDegatNormaux;

            isExplosive = true;
            exploding = false;

            degatExplosif.isHeadShot = _degatExplosif.isHeadShot;
            degatExplosif.nbDegatNormaux = _degatExplosif.nbDegatNormaux;
            faitDegatExplosion = false;

            inUse = true;
        }

        public void Explose()
        {
            indexX = 0;
            exploding = true;
            // Explosion frames are 128 square. Moving the position back by 48 (64 - 16, the
            // difference between the two half-sizes) keeps the explosion centred on the ball's
            // centre.
            sourceRectangle.Width = 128;
            sourceRectangle.Height = 128;
            rectangleAffichage.Width = 128;
            rectangleAffichage.Height = 128;
            // Depth 0 while exploding, instead of the Y-based value.
            ettageAffichage = 0;

            position.X -= 48;
            position.Y -= 48;

            rectangleDegat.Width = 100;
            rectangleDegat.Height = 100;

            rectangleDegat.X = (int)position.X;
            rectangleDegat.Y = (int)position.Y;

            // Each Explose call plays the explosion sound once.
            Monde.soundEffectPlayer.PlayExplosion();
        }

        public void Update(GameTime gameTime)
        {
            // 1000 / 40 = 25 ms per frame; the timer resets to 0 after each frame.
            frameRate = 1000 / framePerSecond;
            frameTimer += (float)gameTime.ElapsedGameTime.Milliseconds;

            if (frameTimer > frameRate)
            {
                indexX++;

                if (exploding)
                {
                    // Damage is flagged at frame 15, and after frame 19 the ball returns to the
                    // pool, so the explosion shows 20 frames.
                    if (indexX == 15)
                        faitDegatExplosion = true;
                    else if (indexX > 19)
                        Dispose();
                }
                else
                {
                    // In flight the animation loops over 16 frames.
                    if (indexX > 15)
                        indexX = 0;
                }

                frameTimer = 0;

            }

            // Movement stops once exploding. Each Update moves the ball speed pixels, not scaled
            // by time: angle 0 adds 10 to X, and angle 90 adds 10 to Y.
            if (!exploding)
            {
                directionDeplacement.X = (speed) * (float)(Math.Cos(MathHelper.ToRadians(angle)));
                directionDeplacement.Y = (speed) * (float)(Math.Sin(MathHelper.ToRadians(angle)));

                position.X += directionDeplacement.X;
                position.Y += directionDeplacement.Y;

                // Lower balls get a smaller depth: Y = 100 gives 0.9999 - 124 * 0.0001 = 0.9875.
                ettageAffichage = 0.9999f - (position.Y + 24) * 0.0001f;

                rectangleDegat.X = (int)position.X + 8;
                rectangleDegat.Y = (int)position.Y + 7;
            }
        }

        public void Draw(SpriteBatch spritebatch, Point _positionEcran, float scale)
        {
            // The world position is scaled first, then the camera offset is subtracted.
            vectorTest.X = position.X * scale - _positionEcran.X;
            vectorTest.Y = position.Y * scale - _positionEcran.Y;

            if (exploding)
            {
                sourceRectangle.X = indexX * 128;
                // Multiplying White by 0.9 scales every colour channel, alpha included.
                spritebatch.Draw(GestionnaireTexture.sheetExplosion, vectorTest, sourceRectangle, Color.White * 0.9f, 0, Vector2.Zero, scale, SpriteEffects.None, ettageAffichage);
            }
            else
            {
                sourceRectangle.X = indexX * 32;
                spritebatch.Draw(GestionnaireTexture.sheetBouleFeux, vectorTest, sourceRectangle, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, ettageAffichage);
            }
        }

        #region Propriete

        public bool InUse
        {
            get { return inUse; }
            set { inUse = value; }
        }

        #endregion

        /// <summary>
        /// Leaves position and exploding as they are; the next Load resets the flags.
        /// </summary>
        public void Dispose()
        {
            inUse = false;
            indexX = 0;
            rectangleAffichage.Width = 32;
            rectangleAffichage.Height = 32;
            sourceRectangle.Width = 32;
            sourceRectangle.Height = 32;
            rectangleDegat.Width = 18;
            rectangleDegat.Height = 18;
        }

        #endregion
    }
}
