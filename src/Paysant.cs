#region File Description

//-----------------------------------------------------------------------------
// Paysant.cs
//-----------------------------------------------------------------------------

#endregion
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

namespace Xbox360Deffender
{
    /// <summary>
    /// A villager drawn from a sprite sheet chosen by nom, which plays a one-pass talking animation
    /// after Interagir is called.
    /// </summary>
    public class Paysant
    {
        public Vector2 position;
        /// <summary>
        /// Unscaled 96 by 96 area at position, kept in step by SetPosition; Draw scales position
        /// separately.
        /// </summary>
        public Rectangle rectangle;
        Rectangle rectangleAffichage;
        Rectangle sourceRectangle;
        int indexX;
        /// <summary>
        /// Layer depth that shrinks as the villager stands lower, derived from position.Y.
        /// </summary>
        float ettageAffichage;
        public bool interactionJoueur;
        public NomPaysant nom;
        public String TextADire;
        public bool isTalking;
        Point p;
        Vector2 vectorTest;

        private float frameRate;
        private float frameTimer;
        public float framePerSecond = 10;

        public Paysant(NomPaysant _nom)
        {
            nom = _nom;
            rectangle = new Rectangle(0, 0, 96, 96);
            sourceRectangle = new Rectangle(0, 0, 96, 96);
            rectangleAffichage = new Rectangle(0, 0, 96, 96);
            indexX = 0;
            // position is still zero here, giving 0.9999 - 96 * 0.0001 = 0.9903 until SetPosition
            // is called.
            ettageAffichage = 0.9999f - (position.Y + 96) * 0.0001f;
            frameRate = 0;
            frameTimer = 0;
            isTalking = false;
        }

        public void SetPosition(Vector2 _position)
        {
            position = _position;
            rectangle.X = (int)position.X;
            rectangle.Y = (int)position.Y;
            // Example: Y = 200 gives 0.9999 - 296 * 0.0001 = 0.9703, so depth falls by 0.0001 per
            // pixel of Y. Writing position directly leaves rectangle and depth stale.
            ettageAffichage = 0.9999f - (position.Y + 96) * 0.0001f;
        }

        /// <summary>
        /// Initaliser l'interaction c'est tout sous le signe de la voix
        /// </summary>
        public void Interagir()
        {
            // isTalking drives the animation in Update and is cleared there when the cycle ends;
            // interactionJoueur is not cleared in this class.
            isTalking = true;
            interactionJoueur = true;
        }

        public void MagicienCast()
        {
            // Switches to the second row of 96-pixel frames; Update restores row 0 only when a
            // talk cycle ends.
            sourceRectangle.Y = 96;
        }

        public void Update(GameTime gameTime)
        {
            if(isTalking)
            {
                // At 10 frames per second each frame lasts 100 ms, so frames 0 to 8 play once in
                // about 0.9 s before the cycle stops.
                frameRate = 1000f / framePerSecond;
                frameTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (frameTimer > frameRate)
                {
                    indexX++;
                    if(indexX > 8)
                    {
                        indexX = 0;
                        isTalking = false;
                        sourceRectangle.Y = 0;
                    }
                    // Any time past the frame duration is dropped when the timer resets.
                    frameTimer = 0;
                }
            }
            else
            {
                // Outside a talk cycle the villager shows frame 0.
                if (indexX != 0)
                    indexX = 0;
            }
        }

        public void Draw(SpriteBatch spriteBatch, Point _positionEcran, float scale)
        {
            // Only the world position is scaled; the screen offset is subtracted as given.
            vectorTest.X = position.X * scale - (float)_positionEcran.X;
            vectorTest.Y = position.Y * scale - (float)_positionEcran.Y;
            sourceRectangle.X = indexX * 96;

            switch(nom)
            {
                // Fermier has no sheet here and is not drawn.
                case NomPaysant.Fermier:
                    break;
                case NomPaysant.Enchanteur:
                    // On le dessine face au joueur
                    spriteBatch.Draw(GestionnaireTexture.SheetEnchanteur,
                                     vectorTest,
                                     sourceRectangle, Color.White,
                                     0,
                                     Vector2.Zero, 
                                     scale,
                                     SpriteEffects.None,
                                     ettageAffichage);
                    break;
                case NomPaysant.Serveuse:
                    spriteBatch.Draw(GestionnaireTexture.SheetServeuse,
                                     vectorTest,
                                     sourceRectangle, Color.White,
                                     0,
                                     Vector2.Zero,
                                     scale,
                                     SpriteEffects.None,
                                     ettageAffichage);
                    break;
                case NomPaysant.Forgeron:
                    spriteBatch.Draw(GestionnaireTexture.SheetForgeron,
                                     vectorTest,
                                     sourceRectangle, Color.White,
                                     0,
                                     Vector2.Zero,
                                     scale,
                                     SpriteEffects.None,
                                     ettageAffichage);
                    break;
                case NomPaysant.Magicien:
                    spriteBatch.Draw(GestionnaireTexture.SheetMagicien,
                                     vectorTest,
                                     sourceRectangle, Color.White,
                                     0,
                                     Vector2.Zero,
                                     scale,
                                     SpriteEffects.None,
                                     ettageAffichage);
                    break;
            }
        }
    }
}
