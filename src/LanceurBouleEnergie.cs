/*
 * Manages an energy-ball skill tied to one Personnage: ChangerNiveau learns and raises it, Activer
 * starts a charge, Update animates the charge and runs the cooldown, and Draw renders the ball
 * around the character. A charge grows through three stages, one every intervalStade, and each
 * stage is drawn from its own sprite sheet at a larger size. A cooldown begins once the public
 * nbFoisFait counter reaches nbFoisAvantCoolDown and lasts tempCoolDown. listInfo holds ten
 * description lines in French or English, chosen by Utils.isFrench, and four of them are rewritten
 * on each level.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace Xbox360Deffender
{
    public class LanceurBouleEnergie
    {
        /// <summary>
        /// Zero until the first ChangerNiveau; each call adds one, and reaching 1 marks the skill
        /// as learned.
        /// </summary>
        public int niveau;
        public TimeSpan tempCoolDown;
        public TimeSpan debutTempCoolDown;
        public TimeSpan dernierAppel;
        public bool coolDown;
        /// <summary>
        /// Uses allowed before a cooldown: 1 at level 1, plus one at each even level, so level 4
        /// gives 3.
        /// </summary>
        public int nbFoisAvantCoolDown;
        /// <summary>
        /// This class only resets it to 0; Update compares it against nbFoisAvantCoolDown to start
        /// a cooldown.
        /// </summary>
        public int nbFoisFait;
        public Personnage perso;
        public bool learned;
        public Degat degat;

        /// <summary>
        /// Time left in the current cooldown, recomputed on each Update and set to zero when the
        /// cooldown ends.
        /// </summary>
        public TimeSpan TempRestantCoolDown;

        /// <summary>
        /// Time each charge stage lasts before the ball grows; set to 3 seconds at level 1.
        /// </summary>
        TimeSpan intervalStade;
        TimeSpan dernierChangementStade;
        public bool charging;
        /// <summary>
        /// Stays 0 until the first Activer, so Draw shows nothing; after that it runs from 1 to 3.
        /// </summary>
        public int stadeCourant;

        /// <summary>
        /// Ten lines; RemplirInfo overwrites indexes 4, 5, 6 and 9, so the list needs at least ten
        /// entries.
        /// </summary>
        public List<String> listInfo;


        public LanceurBouleEnergie(Personnage _perso)
        {
            perso = _perso;
            learned = false;
            degat = new Degat();

            // The language is picked here; RemplirInfo checks Utils.isFrench again and writes into
            // the same index positions.
            if (Utils.isFrench)
                RemplirInfoFR();
            else
                RemplirInfoEn();
        }

        void RemplirInfoEn()
        {
            listInfo = new List<string>(10);
            listInfo.Add("Energy ball");
            listInfo.Add("Damage all monsters");
            listInfo.Add("touch (hold x for");
            listInfo.Add("bigger ball).");
            listInfo.Add("10 of damage at each");
            listInfo.Add(".10 sec. for level 1.");
            listInfo.Add("1 ball for level 1.");
            listInfo.Add("+ 10 of damage by level.");
            listInfo.Add("+ 1 ball by 2 level.");
            listInfo.Add("Cool Down 30 sec.");
        }

        void RemplirInfoFR()
        {
            listInfo = new List<string>(10);
            listInfo.Add("Boule d'energie");
            listInfo.Add("Blesse tous les monstres");
            listInfo.Add("touches (tenir x pour");
            listInfo.Add("grossir la boule).");
            listInfo.Add("10 de degat a toute les");
            listInfo.Add(".10 sec. pour niveau 1.");
            listInfo.Add("1 boule pour niveau 1.");
            listInfo.Add("+ 10 de degat par niveau.");
            listInfo.Add("+ 1 boule par 2 niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }

        public void ChangerNiveau()
        {
            niveau++;

            // Level 1 sets every base value; the 30 seconds set here become 31 after the increment
            // below.
            if (niveau == 1)
            {
                learned = true;
                tempCoolDown = TimeSpan.FromSeconds(30);
                dernierAppel = TimeSpan.Zero;
                nbFoisAvantCoolDown = 1;
                nbFoisFait = 0;
                coolDown = false;
                degat.nbDegatNormaux = 10;
                intervalStade = TimeSpan.FromSeconds(3);
            }
            else
            {
                degat.nbDegatNormaux += 10;

                // Example: level 2 gives 20 damage and 2 uses; level 3 gives 30 damage and still 2
                // uses.
                if (niveau % 2 == 0)
                    nbFoisAvantCoolDown++;
            }

            // Leveling up clears any cooldown in progress.
            if (coolDown)
                StopCoolDown();

            // Rebuilt from the Seconds component of the previous value plus one: 31 s at level 1,
            // 32 s at level 2.
            tempCoolDown = TimeSpan.FromSeconds(tempCoolDown.Seconds + 1);
            RemplirInfo();
        }

        void RemplirInfo()
        {
            // Only rows 4, 5, 6 and 9 change; the other rows keep the constructor text.
            if (Utils.isFrench)
            {
                listInfo[4] = Utils.GetStringChiffre(degat.nbDegatNormaux) + " de degat a toute les";
                listInfo[5] = ".10 sec.";
                listInfo[6] = Utils.GetStringChiffre(nbFoisAvantCoolDown) + " boules.";
                listInfo[9] = "Temps Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
            else
            {
                listInfo[4] = Utils.GetStringChiffre(degat.nbDegatNormaux) + " of damages at each";
                listInfo[5] = ".10 sec.";
                listInfo[6] = Utils.GetStringChiffre(nbFoisAvantCoolDown) + " ball.";
                listInfo[9] = "Cool Down " + Utils.GetStringChiffre(tempCoolDown.Seconds) + " sec.";
            }
        }

        /// <summary>
        /// Starts a charge at stage 1, timing the first stage change from now and restarting the
        /// animation at frame 0.
        /// </summary>
        public void Activer(GameTime gameTime)
        {
            dernierChangementStade = gameTime.TotalGameTime;
            indexX = 0;
            charging = true;
            stadeCourant = 1;
            Monde.soundEffectPlayer.PlayBouleEnergie();
        }

        public void StopCoolDown()
        {
            coolDown = false;
            debutTempCoolDown = TimeSpan.Zero;
            TempRestantCoolDown = TimeSpan.Zero;
        }

        private int indexX;
        private float frameRate = 0;
        private float frameTimer = 0;
        public float framePerSecond = 20;
        Rectangle rectangleAffichage = new Rectangle();
        Rectangle sourceRectangle = new Rectangle();

        public void Update(GameTime gameTime)
        {
            if (charging)
            {
                // At 20 frames per second a frame lasts 50 ms; frameTimer sums the elapsed whole
                // milliseconds.
                frameRate = 1000f / framePerSecond;
                frameTimer += gameTime.ElapsedGameTime.Milliseconds;

                if (frameTimer > frameRate)
                {
                    indexX++;
                    // Frames cycle from 0 to 14.
                    if (indexX >= 15)
                    {
                        indexX = 0;
                    }
                    // Any time past the frame duration is dropped when the timer resets.
                    frameTimer = 0;
                }

                // Example: with a 3 s interval, an Activer at 10 s reaches stage 2 after 13 s and
                // stage 3 after 16 s; stage 3 is the last.
                if(gameTime.TotalGameTime-dernierChangementStade > intervalStade)
                {
                    if (stadeCourant < 3)
                    {
                        stadeCourant++;
                        dernierChangementStade = gameTime.TotalGameTime;
                        // Each growth restarts the character's animation at frame 0 and replays
                        // the charge sound.
                        perso.gestionaireAnimation.FrameCourante = 0;
                        Monde.soundEffectPlayer.PlayBouleEnergie();
                    }
                }
            }

            // Before the first ChangerNiveau both counts are 0, so this fires on every call, and
            // with a zero tempCoolDown the cooldown below ends in the same call.
            if(nbFoisFait >= nbFoisAvantCoolDown)
            {
                coolDown = true;
                debutTempCoolDown = gameTime.TotalGameTime;
                nbFoisFait = 0;
            }
            if(coolDown)
            {
                // Example: a 31 s cooldown started at 100 s leaves 21 s at 110 s and ends at 131
                // s.
                if (gameTime.TotalGameTime >= debutTempCoolDown + tempCoolDown)
                {
                    coolDown = false;
                    debutTempCoolDown = TimeSpan.Zero;
                    TempRestantCoolDown = TimeSpan.Zero;
                }
                else
                {
                    TempRestantCoolDown = tempCoolDown - (gameTime.TotalGameTime - debutTempCoolDown);
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Point _positionEcran)
        {
            // Nothing is drawn until Activer has set a stage.
            if (stadeCourant > 0)
            {
                switch (stadeCourant)
                {
                    case 1:
                        // Each stage's offset centers its square on position + 48: 34 + 28/2, 20 +
                        // 56/2 and 5 + 86/2 all give 48.
                        rectangleAffichage.X = (int)perso.position.X + 34 - _positionEcran.X;
                        rectangleAffichage.Y = (int)perso.position.Y + 34 - _positionEcran.Y;
                        rectangleAffichage.Width = 28;
                        rectangleAffichage.Height = 28;

                        sourceRectangle.Width = 28;
                        sourceRectangle.Height = 28;
                        // Frames lie side by side on one row, so the frame at indexX starts at
                        // indexX times the frame width; the source Y stays 0.
                        sourceRectangle.X = indexX * sourceRectangle.Width;

                        // Drawn at half opacity with a fixed layer depth of 0.0006; stages 2 and 3
                        // use the same settings.
                        spriteBatch.Draw(GestionnaireTexture.sheetBouleEnergieStade1,
                                         rectangleAffichage,
                                         sourceRectangle,
                                         Color.White * 0.5f,
                                         0,
                                         Vector2.Zero,
                                         SpriteEffects.None,
                                         0.0006f);
                        break;
                    case 2:
                        rectangleAffichage.X = (int)perso.position.X + 20 - _positionEcran.X;
                        rectangleAffichage.Y = (int)perso.position.Y + 20 - _positionEcran.Y;
                        rectangleAffichage.Width = 56;
                        rectangleAffichage.Height = 56;

                        sourceRectangle.Width = 56;
                        sourceRectangle.Height = 56;
                        sourceRectangle.X = indexX * sourceRectangle.Width;

                        spriteBatch.Draw(GestionnaireTexture.sheetBouleEnergieStade2,
                                         rectangleAffichage,
                                         sourceRectangle,
                                         Color.White * 0.5f,
                                         0,
                                         Vector2.Zero,
                                         SpriteEffects.None,
                                         0.0006f);
                        break;
                    case 3:
                        rectangleAffichage.X = (int)perso.position.X + 5 - _positionEcran.X;
                        rectangleAffichage.Y = (int)perso.position.Y + 5 - _positionEcran.Y;
                        rectangleAffichage.Width = 86;
                        rectangleAffichage.Height = 86;

                        sourceRectangle.Width = 86;
                        sourceRectangle.Height = 86;
                        sourceRectangle.X = indexX * sourceRectangle.Width;

                        spriteBatch.Draw(GestionnaireTexture.sheetBouleEnergieStade3,
                                         rectangleAffichage,
                                         sourceRectangle,
                                         Color.White * 0.5f,
                                         0,
                                         Vector2.Zero,
                                         SpriteEffects.None,
                                         0.0006f);
                        break;
                }
            }
        }
    }
}
