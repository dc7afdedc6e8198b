/*
 * Tracks a timed effect that can sit in a pool. Load resets it to the Debut state. Update does
 * nothing until etat has left Debut; then it records a start time, raises faitEffet on each
 * interval tick, and sets etat to Terminer once TempEffet has passed. In this class, Update only
 * ever sets faitEffet to true, and Load is the only place that clears it.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Xbox360Deffender
{
    public class EffetTemp:IPoolable
    {
        public TypeEffetTemp type;
        public TimeSpan TempEffet;
        public TimeSpan IntervalEffet;

        public TimeSpan DebutEffet;
        public TimeSpan DernierAppel;
        public EtatEffetTemp etat;

        public float Valeur;

        public bool faitEffet;

        public EffetTemp()
        {
            inUse = false;
        }
        public void Load(TypeEffetTemp _type, TimeSpan _tempEffet, TimeSpan _IntervalEffet, float _valeur)
        {
            type=_type;
            TempEffet=_tempEffet; 
            IntervalEffet=_IntervalEffet;
            DebutEffet = TimeSpan.Zero;
            DernierAppel = TimeSpan.Zero;
            etat = EtatEffetTemp.Debut;
            Valeur = _valeur; 
            faitEffet = false;
        }

        #region IPoolable Membres

        /// <summary>
        /// Only clears inUse to hand the object back to the pool; the other fields keep their
        /// values until the next Load.
        /// </summary>
        public void Dispose()
        {
            inUse = false;
        }

        private bool inUse;

        public void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            if (!(etat == EtatEffetTemp.Debut))
            {
                // TimeSpan.Zero marks an unset start, so the first active Update takes the game
                // clock as the start.
                if (DebutEffet == TimeSpan.Zero)
                {
                    DebutEffet = gameTime.TotalGameTime;
                }
                ///Si IntervalEffet == TimeSpan.Zero alors l'effet se répete pas sinon se répete
                if (DernierAppel == TimeSpan.Zero && IntervalEffet != TimeSpan.Zero)
                {
                    DernierAppel = gameTime.TotalGameTime;
                    faitEffet = true;

                }
                else if (IntervalEffet != TimeSpan.Zero)
                {
                    // With TempEffet 3 s and IntervalEffet 1 s starting at 10 s, ticks fall at 10,
                    // 11, 12 and 13 s. At 13 s, the tick and the end check both pass in the same
                    // call.
                    if (gameTime.TotalGameTime >= (DernierAppel + IntervalEffet))
                    {
                        DernierAppel = gameTime.TotalGameTime;
                        faitEffet = true;
                    }
                }

                // When IntervalEffet is zero, faitEffet is never raised, and the effect only
                // measures its duration.
                if (gameTime.TotalGameTime >= (DebutEffet + TempEffet))
                {
                    etat = EtatEffetTemp.Terminer;

                }
            }

        }

        public bool InUse
        {
            get { return inUse; }
            set { inUse = value; }
        }

        #endregion
    }
}
