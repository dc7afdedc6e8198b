/*
 * Carries one hit's damage amount and head-shot flag, plus an availability flag. The parameterless
 * constructor and Dispose set that flag to true and Load leaves it untouched, so one instance can
 * be refilled and reused.
 */
using Microsoft.Xna.Framework;

namespace Xbox360Deffender
{
    public class Degat
    {
        public int nbDegatNormaux;
        public bool isHeadShot;
        private bool disponible;
        public Degat()
        {
            disponible = true;
        }
        public void Load(int _nbDegatNormaux, bool _isHeadShot)
        {
            nbDegatNormaux = _nbDegatNormaux;
            isHeadShot = _isHeadShot;
        }
        public Degat(int _nbDegatNormaux, bool _isHeadShot)
        {
            nbDegatNormaux = _nbDegatNormaux;
            isHeadShot = _isHeadShot;
        }

        public bool Disponible
        {
            get { return disponible; }
            set { disponible = value; }
        }

        public void Dispose()
        {
            disponible = true;
        }
    }
}
