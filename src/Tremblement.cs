/*
 * Implements a levelled area spell. ChangerNiveau learns and strengthens it. Activer drops a
 * square damage zone carrying a stun effect around the character, using the shared pool and combat
 * manager. Update runs the aura animation and the cooldown timer, and Draw renders the aura. Uses
 * are counted in nbFoisFait; once they reach nbFoisAvantCoolDown, Update starts a cooldown lasting
 * tempCoolDown of game time and keeps TempRestantCoolDown current. ChangerNiveau must run before
 * Activer, since the area size and effetTemp are set only at level 1.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Xbox360Deffender
{
    public class Tremblement
    {
        private Personnage perso;
        private int largeurHauteur;
        //utilisé pour connaittre le niveau du sort
        public int niveau;
        //utilisé pour connaittre le nombre de fois que le sort peux être fait avant de partir en coolDown
        public int nbFoisAvantCoolDown;
        public TimeSpan tempCoolDown;

        //utilisé pour le cool down
        public TimeSpan debutTempCoolDown;
        public bool coolDown;
        public int nbFoisFait;

        //effet temp que le sort possédera
        public EffetTemp effetTemp;

        //pour l'animation
        private int indexX;
        private Rectangle rectangleAffichage;
        private Rectangle sourceRectangle;
        public bool animationTerminer = true;
        public float framePerSecond = 70;
        private float frameRate = 0.0f;
        private float frameTimer = 0.0f;

        //pour l'info bulle
        public bool learned;
        public TimeSpan TempRestantCoolDown;
        public List<string> listInfo;

        //pour l'activation
        private Rectangle rectangleZoneDegat = new Rectangle();
        private ZoneDegat zoneDegatTest;
        private Degat DegatTest;
        private Point p;
        private EffetTemp effetTempTest;

        public Tremblement (Personnage _perso)
        {
            //perso
            perso = _perso;

            //pour l'animation
            rectangleAffichage = new Rectangle(0, 0, 128, 128);
            sourceRectangle = new Rectangle(0, 288, 128, 128);

            //info
            niveau = 0;
            learned = false;
            if (Utils.isFrench)
                RemplirInfoFR();
            else
                RemplirInfoEn();
        }

        private void RemplirInfoEn()
        {
            listInfo = new List<string>(6);
            listInfo.Add("Earthquake");
            listInfo.Add("Stunt and hit near");
            listInfo.Add("monster.");
            listInfo.Add("1 shot for level 1.");
            listInfo.Add("+ 1 shot by 2 level.");
            listInfo.Add("Cool Down 30 sec.");
        }

        private void RemplirInfoFR()
        {
            listInfo = new List<string>(6);
            listInfo.Add("Tremblement");
            listInfo.Add("Stunt et blesse les");
            listInfo.Add("monstres proches.");
            listInfo.Add("1 fois pour niveau 1.");
            listInfo.Add("+ 1 fois par 2 niveau.");
            listInfo.Add("Temps Cool Down 30 sec.");
        }

        public void ChangerNiveau ()
        {
            // Level 1 sets the base values: a 110-pixel square, a 30 s cooldown, one use and a 3 s
            // stun template. Later levels add 2 pixels, plus one use on every even level.
            niveau++;
            //initialisation des variables
            if (niveau == 1)
            {
                learned = true;
                largeurHauteur = 110;
                tempCoolDown = TimeSpan.FromSeconds(30);
                nbFoisAvantCoolDown = 1;
                nbFoisFait = 0;
                coolDown = false;
                effetTemp = new EffetTemp();
                effetTemp.Load(TypeEffetTemp.Stunt, TimeSpan.FromSeconds(3), TimeSpan.Zero, 0);
            }

            else //monter des differentes variables
            {
                largeurHauteur += 2;

                if (niveau % 2 == 0)
                    this.nbFoisAvantCoolDown++;
            }

            // A running cooldown is cleared, so levelling up makes the spell usable at once.
            if (coolDown == true)
            {
                this.StopCoolDown();
            }

            // Each level adds one second through the Seconds component. Level 1 ends at 31 s;
            // level 2 gives 32 s, a 112-pixel area and two uses.
            this.tempCoolDown = TimeSpan.FromSeconds(this.tempCoolDown.Seconds + 1);
            RemplirInfo();

        }

        private void RemplirInfo()
        {
            if (Utils.isFrench)
            {
                listInfo[3] = Utils.GetStringChiffre(this.nbFoisAvantCoolDown) + " fois.";
                listInfo[5] = "Temps Cool Down " + (Utils.GetStringChiffre(this.tempCoolDown.Seconds)) + " sec.";
            }
            else
            {
                listInfo[3] = Utils.GetStringChiffre(this.nbFoisAvantCoolDown) + " shot.";
                listInfo[5] = "Cool Down " + (Utils.GetStringChiffre(this.tempCoolDown.Seconds)) + " sec.";
            }
        }

        public void StopCoolDown()
        {
            coolDown = false;
            debutTempCoolDown = TimeSpan.Zero;
            TempRestantCoolDown = TimeSpan.Zero;
        }

        /// <summary>
        /// Activer itself does not test coolDown or learned; it counts the use and restarts the
        /// aura animation.
        /// </summary>
        public void Activer()
        {
            nbFoisFait++;

            indexX = 0;
            animationTerminer = false;

            //crée le rectangle de la zone de dégât
            p.X = perso.pointCentrale.X - this.largeurHauteur / 2;
            p.Y = perso.pointCentrale.Y - this.largeurHauteur / 2;
            // The square is centred on the character: with 110 pixels its corner sits 55 pixels up
            // and left of pointCentrale.
            rectangleZoneDegat.Location = p;
            rectangleZoneDegat.Width = this.largeurHauteur;
            rectangleZoneDegat.Height = this.largeurHauteur;

            DegatTest = perso.CalculDegatGuerrier(); //utilisé aussi en temps que Attaque
            zoneDegatTest = Monde.objectPool.GetZoneDegat();
            zoneDegatTest.Load(rectangleZoneDegat, DegatTest, false, perso.player.playerIndex);
            // A pooled copy of the effect template is attached, so each zone carries its own
            // EffetTemp and the template stays unchanged for the next cast.
            effetTempTest = Monde.objectPool.GetEffetTemp();
            effetTempTest.Load(effetTemp.type, effetTemp.TempEffet, effetTemp.IntervalEffet, effetTemp.Valeur);
            zoneDegatTest.listEffetTemp.Add(effetTempTest);
            Monde.gestionnaireZoneCombat.AjouterZoneDegatJoueur(zoneDegatTest, perso.player.zoneCourante);

        }

        public void Update(GameTime gameTime)
        {
            if (!animationTerminer)
            {
                #region animation
                // 70 frames per second is about 14.3 ms per step, and the aura stops animating
                // once indexX reaches 12.
                frameRate = 1000.0f / framePerSecond;
                frameTimer += gameTime.ElapsedGameTime.Milliseconds;

                if (frameTimer > frameRate)
                {
                    indexX++;
                    if (indexX >= 12)
                    {
                        animationTerminer = true;
                    }
                }
                #endregion
            }

            // The check runs on every update, so the cooldown starts on the first Update after the
            // last allowed use, timed from that update's TotalGameTime.
            if (nbFoisFait >= nbFoisAvantCoolDown)
            {
                coolDown = true;
                debutTempCoolDown = gameTime.TotalGameTime;
                nbFoisFait = 0;
            }

            if (coolDown == true)
            {
                // Example: a 31 s cooldown started at 100 s shows 21 s left at 110 s and ends at
                // 131 s.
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

        public void Draw(SpriteBatch spriteBatch, Point _posititonEcran)
        {
            //pour l'affichage ainsi que l'animation de l'aura
            p.X = perso.pointCentrale.X - 128/2 - _posititonEcran.X;
            p.Y = perso.pointCentrale.Y - 128/2 - _posititonEcran.Y;
            // The 128x128 aura is centred on pointCentrale in screen space, drawn unscaled at
            // 0.0005 above the character's own depth value.
            rectangleAffichage.Location = p;
            sourceRectangle.X = indexX * 128;

            spriteBatch.Draw(GestionnaireTexture.SheetAura, rectangleAffichage, sourceRectangle, Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, perso.ettageAffichage + 0.0005f);

        }
    }
}
