/*
 * Draws a half-transparent aiming line that pivots on a point 48 pixels right of and below the
 * player's position and turns to a given angle in degrees. Update stores the pivot and angle; Draw
 * converts them to screen space and rotates the sprite around its origin.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Xbox360Deffender
{
    public class Viseur
    {
        Rectangle rectangleAffichage;
        Point modifPosition;
        Vector2 origine; 
        Point position;
        float angle;
        public bool actif = false;

        Vector2 vectorTest;


        public Viseur()
        {
            // modifPosition equals origine, so Update subtracts the origin and Draw adds it back;
            // the two must stay equal or the pivot moves off the player.
            modifPosition = new Point(3, 450);
            rectangleAffichage = new Rectangle(0, 0, 5 , 450 );
            origine = new Vector2(3,450);
        }

        /// <summary>
        /// Met a jour la position de la viseur.
        /// </summary>
        /// <param name="_angle">angle du joueur</param>
        /// <param name="_position">position du joueur</param>
        public void Update(float _angle, Vector2 _position)
        {
            // Example: a player at (100, 200) gives (145, -202), and Draw adds (3, 450) back,
            // putting the pivot at (148, 248) before scaling.
            position.X = ((int)_position.X) + 48 - modifPosition.X;
            position.Y = ((int)_position.Y) + 48 - modifPosition.Y;
            angle = _angle;
            // Negative angles are moved up by 360: -90 becomes 180 + 90 = 270, the same direction,
            // so the stored angle is never negative.
            if (angle < 0)
                angle = 180 + (180 - Math.Abs(angle));
        }


        public void Draw(SpriteBatch spriteBatch,Point _positionEcran,float scale)
        {
            
                vectorTest.X = (position.X + origine.X) * scale - _positionEcran.X;
                vectorTest.Y = (position.Y + origine.Y) * scale - _positionEcran.Y;
                // Color.White * 0.5f draws the sprite at half opacity; the angle is turned from
                // degrees into the radians SpriteBatch expects.
                spriteBatch.Draw(GestionnaireTexture.Viseur, vectorTest, null, Color.White * 0.5f, MathHelper.ToRadians(angle), origine,scale, SpriteEffects.None, 0f);
        }
    }
}
