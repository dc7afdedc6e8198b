/*
 * Carries one damage area, made of a rectangle, damage, a single-target flag and the owning
 * player, as a poolable object: Load fills it for reuse, and Dispose hands it back by clearing
 * InUse.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class ZoneDegat : IPoolable
    {
        public Rectangle rectangle;
        public Degat degat;
        public bool cibleUnique;
        public List<EffetTemp> listEffetTemp;
        public PlayerIndex playerIndex;

        private bool inUse;

        public ZoneDegat()
        {
            rectangle = new Rectangle(0, 0, 0, 0);           
            listEffetTemp = new List<EffetTemp>();
            degat = new Degat();
        }
        /// <summary>
        /// Writes into the existing rectangle and degat rather than keeping the caller's objects,
        /// so later changes to the arguments do not reach this area; listEffetTemp is left as it
        /// was.
        /// </summary>
        public void Load(Rectangle _rectangle, Degat _degat, bool _cibleUnique,PlayerIndex _playerIndex)
        {
            playerIndex = _playerIndex;
            rectangle.Width = _rectangle.Width;
            rectangle.Height = _rectangle.Height;
            rectangle.Location = _rectangle.Location;
            degat.Load(_degat.nbDegatNormaux, _degat.isHeadShot);
            cibleUnique = _cibleUnique;
        }
        #region IPoolable Members

        public bool InUse
        {
            get
            {
                return inUse;
            }
            set
            {
                inUse = value;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Resets only the damage count and the flag; the rectangle and the other fields keep their
        /// old values until the next Load.
        /// </summary>
        public void Dispose()
        {
            degat.nbDegatNormaux = 0;
            inUse = false;
        }

        #endregion
    }
}
