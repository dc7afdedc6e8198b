/*
 * Shows one floating damage label. Load sets its text, start time and position and marks it in
 * use. Each Update moves it up and to the left, and once a second has passed since the start time
 * it clears the in-use flag so the object can be loaded again.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Xbox360Deffender
{
    public class AfficheurDegats
    {
        public string valeur;
        public TimeSpan tempDebut;
        public Vector2 position;
        bool inUse;
        public bool InUse
        {
            get { return inUse; }
            set { inUse = value; }
        }

        public AfficheurDegats()
        {

        }

        public void Load(string _valeur, TimeSpan _tempDebut, Vector2 _position)
        {
            valeur = _valeur;
            tempDebut = _tempDebut;
            position = _position;

            inUse = true;
        }
        

        public void Update(GameTime gameTime)
        {
            // The label still moves on the frame that releases it, because the movement is not
            // skipped after Dispose.
            if (tempDebut + TimeSpan.FromSeconds(1) <= gameTime.TotalGameTime)
            {
                Dispose();
            }
            position.X -= .5f;
            position.Y -= .2f;
        }

        private void Dispose()
        {
            inUse = false;
        }

    }
}
