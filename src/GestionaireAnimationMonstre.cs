/*
 * Drives a monster's sprite-sheet animation. ChangerAnimation picks the sheet row from the
 * monster's direction, and the frame count, speed and square cell size from its type and state;
 * Update then steps one cell at a time on elapsed game time. When the last frame is passed,
 * VerrifierEtat decides whether the state loops, freezes on its last frame (Meurt to Mort, Toucher
 * to Stunt) or moves on (Apparait to Attente). The class writes straight into the Monstre's
 * sourceRectangle, rectangleAffichage, etat and disponible, so that state is shared with the
 * monster. ChangerAnimation must run after each change of state or direction and before Update,
 * since until then FrameTotal and the cell size are zero.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Graphics;


namespace Xbox360Deffender
{
    class GestionaireAnimationMonstre
    {
        #region Members
        /// <summary>
        /// Set by ChangerAnimation for each type and state; once FrameCourante reaches it, Update
        /// hands over to VerrifierEtat, so a value of 1 gives a single looping frame.
        /// </summary>
        public int FrameTotal;              //Nombre de frame dans le sheet.
        /// <summary>
        /// Column of the current cell; multiplied by dimention to give the source X.
        /// </summary>
        public int FrameCourante;           //Index numero de la frame courante.
        /// <summary>
        /// Read and cleared only when a Toucher animation ends: if set, the monster goes to Stunt
        /// instead of looping the hit animation.
        /// </summary>
        public bool stunt;                  //Permet de savoir si le monstre est stunt.

        /// <summary>
        /// Milliseconds per frame, recomputed from framePerSecond on every Update so a speed set by
        /// ChangerAnimation applies at once.
        /// </summary>
        private float frameRate = 0f;
        /// <summary>
        /// Milliseconds gathered since the last frame change; set back to 0, not reduced, when a
        /// frame advances.
        /// </summary>
        private float frameTimer = 0f;
        /// <summary>
        /// Overwritten by ChangerAnimation, so the starting 60 only holds until a table entry sets
        /// a value; entries that set nothing keep the previous speed.
        /// </summary>
        public float framePerSecond = 60;   //Rapidité de l'animation.

        /// <summary>
        /// Side in pixels of the square sheet cell (96, 128 or 160 in the tables below), used for
        /// width, height and the step between columns.
        /// </summary>
        private int dimention;              //Hauteur 
        /// <summary>
        /// Sheet row for the current direction, from 0 to 7; left as is when the direction is
        /// Aucune.
        /// </summary>
        private int indexY;                 //Index de la ligne d'animation.

        private Monstre monstre;            //Reference à la classe principale.

        #endregion

        #region Constructeur
        public GestionaireAnimationMonstre(Monstre _monstre)
        {
            // Only stores the monster; FrameTotal and dimention stay 0 until ChangerAnimation
            // runs.
            monstre = _monstre;
        }
        #endregion

        #region Methodes
        /// <summary>
        /// mise à jour de la gestion animation
        /// </summary>
        /// <param name="gameTime">game.time</param>
        public void Update(GameTime gameTime)
        {
            // No frames advance while the monster is Mort or Stunt, which leaves it on the frame
            // VerrifierEtat chose. The same holds while it is in CracheFeux or not ready.
            if (monstre.etat != EtatMonstre.Mort && monstre.etat != EtatMonstre.Stunt 
                && monstre.etat != EtatMonstre.CracheFeux
                && monstre.ready)
            {
                // Example: at 25 fps frameRate is 40 ms. With 16 ms updates the timer reads 16, 32
                // and 48, so the frame moves on the third update, every 48 ms rather than 40. A
                // framePerSecond of 0 gives an infinite frameRate, and the animation never
                // advances.
                frameRate = 1000 / framePerSecond;
                // Milliseconds is only the millisecond part of the elapsed TimeSpan, so whole
                // seconds of one long update are not counted.
                frameTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (frameTimer > frameRate)
                {
                    // Only one frame advances per update, however much time frameTimer has
                    // gathered.
                    FrameCourante++;

                    // Passing the last index hands control to VerrifierEtat, which wraps, freezes
                    // or changes state; the rectangle below is then built from whatever frame it
                    // left.
                    if (FrameCourante >= FrameTotal)
                        VerrifierEtat();
                    
                    frameTimer = 0;
                    // Example: frame 3 with 96-pixel cells on row 4 gives X 288 and Y 384. Y uses
                    // rectangleAffichage.Height, which ChangerAnimation sets equal to dimention.
                    monstre.sourceRectangle.X = FrameCourante * dimention;
                    monstre.sourceRectangle.Y = monstre.rectangleAffichage.Height * indexY;
                }
            }
        }


        /// <summary>
        /// Determine si change d'états.
        /// </summary>
        private void VerrifierEtat()
        {
            // Runs only from Update once FrameCourante has reached FrameTotal. Looping states go
            // back to frame 0 and set disponible; Decole, Land, Vole and CracheFeux have no case
            // and are left unchanged here.
            switch (monstre.etat)
            {
                #region Etat des monstres
                case EtatMonstre.Meurt:
                    // Steps back to the last frame (FrameTotal - 1 when the counter sat on
                    // FrameTotal). Update skips Mort, so the monster stays on that frame.
                    // ChangerAnimation is not called here, so the death sheet settings remain in
                    // place.
                    monstre.etat = EtatMonstre.Mort;
                    FrameCourante = FrameCourante -1;
                    // disponible is cleared only here and in Stunt; every looping state sets it
                    // back to true.
                    monstre.disponible = false;
                    break;
                case EtatMonstre.Mort:
                    break;
                case EtatMonstre.Marche:
                    FrameCourante = 0;
                    monstre.disponible = true;
                    break;
                case EtatMonstre.Attack:
                    FrameCourante = 0;
                    monstre.disponible = true;
                    break;
                case EtatMonstre.Apparait:
                    // Apparait plays once: switching to Attente and calling ChangerAnimation loads
                    // the idle table and resets the frame to 0, so the idle loop starts right
                    // after the spawn animation.
                    monstre.etat = EtatMonstre.Attente;
                    ChangerAnimation();
                    monstre.disponible = true;
                    break;
                case EtatMonstre.Spit:
                    FrameCourante = 0;
                    monstre.disponible = true;
                    break;
                case EtatMonstre.Toucher:
                    // The flag turns the end of a hit animation into a stun. Clearing it first
                    // means it acts only once, and the recursive call lands in the Stunt case,
                    // which freezes on the last frame.
                    if (stunt)
                    {
                        monstre.etat = EtatMonstre.Stunt;
                        stunt = false;
                        VerrifierEtat();
                    }
                    else
                    {
                        // Without the flag, the hit animation loops like the other looping states.
                        monstre.disponible = true;
                        FrameCourante = 0;
                    }
                    break;
                case EtatMonstre.Attente:
                    FrameCourante = 0;
                    monstre.disponible = true;
                    break;
                case EtatMonstre.Stunt:
                    monstre.disponible = false;
                    // Holds the last hit frame; since Update skips Stunt, the sprite stays frozen
                    // there until etat changes.
                    FrameCourante = FrameTotal - 1;
                    break;
                case EtatMonstre.Tir:
                    monstre.disponible = true;
                    FrameCourante = 0;
                    break;
                #endregion
            }

        }


        /// <summary>
        /// Changer le index ligne pour afficher la bonne ligne 
        /// d'animation.
        /// </summary>
        public void ChangerAnimation()
        {

            // Rows on the sheet by facing: Est 0, Nord 1, NordEst 2, NordOuest 3, Sud 4, SudEst 5,
            // SudOuest 6, Ouest 7.
            switch (monstre.direction)
            {
                case Direction.Nord:
                    indexY = 1;
                    break;
                case Direction.Sud:
                    indexY = 4;
                    break;
                case Direction.Est:
                    indexY = 0;
                    break;
                case Direction.Ouest:
                    indexY = 7;
                    break;
                case Direction.NordEst:
                    indexY = 2;
                    break;
                case Direction.NordOuest:
                    indexY = 3;
                    break;
                case Direction.SudOuest:
                    indexY = 6;
                    break;
                case Direction.SudEst:
                    indexY = 5;
                    break;
                // Aucune leaves indexY unchanged, so the monster keeps the row of its last
                // direction.
                case Direction.Aucune:
                    //RIEN
                    break;
            }
            // Looks up frame count, speed and cell size by type and state. A state with no case,
            // or with a case that sets nothing, keeps the previous animation's values, while the
            // rectangle and frame are still reset below. Examples are Mort everywhere, and
            // Apparait and Spit for most types.
            switch (monstre.type)
            {
                #region Monstre Orc
                case TypeDeMonstre.Orc:
                    switch (monstre.etat)
                    {

                        // Orc death uses 128-pixel cells against 96 for its other animations, so
                        // the display rectangle grows when it starts dying. With 13 frames at 15
                        // fps, a frame lasts about 67 ms and the whole death roughly 0.9 s.
                        case EtatMonstre.Meurt:
                            FrameTotal = 13;
                            framePerSecond = 15;
                            dimention = 128;
                            break;
                        // If this runs while Mort, the death values stay but the frame still goes
                        // back to 0 below.
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 25;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 13;
                            framePerSecond = 40;
                            dimention = 96;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                           
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        // Nine frames at 8 fps make a hit last about 1.1 s before VerrifierEtat
                        // loops it or turns it into Stunt.
                        case EtatMonstre.Toucher:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 9;
                            framePerSecond = 11;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre Demon
                // Demon uses 96-pixel cells for every state it sets.
                case TypeDeMonstre.Demon:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 12;
                            framePerSecond = 10;
                            dimention = 96;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 12;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 9;
                            framePerSecond = 32;
                            dimention = 96;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 9;
                            framePerSecond = 10;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre Skelet
                // Skelet shares its death, walk, attack and hit values with SwordSkelt; only the
                // idle entry differs.
                case TypeDeMonstre.Skelet:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 9;
                            framePerSecond = 18;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 10;
                            framePerSecond = 25;
                            dimention = 96;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 7;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre GreenZombie
                case TypeDeMonstre.GreenZombie:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 6;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 11;
                            framePerSecond = 15;
                            dimention = 96;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 9;
                            framePerSecond = 9;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre IceTroll
                // IceTroll and LavaTroll use the same table, including a 13-frame Tir animation
                // that VerrifierEtat loops back to frame 0.
                case TypeDeMonstre.IceTroll:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            // Seventeen frames at 13 fps make this death last about 1.3 s, the
                            // longest in these tables.
                            FrameTotal = 17;
                            framePerSecond = 13;
                            dimention = 96;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            // At 3 fps each walking frame holds for about a third of a second.
                            framePerSecond = 3;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 13;
                            framePerSecond = 28;
                            dimention = 96;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 8;
                            framePerSecond = 7;
                            dimention = 96;
                            break;
                        case EtatMonstre.Tir:
                            FrameTotal = 13;
                            framePerSecond = 18;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre LavaTroll
                case TypeDeMonstre.LavaTroll:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 17;
                            framePerSecond = 13;
                            dimention = 96;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 3;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 13;
                            framePerSecond = 28;
                            dimention = 96;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 8;
                            framePerSecond = 7;
                            dimention = 96;
                            break;
                        case EtatMonstre.Tir:
                            FrameTotal = 13;
                            framePerSecond = 18;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre Mummy
                // Mummy matches SwordSkelt except for its 11-frame death and its idle entry.
                case TypeDeMonstre.Mummy:
                        switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 11;
                            framePerSecond = 9;
                            dimention = 96;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 9;
                            framePerSecond = 18;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 10;
                            framePerSecond = 25;
                            dimention = 96;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 7;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 7;
                            framePerSecond = 6;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre MushyMan
                // MushyMan sets only Marche, Apparait and Attente; its death, hit and attack keep
                // whatever was set before. It lists every remaining state with no action.
                case TypeDeMonstre.MushyMan:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 15;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            //Ne rien faire.
                            break;                 
                        case EtatMonstre.Apparait:
                            // Seven frames at 6 fps make the spawn last about 1.2 s before
                            // VerrifierEtat switches to Attente.
                            FrameTotal = 7;
                            framePerSecond = 6;
                            dimention = 96;
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Attente:
                            // A single frame at 1 fps: about once a second the counter reaches
                            // FrameTotal and VerrifierEtat sends it back to 0, so the sprite stays
                            // still.
                            FrameTotal = 1;
                            framePerSecond = 1;
                            dimention = 96;
                            break;
                            //Etat des obstacles
                        case EtatMonstre.Stunt:
                            break;
                        case EtatMonstre.Decole:
                            break;
                        case EtatMonstre.Land:
                            break;
                        case EtatMonstre.Vole:
                            break;
                        case EtatMonstre.CracheFeux:
                            break;
                        case EtatMonstre.Tir:
                            break;
                    }
                    break;
                
                #endregion

                #region Monstre Ogre
                // Ogre death and attack use 128-pixel cells while its other states use 96, so the
                // display rectangle changes size between these states.
                case TypeDeMonstre.Ogre:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 11;
                            framePerSecond = 15;
                            dimention = 128;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 18;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 11;
                            framePerSecond = 25;
                            dimention = 128;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 13;
                            framePerSecond = 11;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre RedSpyder
                // RedSpyder runs its hit and idle loops at the same 10 fps over 9 frames.
                case TypeDeMonstre.RedSpyder:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 11;
                            framePerSecond = 15;
                            dimention = 96;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 18;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 9;
                            framePerSecond = 25;
                            dimention = 96;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 9;
                            framePerSecond = 10;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 9;
                            framePerSecond = 10;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre RedZombie
                // RedZombie uses the same values as GreenZombie for every state.
                case TypeDeMonstre.RedZombie:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 6;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 11;
                            framePerSecond = 15;
                            dimention = 96;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 9;
                            framePerSecond = 9;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre SwordSkelt
                case TypeDeMonstre.SwordSkelt:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 9;
                            framePerSecond = 18;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 10;
                            framePerSecond = 25;
                            dimention = 96;
                            break;                 
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 7;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 7;
                            framePerSecond = 6;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                #region Monstre DragonRouge
                // Dragons use 160-pixel cells and add take-off (Decole), flight (Vole) and landing
                // (Land) animations. They have no Apparait case, so a spawning dragon keeps the
                // previous values.
                case TypeDeMonstre.DragonRouge:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 11;
                            framePerSecond = 9;
                            dimention = 160;
                            // Entering the death animation also sets terminer on the dragon's
                            // flame object; the other two dragon tables do the same.
                            monstre.flame.terminer = true; ;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            // This dragon walks over 9 frames, the white and blue ones over 8.
                            FrameTotal = 9;
                            framePerSecond = 16;
                            dimention = 160;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 9;
                            framePerSecond = 20;
                            dimention = 160;
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment.
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 7;
                            framePerSecond = 9;
                            dimention = 160;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 9;
                            framePerSecond = 7;
                            dimention = 160;
                            break;

                        case EtatMonstre.Decole:
                            FrameTotal = 9;
                            framePerSecond = 12;
                            dimention = 160;
                            break;
                        case EtatMonstre.Land:
                            FrameTotal = 9;
                            framePerSecond = 12;
                            dimention = 160;
                            break;
                        case EtatMonstre.Vole:
                            FrameTotal = 9;
                            framePerSecond = 9;
                            dimention = 160;
                            break;
                    }
                    break;
                #endregion

                #region Monstre DragonBlanc
                case TypeDeMonstre.DragonBlanc:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 11;
                            framePerSecond = 9;
                            dimention = 160;
                            monstre.flame.terminer = true; ;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 16;
                            dimention = 160;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 9;
                            framePerSecond = 20;
                            dimention = 160;
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment.
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 7;
                            framePerSecond = 9;
                            dimention = 160;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 9;
                            framePerSecond = 7;
                            dimention = 160;
                            break;

                        case EtatMonstre.Decole:
                            FrameTotal = 9;
                            framePerSecond = 12;
                            dimention = 160;
                            break;
                        case EtatMonstre.Land:
                            FrameTotal = 9;
                            framePerSecond = 12;
                            dimention = 160;
                            break;
                        case EtatMonstre.Vole:
                            FrameTotal = 9;
                            framePerSecond = 9;
                            dimention = 160;
                            break;
                    }
                    break;
                #endregion

                #region Monstre DragonBleu
                case TypeDeMonstre.DragonBleu:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            // This death runs at 8 fps, against 9 for the other two dragons.
                            FrameTotal = 11;
                            framePerSecond = 8;
                            dimention = 160;
                            monstre.flame.terminer = true; ;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 16;
                            dimention = 160;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 9;
                            framePerSecond = 20;
                            dimention = 160;
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment.
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 7;
                            framePerSecond = 9;
                            dimention = 160;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 9;
                            framePerSecond = 7;
                            dimention = 160;
                            break;

                        case EtatMonstre.Decole:
                            FrameTotal = 9;
                            framePerSecond = 12;
                            dimention = 160;
                            break;
                        case EtatMonstre.Land:
                            FrameTotal = 9;
                            framePerSecond = 12;
                            dimention = 160;
                            break;
                        case EtatMonstre.Vole:
                            FrameTotal = 9;
                            framePerSecond = 9;
                            dimention = 160;
                            break;
                    }
                    break;
                #endregion

                #region Monstre ArcherSkelet

                // ArcherSkelet is the only non-troll type with a Tir animation.
                case TypeDeMonstre.ArcherSkelet:
                    switch (monstre.etat)
                    {
                        case EtatMonstre.Meurt:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Mort:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Marche:
                            FrameTotal = 8;
                            framePerSecond = 16;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attack:
                            FrameTotal = 9;
                            framePerSecond = 23;
                            dimention = 96;
                            break;
                        case EtatMonstre.Apparait:
                            //Ne rien faire.
                            break;
                        case EtatMonstre.Spit:
                            //Ne rien faire pour le moment. 
                            break;
                        case EtatMonstre.Toucher:
                            FrameTotal = 7;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Attente:
                            FrameTotal = 9;
                            framePerSecond = 8;
                            dimention = 96;
                            break;
                        case EtatMonstre.Tir:
                            // Thirteen frames at 28 fps give about 0.46 s per shot loop.
                            FrameTotal = 13;
                            framePerSecond = 28;
                            dimention = 96;
                            break;
                    }
                    break;
                #endregion

                // Types without a table keep all previous values; the rectangle and frame reset
                // below still happen.
                default:
                    //Ne rien faire encore.
                    break;
               
            }

            // The sheet is a grid of square cells: width and height both take dimention, and the
            // row offset is dimention times indexY. Example: a dragon facing Ouest is on row 7, so
            // Y = 160 * 7 = 1120.
            monstre.sourceRectangle.Width = dimention;
            monstre.sourceRectangle.Height = dimention;
            monstre.sourceRectangle.X = 0;
            monstre.sourceRectangle.Y = dimention * indexY;

            // The display rectangle takes the same size, which is why Update can use its Height as
            // the row step.
            monstre.rectangleAffichage.Width = dimention;
            monstre.rectangleAffichage.Height = dimention;

            // Restarting at frame 0 means that calling this method on every update would hold the
            // animation on its first frame. It belongs only where the state or direction changes.
            FrameCourante = 0;
        }
        #endregion
    }
}
