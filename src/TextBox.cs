/*
 * Shows a paged message box answered with one player's gamepad. Text is wrapped into a 360 by 240
 * px area, and whatever does not fit is kept and shown after an A press. Show stores the answer
 * mode, wraps the first page and clears Terminer; Update then either pages or, on the last page,
 * waits for A or B and reports the outcome through Terminer and Result. Both WrapText overloads
 * share one StringBuilder and a set of scratch fields, so each call replaces the previous page.
 * They also set resteTexte and the texture frame that Draw uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace Xbox360Deffender
{
    public class TextBox
    {

        private Point position;
        private Rectangle rectangle;
        /// <summary>
        /// Selects one 400x300 frame of the box texture. WrapText moves its X to 400 while more
        /// pages follow, and on the last page to 800 or 0 depending on etat.
        /// </summary>
        private Rectangle sourceRectangle;
        /// <summary>
        /// Reused by every WrapText call and returned by it, so textToDraw always refers to this
        /// same builder.
        /// </summary>
        private StringBuilder sb = new StringBuilder();

        public bool haveText;

        private StringBuilder textToDraw;
        /// <summary>
        /// Words not yet shown. It is the very list WrapText worked on, shortened in place.
        /// </summary>
        List<string> textRestant;
        Player player;
        EtatTextBox etat;

        /// <summary>
        /// True while another page waits. Update then treats A as "next page" rather than as an
        /// answer.
        /// </summary>
        bool resteTexte;

        /// <summary>
        /// Read by the caller once Terminer is true. Ok mode never writes it, so there it keeps its
        /// previous value.
        /// </summary>
        public bool Result;
        public bool Terminer;
        public bool visible;

        Vector2 positionVectorTemp;

        /// <summary>
        /// Words placed on the current page, in order. They are later stripped from words to leave
        /// the remainder.
        /// </summary>
        List<string> writedWords = new List<string>();

        #region les variables seulement utiliser pour la method wrapText
        List<string> words;
        float linewidth;
        float maxLine;
        float maxHeight;
        float spaceWidth;
        string wordTest;
        int intTest;
        Vector2 sizeText;
        Vector2 sizeWord;
        bool restant = false;
        #endregion


        public TextBox(Player _player)
        {
            player = _player;
            position = new Point(300, 300);
            rectangle = new Rectangle(position.X, position.Y, 400, 300);
            sourceRectangle = new Rectangle(0, 0, 400, 300);
            textToDraw = new StringBuilder();
            haveText = false;

        }

        /// <summary>
        /// etat is stored before wrapping because WrapText's last step reads it to pick the final
        /// frame.
        /// </summary>
        public void Show(string text, EtatTextBox _etat)
        {
            etat = _etat;
            textToDraw = WrapText(text);
            haveText = true;
            Terminer = false;
            visible = true;
        }

        public void Update(GameTime gameTime)
        {
            // A flag on the player's character gates input: nothing here runs while it is set.
            // Closing the box sets it, so the closing press is marked as taken.
            if (!player.perso.ButtonIntercepted)
            {
                if (resteTexte)
                {
                    
                    // Paging leaves ButtonIntercepted and Terminer alone, so the box stays open on
                    // the next page.
                    if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, player.playerIndex))
                    {
                        textToDraw = WrapText(textRestant);
                    }
                }
                else
                {
                    switch (etat)
                    {
                        case EtatTextBox.Ok:
                            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, player.playerIndex))
                            {
                                player.perso.ButtonIntercepted = true;
                                Terminer = true;
                            }
                            break;
                        case EtatTextBox.OkAnnuler:
                            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, player.playerIndex))
                            {
                                player.perso.ButtonIntercepted = true;
                                Terminer = true;
                                Result = true;
                            }
                            // B is checked after A, so if both register in the same call Result
                            // ends false.
                            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, player.playerIndex))
                            {
                                player.perso.ButtonIntercepted = true;
                                Terminer = true;
                                Result = false;
                            }
                            break;
                        case EtatTextBox.Achat:
                            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.A, player.playerIndex))
                            {
                                player.perso.ButtonIntercepted = true;
                                Terminer = true;
                                Result = true;
                                // The marketplace opens only for a profile signed in to Live.
                                // Either way the box closes with Result true.
                                if (Gamer.SignedInGamers[player.playerIndex] != null &&
                                        Gamer.SignedInGamers[player.playerIndex].IsSignedInToLive)
                                    Guide.ShowMarketplace(player.playerIndex);
                                visible = false;
                            }
                            if (ServiceHelper.Get<IGamepadService>().HasBeenPressed(Buttons.B, player.playerIndex))
                            {
                                player.perso.ButtonIntercepted = true;
                                Terminer = true;
                                Result = false;
                                visible = false;
                            }
                            break;
                    }
                }
            }

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            positionVectorTemp.X = position.X + 20;
            positionVectorTemp.Y = position.Y  + 20;

            // The text has the smaller layer depth, so it lands in front of the box when the batch
            // sorts back to front.
            spriteBatch.Draw(GestionnaireTexture.TextBoxTexture, rectangle, sourceRectangle, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.0002f);
            spriteBatch.DrawString(GestionnaireTexture.TextBoxFont, textToDraw, positionVectorTemp, Color.Black, 0, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0001f);
        }

        /// <summary>
        /// Fills sb word by word. A word joins the current line if line width plus word width stays
        /// under 360 px. Otherwise it starts a new line if text height plus word height stays under
        /// 240 px. Otherwise paging begins. Example: with 300 px used and a 70 px word, 370 is not
        /// under 360, so the word opens a new line and linewidth restarts at 70 plus a space. A
        /// single word wider than 360 px is never split.
        /// </summary>
        private StringBuilder WrapText(string text)
        {
            // Splitting on single spaces turns double spaces into empty words, and each of those
            // still adds a space.
            words = text.Split(' ').ToList<string>();

            sb.Length = 0;

            linewidth = 0f;
            maxLine = 360f;
            maxHeight = 240f;

            spaceWidth = GestionnaireTexture.TextBoxFont.MeasureString(" ").X;

            writedWords.Clear();


            restant = false;

            for(intTest = 0; intTest < words.Count; intTest++)
            {
                wordTest = words[intTest];


                sizeWord = GestionnaireTexture.TextBoxFont.MeasureString(wordTest);

                if (linewidth + sizeWord.X < maxLine)
                {
                    sb.Append(wordTest);
                    sb.Append(" ");
                    // Line width includes the trailing space, so the next word is measured from
                    // where it will actually start.
                    linewidth += sizeWord.X + spaceWidth;
                }

                else
                {
                    // Height is measured on the text placed so far, so the check asks whether one
                    // more line of this word's height still fits.
                    sizeText = GestionnaireTexture.TextBoxFont.MeasureString(sb);
                    if (sizeText.Y + sizeWord.Y < maxHeight)
                    {
                        sb.Append("\n");
                        sb.Append(wordTest);
                        sb.Append(" ");
                        linewidth = sizeWord.X + spaceWidth;
                    }
                    else
                    {
                        restant = true;
                        break; // on arrete le démappage
                    }
                }
                writedWords.Add(wordTest);
            }

            if (restant)
            {
                // writedWords is exactly the leading run of words, in order. Each Remove therefore
                // deletes the current first element, and later duplicates of the same word stay in
                // place.
                for (intTest = 0; intTest < writedWords.Count; intTest++)
                {
                    wordTest = writedWords[intTest];
                    words.Remove(wordTest);
                }
                // This list is never empty here, since the word that stopped the loop is still in
                // it.
                textRestant = words;
                resteTexte = true;
                sourceRectangle.X = 400;
            }
            else
            {
                // Achat has no case, so on its last page the frame keeps whatever X it had before.
                switch (etat)
                {
                    case EtatTextBox.Ok: sourceRectangle.X = 800; break;
                    case EtatTextBox.OkAnnuler: sourceRectangle.X = 0; break;
                }
                resteTexte = false;
                textRestant = null;
            }


            return sb;
        }

        /// <summary>
        /// Same layout rules as the string overload, but it works on the list left by the previous
        /// page and keeps shortening it in place. It also empties sb, so the earlier page's text is
        /// replaced.
        /// </summary>
        private StringBuilder WrapText(List<string> listText)
        {
            words = listText;

            sb.Length = 0;

            linewidth = 0f;
            maxLine = 360f;
            maxHeight = 240f;

            spaceWidth = GestionnaireTexture.TextBoxFont.MeasureString(" ").X;

            writedWords.Clear();

            restant = false;

            for (intTest = 0; intTest < words.Count; intTest++)
            {
                wordTest = words[intTest];

                sizeWord = GestionnaireTexture.TextBoxFont.MeasureString(wordTest);

                if (linewidth + sizeWord.X < maxLine)
                {
                    sb.Append(wordTest);
                    sb.Append(" ");
                    linewidth += sizeWord.X + spaceWidth;
                }

                else
                {
                    sizeText = GestionnaireTexture.TextBoxFont.MeasureString(sb);
                    if (sizeText.Y + sizeWord.Y < maxHeight)
                    {
                        sb.Append("\n");
                        sb.Append(wordTest);
                        sb.Append(" ");
                        linewidth = sizeWord.X + spaceWidth;
                    }
                    else
                    {
                        restant = true;
                        break; // on arrete le démappage
                    }
                }
                writedWords.Add(wordTest);
            }

            if (restant)
            {
                for (intTest = 0; intTest < writedWords.Count; intTest++)
                {
                    wordTest = writedWords[intTest];
                    words.Remove(wordTest);
                }
                textRestant = words;
                resteTexte = true;
                sourceRectangle.X = 400;
            }
            else
            {
                switch (etat)
                {
                    case EtatTextBox.Ok: sourceRectangle.X = 800; break;
                    case EtatTextBox.OkAnnuler: sourceRectangle.X = 0; break;
                }
                resteTexte = false;
                textRestant = null;
            }


            return sb;

        }

    }
}
