/*
 * Picks one 200-pixel-wide cell of the next-wave countdown sheet from the time left before the
 * next monster wave, then draws it at the given position. Whole minutes from four down to one each
 * get a cell, then each second from above ten down to one, so the cell moves right as the wave
 * nears.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Xbox360Deffender
{
    public class CompteurProchaineVague
    {
        #region Membres
        Vector2 position;
        Rectangle sourceCpt;
        #endregion

        #region Constructeur
        public CompteurProchaineVague()
        {
            // Only X changes afterwards; the 200 by 50 cell size stays fixed, and each step of 200
            // in X moves one cell along the sheet.
            sourceCpt = new Rectangle(0, 0, 200, 50);
        }
        #endregion

        #region Methodes
        public void AfficherCptNextWave(SpriteBatch spriteBatch, Vector2 _position)
        {
            // Minutes and Seconds are TimeSpan components. With 3:30 left, Minutes is 3 and X is
            // 200; with 0:45 left, X is 800. At exactly 10 s, Seconds > 9 picks 1000, and at 1 or
            // 0 s the final else gives 2800.
            position.X = _position.X;
            position.Y = _position.Y;
            //Affichage du compteur du temps 
            if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Minutes >= 4)
                sourceCpt.X = 0;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Minutes >= 3)
                sourceCpt.X = 200;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Minutes >= 2)
                sourceCpt.X = 400;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Minutes >= 1)
                sourceCpt.X = 600;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Seconds > 10)
                sourceCpt.X = 800;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Seconds > 9)
                sourceCpt.X = 1000;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Seconds > 8)
                sourceCpt.X = 1200;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Seconds > 7)
                sourceCpt.X = 1400;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Seconds > 6)
                sourceCpt.X = 1600;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Seconds > 5)
                sourceCpt.X = 1800;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Seconds > 4)
                sourceCpt.X = 2000;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Seconds > 3)
                sourceCpt.X = 2200;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Seconds > 2)
                sourceCpt.X = 2400;
            else if (Monde.activateurDeMonstre.TempRestantAvantProchaineVague.Seconds > 1)
                sourceCpt.X = 2600;
            else
                sourceCpt.X = 2800;
          
            // Begin and End wrap this single draw, so the caller must not hold another Begin open
            // on the same SpriteBatch. PointClamp keeps the scaled pixels sharp.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
      

            // With a Vector2.Zero origin, Main.scale grows the cell from its top-left corner.
            spriteBatch.Draw(GestionnaireTexture.SheetDecompteNextWave,  position, sourceCpt, Color.White,
            0, Vector2.Zero, Main.scale, SpriteEffects.None, 0);
            
            spriteBatch.End();
        }
        #endregion
    }
}
