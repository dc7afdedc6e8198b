/*
 * Draws two kinds of info panels with a SpriteBatch at a fixed screen anchor. Each panel is a
 * header texture, a run of body strips and a footer, stacked in 25-pixel rows with text written
 * over them. AfficherInfo makes one row per string in a list. AfficherInfoItem draws a single
 * multi-line StringBuilder and sizes the body from the font's measured height; for an equipped
 * item it places the panel left of the anchor, with an extra row and a red label. Both methods
 * share the same rectangles, row counter and text vector as scratch state, so each call resets the
 * widths and positions it uses.
 */
using System.Text;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Xbox360Deffender
{
    public class AfficheurInfo
    {
		/// <summary>
		/// Only X, Y and Width change on each call, so the heights stay at the constructor's 33, 25
		/// and 33 pixels.
		/// </summary>
		Rectangle rectangleAffichageEntete;
		Rectangle rectangleAffichageCorps;
		Rectangle rectangleAffichagePied;

		/// <summary>
		/// Anchor for every panel: rows hang down from its Y, and an X offset of +25 or -300 puts
		/// the panel to its right or left.
		/// </summary>
		Point position;

		/// <summary>
		/// Current row index; a row's top edge is position.Y + i * 25.
		/// </summary>
		int i;

		/// <summary>
		/// Where text is drawn: 10 pixels right of the panel's left edge and 2 pixels below the row
		/// top.
		/// </summary>
		Vector2 vectorTest;
		int intTest;
		/// <summary>
		/// Measured text height less 46 pixels; AfficherInfoItem adds body rows while it exceeds i
		/// * 25.
		/// </summary>
		int intTest2;

		public AfficheurInfo()
		{
			this.rectangleAffichageEntete = new Rectangle(380, 75, 316, 33);
			this.rectangleAffichageCorps = new Rectangle(380, 000, 316, 25);
			this.rectangleAffichagePied = new Rectangle(380, 000, 316, 33);

			this.position = new Point(410, 75);
		}

		/// <summary>
		/// Needs at least one string, because listInfo[0] is read without a check. Example with
		/// three strings: header at Y 75, body rows at 100 and 125, footer at 150.
		/// </summary>
		public void AfficherInfo(SpriteBatch spriteBatch, List<string> listInfo)
        {
			// Widths are set on every call because AfficherInfoItem leaves these shared rectangles
			// at 300.
			this.rectangleAffichageCorps.Width = 380;
			this.rectangleAffichageEntete.Width = 380;
			this.rectangleAffichagePied.Width = 380;

            i = 0;
            // on dessine l'entete
            this.rectangleAffichageEntete.X = this.position.X + 25;
            this.rectangleAffichageEntete.Y = this.position.Y + i * 25;

            // on afiehce l'arriere plan
            spriteBatch.Draw(GestionnaireTexture.TextureDetailInfoEntete, this.rectangleAffichageEntete, null, Color.White,
                0, Vector2.Zero, SpriteEffects.None, 0.0005f);

            // ensuite on affiche les lignes
            this.vectorTest.X = this.position.X + 35;
            this.vectorTest.Y = this.position.Y + 2 + i * 25;

            // on ecrit sur l'affichage
            spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, listInfo[i], this.vectorTest, Color.Green);

			// on passe a la suivante
			i++;

            // One body strip per remaining string; i keeps counting rows, so the footer lands just
            // below the last strip.
            for(intTest = i; intTest < listInfo.Count; intTest++)
            {
                // on dessine le corps
				this.rectangleAffichageCorps.X = this.position.X + 25;
				this.rectangleAffichageCorps.Y = this.position.Y + i * 25;
             
				// on afiehce l'arriere plan
				spriteBatch.Draw(GestionnaireTexture.TextureDetailInfoCorp, this.rectangleAffichageCorps, null, Color.White,
				    0, Vector2.Zero, SpriteEffects.None, 0.0005f);

                // ensuite on affiche les lignes
                this.vectorTest.X = this.position.X + 35;
                this.vectorTest.Y = this.position.Y + 2 + i * 25;

                // on ecrit sur l'affichage
                spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, listInfo[intTest], this.vectorTest, Color.Black);

                // on passe a la suivante
				i++;
            }

            // on dessine la fin de l'affichage
			this.rectangleAffichagePied.X = this.position.X + 25;
			this.rectangleAffichagePied.Y = this.position.Y + i * 25;

			spriteBatch.Draw(GestionnaireTexture.TextureDetailInfoPied, this.rectangleAffichagePied, null, Color.White,
				0, Vector2.Zero, SpriteEffects.None, 0.0005f);

        }

		/// <summary>
		/// The whole StringBuilder is drawn once at the header row; its later lines fall over the
		/// body strips below, which only supply background.
		/// </summary>
		public void AfficherInfoItem(SpriteBatch spriteBatch, StringBuilder listInfo, bool equiped, int nbBonus)
		{
			this.rectangleAffichageCorps.Width = 300;
			this.rectangleAffichageEntete.Width = 300;
			this.rectangleAffichagePied.Width = 300;

			// Debut de l'affichage
			if(!equiped)
			{
				i = 0;
				// on dessine l'entete
				this.rectangleAffichageEntete.X = this.position.X + 25;
				this.rectangleAffichageEntete.Y = this.position.Y + i * 25;

				// on afiehce l'arriere plan
				spriteBatch.Draw(GestionnaireTexture.TextureDetailItemEntete, this.rectangleAffichageEntete, null, Color.White,
					0, Vector2.Zero, SpriteEffects.None, 0.0005f);

				// ensuite on affiche les lignes
				this.vectorTest.X = this.position.X + 35;
				this.vectorTest.Y = this.position.Y + 2 + i * 25;

				spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, listInfo, this.vectorTest, Color.Black);

				// on passe a la suivante
				i++;

                // Example: a measured height of 146 gives 100, so rows are added for i = 1, 2 and
                // 3, and the footer sits at i = 4 (Y 175). A height of 71 or less adds no body
                // row.
                this.intTest2 = (int)GestionnaireTexture.TextBoxFont.MeasureString(listInfo).Y - 46;
				for(intTest = 0; this.intTest2 > i * 25; intTest++)
				{
					// on dessine le corps
					this.rectangleAffichageCorps.X = this.position.X + 25;
					this.rectangleAffichageCorps.Y = this.position.Y + i * 25;

					// on afiehce l'arriere plan
					spriteBatch.Draw(GestionnaireTexture.TextureDetailItemCorp, this.rectangleAffichageCorps, null, Color.White,
						0, Vector2.Zero, SpriteEffects.None, 0.0005f);

					// on passe a la suivante
					i++;
				}

				// on dessine la fin de l'affichage
				this.rectangleAffichagePied.X = this.position.X + 25;
				this.rectangleAffichagePied.Y = this.position.Y + i * 25;

				spriteBatch.Draw(GestionnaireTexture.TextureDetailItemPied, this.rectangleAffichagePied, null, Color.White,
					0, Vector2.Zero, SpriteEffects.None, 0.0005f);
			}
			else
			{

				i = 0;
				// on dessine l'entete
				this.rectangleAffichageEntete.X = this.position.X - 300;
				this.rectangleAffichageEntete.Y = this.position.Y + i * 25;

				// on afiehce l'arriere plan
				spriteBatch.Draw(GestionnaireTexture.TextureDetailItemEntete, this.rectangleAffichageEntete, null, Color.White,
					0, Vector2.Zero, SpriteEffects.None, 0.0002f);

				// ensuite on affiche les lignes
				this.vectorTest.X = this.position.X - 290;
				this.vectorTest.Y = this.position.Y + 2 + i * 25;

				spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, listInfo, this.vectorTest, Color.Green);

				// on passe a la suivante
				i++;

				this.intTest2 = (int)GestionnaireTexture.TextBoxFont.MeasureString(listInfo).Y - 46;
				for(intTest = 0; this.intTest2 > i * 25; intTest++)
				{
					// on dessine le corps
					this.rectangleAffichageCorps.X = this.position.X - 300;
					this.rectangleAffichageCorps.Y = this.position.Y + i * 25;

					// on afiehce l'arriere plan
					spriteBatch.Draw(GestionnaireTexture.TextureDetailItemCorp, this.rectangleAffichageCorps, null, Color.White,
						0, Vector2.Zero, SpriteEffects.None, 0.0002f);

					// on passe a la suivante
					i++;
				}

				// One extra body strip makes this panel a row taller than the unequipped one for
				// the same text.
				this.rectangleAffichageCorps.X = this.position.X - 300;
				this.rectangleAffichageCorps.Y = this.position.Y + i * 25;
				spriteBatch.Draw(GestionnaireTexture.TextureDetailItemCorp, this.rectangleAffichageCorps, null, Color.White,
					0, Vector2.Zero, SpriteEffects.None, 0.0002f);
				i++;

				this.rectangleAffichagePied.X = this.position.X - 300;
				this.rectangleAffichagePied.Y = this.position.Y + i * 25;
				spriteBatch.Draw(GestionnaireTexture.TextureDetailItemPied, this.rectangleAffichagePied, null, Color.White,
					0, Vector2.Zero, SpriteEffects.None, 0.0002f);

				// The red label starts 95 pixels right of the text column and 8 pixels above the
				// footer's top edge.
				this.vectorTest.X = this.position.X - 290 + 95;
				this.vectorTest.Y = this.position.Y + i * 25 - 8;
				spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, "Equiper", this.vectorTest, Color.Red);


			}
		}
    }
}
