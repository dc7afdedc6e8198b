/*
 * A 32-pixel pickup book lying on the ground of one zone. Load places it, picks its sprite column
 * from its type and fixes its draw depth, and Draw chooses the normal or highlighted row from
 * selec.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Xbox360Deffender
{
    public class Livre
    {
        public Rectangle rectangle;
        Rectangle rectangleAffichage;
        Rectangle sourceRectangle;
        public bool selec=false;
        public TypeLivre type;
        float etageAffichage;
        public NomZone zoneSol;

        public Livre()
        {
            this.rectangle = new Rectangle(0,0,32,32);

            this.rectangleAffichage = new Rectangle(0, 0, 32, 32);

            this.sourceRectangle = new Rectangle(0, 0, 32, 32);

        }

        public void Load(TypeLivre _type, Point _position, NomZone _zone)
        {
            this.zoneSol = _zone;
            this.rectangle.Location = _position;
            this.type = _type;
            // Columns are 32 pixels wide: StatBase uses 0, Competance 32 and StatAtt 64. StatDef
            // sets nothing and keeps the X the rectangle already had, which is 0 on a new
            // instance.
            switch (this.type)
            {
                case TypeLivre.StatBase:
                    sourceRectangle.X = 0;
                    break;
                case TypeLivre.StatDef:
                    break;
                case TypeLivre.StatAtt:
                    sourceRectangle.X = 64;
                    break;
                case TypeLivre.Competance:
                    sourceRectangle.X = 32;
                    break;
            }

            

            // Books further down get a smaller layer depth; Y=300 gives .9999 - .03 = .9699.
            etageAffichage = (float)(.9999f)-(float)(rectangle.Y*.0001f);
        }

        Vector2 vectorTest;
        Point p;
        public void Draw(SpriteBatch spriteBatch, Point _positionEcran, float scale)
        {
            vectorTest.X = (this.rectangle.X*scale) - _positionEcran.X;
            vectorTest.Y = (this.rectangle.Y * scale) - _positionEcran.Y;

           


            // Row 32 of the sheet holds the highlighted look, shown while selec is true.
            if (this.selec)
                this.sourceRectangle.Y = 32;
            else
                this.sourceRectangle.Y = 0;
            spriteBatch.Draw(GestionnaireTexture.sheetLivre, vectorTest, this.sourceRectangle, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, etageAffichage);
        }
    }
}
