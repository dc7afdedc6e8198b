/*
 * Plays a character's sprite-sheet animation. ChangerAnimation picks the sheet row from the
 * direction, or row 0 during Tornade, and takes the frame count, speed and square cell size from
 * the character's type and state, then restarts at frame 0. Update, called each tick, advances one
 * frame once enough milliseconds have built up and moves the source rectangle across the sheet.
 * Update only uses what ChangerAnimation last set, so a new state or direction shows once
 * ChangerAnimation runs. Both methods read and write the Personnage given to the constructor,
 * including its etat, disponible and rectangles.
 */
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class GestionaireAnimation
    {
        /// <summary>
        /// Frame count of the current strip; FrameCourante is the zero-based frame shown, and
        /// Update keeps it below this count.
        /// </summary>
        public int FrameTotal;
        public int FrameCourante;
        /// <summary>
        /// Stays 60 until ChangerAnimation sets a per-state value; states with an empty or missing
        /// case keep whatever value the previous state left.
        /// </summary>
        public float framePerSecond = 60;
        Personnage perso;
        /// <summary>
        /// Side of the square sheet cell in pixels, used both as the cell size and as the step
        /// between frames and between rows.
        /// </summary>
        int dimention;
        int indexY;
        float frameRate = 0;
        /// <summary>
        /// Milliseconds added up since the last frame advance.
        /// </summary>
        float frameTimer = 0;

        public GestionaireAnimation(Personnage _perso)
        {
            perso = _perso;
        }

        public void Update(GameTime gameTime)
        {
            // Milliseconds per frame, recomputed each tick so a new framePerSecond takes effect at
            // once; 18 fps gives about 55.6 ms.
            frameRate = 1000 / framePerSecond;
            // Milliseconds is the whole-millisecond part of the elapsed time.
            frameTimer += gameTime.ElapsedGameTime.Milliseconds;
            // The timer is reset to zero rather than reduced by frameRate, so leftover time is
            // dropped. At 18 fps with 16 ms ticks the sum reaches 64 ms before passing 55.6, which
            // gives one frame every four ticks.
            if (frameTimer > frameRate)
            {
                FrameCourante++;
                // Applied before the end-of-strip test, so the clamped index is the one checked
                // and drawn.
                VerrifierEtat();
                if (FrameCourante >= FrameTotal)
                {
                    // A finished Meurt strip turns into Mort. The death time is recorded, the
                    // index steps back to the last frame so that frame stays drawn, and the
                    // character is marked unavailable.
                    if (perso.etat == EtatPersonnage.Meurt)
                    {
                        perso.etat = EtatPersonnage.Mort;
                        perso.debutMort = gameTime.TotalGameTime;
                        FrameCourante--;
                        perso.disponible = false;
                    }
                    else
                    {
                        // Other states loop. A finished cycle marks the character available again
                        // unless the player's menu is visible or the state is PlaceParcho.
                        FrameCourante = 0;
                        if (!perso.player.menuPlayer.visible && perso.etat != EtatPersonnage.PlaceParcho) perso.disponible = true;
                    }
                }
                // Runs once per frame advance, so each footstep sound plays once per walk cycle.
                VeriffierMarcheSound();
                frameTimer = 0;
                // Example: a Guerrier Attack cell is 128, so frame 5 on row 2 gives X 640 and Y
                // 256. This works because ChangerAnimation made rectangleAffichage.Height equal to
                // dimention.
                perso.sourceRectangle.X = FrameCourante * dimention;
                perso.sourceRectangle.Y = perso.rectangleAffichage.Height * indexY;
            }
        }

        /// <summary>
        /// While a Cast is still charging, the frame is capped at 6. Frame 6 repeats until
        /// lanceurBouleEnergie.charging clears, and the rest of the strip then plays.
        /// </summary>
        private void VerrifierEtat()
        {
            if (perso.etat == EtatPersonnage.Cast && perso.lanceurBouleEnergie.charging)
            {
                if (FrameCourante > 6)
                    FrameCourante = 6;
            }
        }

        /// <summary>
        /// Footsteps while walking: the right foot sounds on frame 2. The left foot sounds on frame
        /// 6 of the 8-frame Archer and Mage walks and on frame 7 of the 12-frame Guerrier walk;
        /// other types stay silent.
        /// </summary>
        private void VeriffierMarcheSound()
        {
            if (perso.etat == EtatPersonnage.Marche)
            {
                switch (perso.type)
                {
                    case TypePerso.Archer:
                        if (FrameCourante == 2) Monde.soundEffectPlayer.PlayWalkRight();
                        if (FrameCourante == 6) Monde.soundEffectPlayer.PlayWalkLeft();
                        break;
                    case TypePerso.Guerrier:
                        if (FrameCourante == 2) Monde.soundEffectPlayer.PlayWalkRight();
                        if (FrameCourante == 7) Monde.soundEffectPlayer.PlayWalkLeft();
                        break;
                    case TypePerso.Mage:
                        if (FrameCourante == 2) Monde.soundEffectPlayer.PlayWalkRight();
                        if (FrameCourante == 6) Monde.soundEffectPlayer.PlayWalkLeft();
                        break;
                }
            }
        }

        /// <summary>
        /// Sets row, strip length, speed and cell size, then resizes both rectangles and restarts
        /// at frame 0. frameTimer is not reset, so time already built up counts toward the first
        /// advance.
        /// </summary>
        public void ChangerAnimation()
        {
            // Tornade uses row 0 whatever the direction.
            if (perso.etat == EtatPersonnage.Tornade)
            {
                indexY = 0;
            }
            else
            {
                // Eight rows, one per direction: Est 0, Nord 1, NordEst 2, NordOuest 3, Sud 4,
                // SudEst 5, SudOuest 6, Ouest 7. Aucune keeps the previous row.
                switch (perso.direction)
                {
                    case Direction.Nord: indexY = 1;
                        break;

                    case Direction.Sud: indexY = 4;
                        break;

                    case Direction.Est: indexY = 0;
                        break;

                    case Direction.Ouest: indexY = 7;
                        break;

                    case Direction.NordEst: indexY = 2;
                        break;

                    case Direction.NordOuest: indexY = 3;
                        break;

                    case Direction.SudOuest: indexY = 6;
                        break;

                    case Direction.SudEst: indexY = 5;
                        break;
                    case Direction.Aucune:
                        break;
                }
            }
            // Empty cases, and states with no case such as Mort, leave FrameTotal, framePerSecond
            // and dimention as they were.
            switch (perso.type)
            {
                case TypePerso.Archer:
                    switch (perso.etat)
                    {
                        case EtatPersonnage.Attack:
                            break;

                        case EtatPersonnage.Marche:
                            FrameTotal = 8;
                            framePerSecond = 18;
                            dimention = 96;
                            break;

                        case EtatPersonnage.PretCombat:
                            break;

                        case EtatPersonnage.Attente:
                            FrameTotal = 9;
                            framePerSecond = 15;
                            dimention = 96;
                            break;

                        case EtatPersonnage.Course:
                            break;

                        case EtatPersonnage.Tir:
                            FrameTotal = 13;
                            framePerSecond = 36;
                            dimention = 96;
                            break;

                        case EtatPersonnage.Arreter:
                            break;

                        case EtatPersonnage.Toucher:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;

                        case EtatPersonnage.Apparait:
                            break;

                        // Death strips use 128 cells while most Archer and Mage strips use 96, so
                        // the cell size changes with the state.
                        case EtatPersonnage.Meurt:
                            FrameTotal = 13;
                            framePerSecond = 9;
                            dimention = 128;
                            break;

                        case EtatPersonnage.Mort:
                            break;

                        case EtatPersonnage.Multifleche:
                            FrameTotal = 13;
                            framePerSecond = 90;
                            dimention = 96;
                            break;
                    }
                    break;

                case TypePerso.Guerrier:
                    switch (perso.etat)
                    {
                        case EtatPersonnage.Attack:
                            FrameTotal = 12;
                            framePerSecond = 36;
                            dimention = 128;
                            break;

                        case EtatPersonnage.Marche:
                            FrameTotal = 12;
                            framePerSecond = 26;
                            dimention = 96;
                            break;

                        case EtatPersonnage.PretCombat:
                            break;

                        case EtatPersonnage.Attente:
                            FrameTotal = 12;
                            framePerSecond = 13;
                            dimention = 96;
                            break;

                        case EtatPersonnage.Course:
                            break;

                        case EtatPersonnage.Tir:
                            break;
                        case EtatPersonnage.AttackRapide:
                            FrameTotal = 12;
                            framePerSecond = 90;
                            dimention = 128;
                            break;

                        case EtatPersonnage.Toucher:
                            FrameTotal = 12;
                            framePerSecond = 16;
                            dimention = 128;
                            break;

                        case EtatPersonnage.Apparait:
                            break;

                        case EtatPersonnage.Meurt:
                            FrameTotal = 13;
                            framePerSecond = 9;
                            dimention = 128;
                            break;

                        case EtatPersonnage.Mort:
                            break;

                        case EtatPersonnage.Tornade:
                            FrameTotal = 8;
                            dimention = 128;
                            framePerSecond = 25;
                            break;
                    }
                    break;

                case TypePerso.Mage:
                    switch (perso.etat)
                    {
                        case EtatPersonnage.Attack:
                            framePerSecond = 36;
                            dimention = 96;
                            FrameTotal = 13;
                            break;

                        case EtatPersonnage.Marche:
                            framePerSecond = 18;
                            dimention = 96;
                            FrameTotal = 8;
                            break;

                        case EtatPersonnage.PretCombat:
                            break;

                        case EtatPersonnage.Attente:
                            framePerSecond = 8;
                            dimention = 96;
                            FrameTotal = 8;
                            break;

                        case EtatPersonnage.Course:
                            break;

                        case EtatPersonnage.Cast:
                            framePerSecond = 30;
                            dimention = 96;
                            FrameTotal = 13;
                            break;

                        case EtatPersonnage.Arreter:
                            break;

                        case EtatPersonnage.Toucher:
                            framePerSecond = 8;
                            dimention = 96;
                            FrameTotal = 9;
                            break;

                        case EtatPersonnage.Apparait:
                            break;

                        case EtatPersonnage.Meurt:
                            framePerSecond = 8;
                            dimention = 128;
                            FrameTotal = 13;
                            break;

                        case EtatPersonnage.Mort:
                            break;
                    }
                    break;
            }
            // Both rectangles are sized to the cell. Example: an Archer in Meurt facing Ouest gets
            // 128 by 128 cells starting at Y 896.
            perso.sourceRectangle.Width = dimention;
            perso.sourceRectangle.Height = dimention;
            perso.sourceRectangle.X = 0;
            perso.sourceRectangle.Y = dimention * indexY;
            perso.rectangleAffichage.Width = dimention;
            perso.rectangleAffichage.Height = dimention;
            FrameCourante = 0;
        }
    }
}
