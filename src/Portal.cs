/*
 * Holds a 144 by 80 portal at a world point and draws it from a three-frame sprite strip: frame 0
 * when idle, frame 1 when selected and frame 2 when inactive. Its draw depth is fixed at
 * construction from the portal's bottom edge.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Xbox360Deffender
{
    public class Portal
    {
        /// <summary>
        /// World-space bounds at the portal's position; Draw also uses its width as the stride
        /// between frames.
        /// </summary>
        public Rectangle rectangle;
        Rectangle rectangleAffichage;
        public Point position;

        public bool actif;

        Texture2D texture;
        float ettageAffichage;
        Rectangle sourceRectangle;

        Point p;

        Vector2 vectorTest;
         
        public Portal(Point _position)
        {

            position = _position;
            texture = GestionnaireTexture.texturePortal;
            rectangle = new Rectangle(position.X, position.Y, 144, 80);
            rectangleAffichage = new Rectangle(0, 0, rectangle.Width, rectangle.Height);
            // Depth drops by 0.0001 per pixel of the bottom edge: at Y = 100 the bottom is at 180,
            // so depth is 0.9999 - 0.018 = 0.9819, and portals lower on the map get smaller depth
            // values.
            ettageAffichage = 0.9999f - ((position.Y + rectangle.Height) * 0.0001f);

            actif = true;


            sourceRectangle = new Rectangle(0, 0, 144, 80);

        }


        public void Draw(SpriteBatch spriteBatch, Point _positionEcran,bool selec,float scale)
        {
           
            // The world position is scaled before the screen offset is subtracted, so
            // _positionEcran is in scaled pixels.
            vectorTest.X = (position.X*scale) - _positionEcran.X;
            vectorTest.Y = (position.Y*scale) - _positionEcran.Y;

                // Inactive takes priority over selected, so an inactive portal never shows the
                // selected frame.
                if (!actif)
                {
                    sourceRectangle.X = 2 * rectangle.Width;
                }
               else if (selec)
			    {
                    sourceRectangle.X = rectangle.Width;
			    }
               else
               {
                  sourceRectangle.X = 0;   
               }
                spriteBatch.Draw(texture, vectorTest, sourceRectangle, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, ettageAffichage);
        }
    }
}
