#region File Description
//-----------------------------------------------------------------------------
// SauvegardeItemBonus.cs
//
// Classe de sauvegarde des item Bonus.
// Je pourrais sauvegarder directement cette classe, mais je pense que sa changerais
// selon les version si je modifie cette classe, c'est pourquoi j'en fait une pour ca.
//-----------------------------------------------------------------------------
#endregion
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

namespace Xbox360Deffender
{
    /// <summary>
    /// Holds only the data needed to save one bonus item, kept separate from the item class so
    /// saved data does not depend on that class.
    /// </summary>
    public class SauvegardeItemBonus
    {
        public TypeBonus typeBonus;
        public int value;
    }
}
