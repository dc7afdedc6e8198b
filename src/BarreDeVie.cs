/*
 * Draws a life bar at a world point shifted by the camera offset: a frame texture first, then a
 * red fill over it whose width follows current life over maximum life.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class BarreDeVie
    {
        private float profondeur;
        private int barWidth;
        private Rectangle rectangle;
        private double percentToDraw;
        private double eachPercent;
        private Vector2 vectorTest;
        public BarreDeVie()
        {
            rectangle = new Rectangle();
            barWidth = 86;
        }

        public void Draw(SpriteBatch spriteBatch, int vieCourante, int MaxVie, Point position, Point _positionEcran, float scale)
        {
            // Depth drops by 0.0001 per pixel of Y, so Y = 100 gives 0.9899. The fill uses one
            // step less, so the two layers never share a depth.
            profondeur = 0.9999f - position.Y * 0.0001f;
            percentToDraw = ((double)vieCourante / (double)MaxVie);
            eachPercent = barWidth / (double)MaxVie;
            vectorTest.X = position.X - _positionEcran.X;
            vectorTest.Y = position.Y - _positionEcran.Y;
            spriteBatch.Draw(GestionnaireTexture.TextureBarreDeVie, vectorTest, null, Color.White, 0.0f, Vector2.Zero, scale, SpriteEffects.None, this.profondeur);
            rectangle.X = position.X + 2 - _positionEcran.X;
            rectangle.Y = position.Y + 2 - _positionEcran.Y;
            // Width is vieCourante * (86 / MaxVie) * scale, truncated. For 50 of 200 life at scale
            // 1 that is 50 * 0.43 = 21.5, drawn 21 pixels wide and starting 2 pixels inside the
            // frame.
            rectangle.Width = (int)(vieCourante * eachPercent * scale);
            rectangle.Height = (int)(8 * scale);
            spriteBatch.Draw(GestionnaireTexture.BlankTexture, rectangle, null, Color.Red, 0.0f, Vector2.Zero, SpriteEffects.None, this.profondeur -0.0001f);
        }
    }
}
