/*
 * Draws an item's tooltip panel as a vertical stack of rows 25 pixels apart: a header with the
 * item's name, an optional stat row, one row per bonus, a value row and a footer with the level.
 * Draw reuses one rectangle and a row counter kept in fields. Each row's Y is positionDepart.Y
 * plus counter times 25, and every row keeps the header texture's width. The three textures and
 * the font are fetched once in the constructor. Every sprite goes at layer depth 0.0005.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    public class AfficheurDetailsObjet
    {
        public Texture2D textureEntete;
        public Texture2D textureCorp;
        public Texture2D texturePied;
        SpriteFont font;
        Rectangle rectangleAffichage;
        int i;
        /// <summary>
        /// Label of the row being drawn; it keeps its value from one row to the next and between
        /// calls.
        /// </summary>
        string text;



        public AfficheurDetailsObjet( )
        {
            textureEntete = GestionnaireTexture.TextureDetailInfoEntete;
            textureCorp = GestionnaireTexture.TextureDetailInfoCorp;
            texturePied = GestionnaireTexture.TextureDetailInfoPied;
            // The font is loaded through GestionnaireTexture's content manager rather than passed
            // in.
            font = GestionnaireTexture.Content.Load<SpriteFont>("Font/Font1");
            rectangleAffichage = new Rectangle();
          
            
        }

        /// <summary>
        /// positionDepart is a Point, a struct passed by value, so the 316-pixel shift for an
        /// equipped item does not move the caller's point; equipped items also get a green title.
        /// Example: a weapon with two bonuses fills rows 0 to 5, so the footer sits 125 pixels
        /// below the start.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Point positionDepart, Item item, bool equiped)
        {
            if (equiped)
                positionDepart.X =positionDepart.X+316;

            i = 0;
            // Width is set only here, so every later row is stretched to the header texture's
            // width; only Height changes per texture.
            rectangleAffichage.Width = textureEntete.Width;
            rectangleAffichage.Height = textureEntete.Height;
            rectangleAffichage.X = positionDepart.X;
            rectangleAffichage.Y = positionDepart.Y + (i * 25);
            spriteBatch.Draw(textureEntete, rectangleAffichage, null, Color.White,0f,Vector2.Zero,SpriteEffects.None,0.0005f);
            // Text is inset 10 pixels right and 2 pixels down from the top of its row.
            spriteBatch.DrawString(font, item.ToString(), new Vector2(positionDepart.X +10, (positionDepart.Y + 2) + (i * 25)), equiped ? Color.Green : Color.Black);
            i++;
            switch (item.typeItem)
            {
                case TypeItem.Arme:
                    // A quiver gets no damage line, and jewellery gets no stat line at all; an
                    // empty text skips the stat row below.
                    if (item.specificTypeItem == SpecificTypeItem.Carquois)
                        text = "";
                    else
                        text = (item.degatMin.ToString()) +  " a " + ( item.degatMax.ToString());
                    break;
                case TypeItem.ArmureSecondaire:
                    text = item.armure.ToString() + " d'armure";
                    break;
                case TypeItem.ArmurePrincipale:
                    text = item.armure.ToString() + " d'armure";
                    break;
                case TypeItem.Bijoux:
                    text = "";
                    break;
            }
            
            // The stat row is the only optional row, so i is 1 or 2 when the bonus rows start.
            if (text != "")
            {
                rectangleAffichage.Height = textureCorp.Height;
                rectangleAffichage.X = positionDepart.X;
                rectangleAffichage.Y = positionDepart.Y + (i * 25);
                spriteBatch.Draw(textureCorp, rectangleAffichage, null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.0005f);
                spriteBatch.DrawString(font, text, new Vector2(positionDepart.X + 10, (positionDepart.Y + 2) + (i * 25)), Color.Black);
                i++;
            }
            // Bonus rows reuse whatever Height the rectangle last had: the body height after a
            // stat row, otherwise the header height.
            foreach(Bonus b in item.listBonus)
            {
                switch (b.typeBonus)
                {
                    case TypeBonus.AttackMinMax:
                        text = "+" +b.value.ToString() + " aux degats";
                        break;
                    case TypeBonus.Intel:
                        text = "+" + b.value.ToString() + " d'intelligence";
                        break;
                    case TypeBonus.Force:
                        text = "+" + b.value.ToString() + " de force";
                        break;
                    case TypeBonus.Dex:
                        text =  "+" + b.value.ToString() + " de dexteritee";
                        break;
                    case TypeBonus.Armure:
                         text = "+" + b.value.ToString() + " d'armure";
                        break;
                    case TypeBonus.Vie:
                        text = "+" + b.value.ToString() + " de vie";
                        break;
                    case TypeBonus.HeadShot:
                        text = "+" + b.value.ToString() + " % Head Shot";
                        break;
                }
                rectangleAffichage.X = positionDepart.X;
                rectangleAffichage.Y = positionDepart.Y + (i * 25);
                spriteBatch.Draw(textureCorp, rectangleAffichage, null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.0005f);
                // Bonus rows use the bonus's own colour, unlike the black stat and value rows.
                spriteBatch.DrawString(font, text, new Vector2(positionDepart.X + 10, (positionDepart.Y + 2) + (i * 25)), b.couleur);
                i++;
            }

            rectangleAffichage.X = positionDepart.X;
            rectangleAffichage.Y = positionDepart.Y + (i * 25);
            spriteBatch.Draw(textureCorp, rectangleAffichage, null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.0005f);
            spriteBatch.DrawString(font, "Value :" + item.prixVenteString + "$", new Vector2(positionDepart.X + 10, (positionDepart.Y + 2) + (i * 25)), Color.Black);
            i++;

            // The footer closes the panel; the final i++ leaves i one past the last row, and
            // nothing reads it before the next call resets it.
            rectangleAffichage.Height = texturePied.Height;
            rectangleAffichage.X = positionDepart.X;
            rectangleAffichage.Y = positionDepart.Y + (i * 25);
            spriteBatch.Draw(texturePied, rectangleAffichage, null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.0005f);
            spriteBatch.DrawString(font, "Level " + item.level.ToString(), new Vector2(positionDepart.X +10, (positionDepart.Y + 2) + (i * 25)), Color.Black);
            i++;

        }
    }
}
