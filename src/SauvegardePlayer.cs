/*
 * Holds one saved character's progress, stat points, consumables, base stats, spell levels and
 * name, plus nested upgrade and inventory records. The constructor creates those nested records so
 * they are never null after construction, and SetNewPlayer fills starting values for a fresh
 * character from type, which must be set before that call.
 */
namespace Xbox360Deffender
{
    public class SauvegardePlayer
    {
        public bool newPerso;
        public int meilleurFacteurDiff = 1;
        public int bossCourrant = 1;
        public int orTotal = 0;
        public TypePerso type;
        public int nbPtStatPrincipal = 0, nbPtCompetance = 0, nbPtStatDef = 0, nbPtStatAttack = 0;
        public int nbParchoCactus = 0, nbParchoTronc = 0, nbParchoColonne = 0, nbParchoBaril = 0;
        public int nbPotionSointPetite = 0, nbPotionSoin = 0, nbPotionResurec = 0, nbPotionStopCoolDown = 0;

        public int Level = 0;
        public bool statPrincipalDroped = false;
        public bool statSecondaireDroped = false;
        public bool competanceDroped = false;
        public float poucentageDrop = 99;
        public int nbMonstreToDrop = 10;
        public int VieMAximumBase;
        public int vitaliteBase;
        public int ForceBase = 0;
        public int DexBase = 0;
        public int IntelBase = 0;
        public int ArmureBase = 0;
        public int NbMonstreDropBase = 0;
        public int DropBookBase = 0;
        public int ResistMagieBase = 0;
        public int ResisteNonMagiqueBase = 0;
        public int DegatsMagiqueBase = 0;
        public int DegatNormalBase = 0;
        public int DropEssenceBase = 0;
        public int RegenVieBase = 0;
        public int PourcentageHeadShotBase = 0;
        public int niveauSort1 = 0, niveauSort2 = 0, niveauSort3 = 0, niveauSort4 = 0;
        public string nomPerso;
        public SavedUpgradeStatus upgradeStatus;

        public SauvegardeInventaire sauvegardeInventaire;

        public SauvegardePlayer() {
            upgradeStatus  = new SavedUpgradeStatus();
            sauvegardeInventaire = new SauvegardeInventaire(); 
        }

        /// <summary>
        /// Touches only the fields assigned below; every other field, including stats set for
        /// another class, keeps its current value. Example: a Guerrier switched to Archer keeps
        /// ForceBase 10 and also gets DexBase 10.
        /// </summary>
        public void SetNewPlayer()
        {
            newPerso = true;
            bossCourrant = 1;
            nbPotionSointPetite = 3;
            nbPotionResurec = 1;
            meilleurFacteurDiff = 1;
            // A type outside the three cases leaves every base stat untouched and sets only the
            // common starting values above.
            switch (type)
            {
                case TypePerso.Archer:
                    vitaliteBase = 35;
                    DexBase = 10;
                    ArmureBase = 10;
                    break;
                case TypePerso.Guerrier:
                    vitaliteBase = 50;
                    ForceBase = 10;
                    ArmureBase = 45;
                    break;
                case TypePerso.Mage:
                    vitaliteBase = 25;
                    IntelBase = 10;
                    ArmureBase = 5;
                    break;

            }


        }

    }
}
