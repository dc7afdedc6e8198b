/*
 * Recycles game objects of sixteen kinds so they can be reused instead of being built again. Each
 * kind has a private list that acts as its pool. A Get method takes the front entry, or constructs
 * a new object when the list is empty, and a Return method appends the object to the back, so
 * objects come out in the order they went in. Returning a ZoneDegat or an Item also drains its
 * child list (timed effects or bonuses) into those children's own pools, where GetEffetTemp and
 * GetBonus can hand them out again. Apart from those child lists, only Parcho and Bonus have a
 * field reset on return, so other objects come back out of Get with whatever state they had when
 * returned.
 */
using System.Collections.Generic;
using System.Linq;

namespace Xbox360Deffender
{
    //Class QPI Gère et pool tout les objet afin d'éviter les instanciation puis la tentative de récupération
    public class ObjectPool
    {
        #region zone
        /// <summary>
        /// Liste des zones 
        /// </summary>
        private List<ZoneDegat> zoneDegatPool = new List<ZoneDegat>();
        //variable
        private int intTest = 0;
        /// <summary>
        /// Scratch fields, one per pooled kind, each overwritten by its Get method just before the
        /// object is returned. They hold only the most recently handed-out instance, so callers
        /// keep the returned reference themselves rather than reading these.
        /// </summary>
        private ZoneDegat zoneDegatP;
        private Degat degatP;
        private EffetTemp effetTempP;
        private Monstre monstreP;
        private Item itemP;
        private Or orP;
        private Parcho parchoP;
        private PoisonBlop poisonBlopP;
        private Livre livreP;
        private Bonus bonusP;
        private BouleEnergie bouleEnergieP;
        private BouleMagie bouleMagieP;
        private Explosion explosionP;
        private Fleche flecheP;
        private Lave laveP;
        private RocheFeux rocheFeuxP;

        
        /// <summary>
        /// Uses First() from LINQ where the other Get methods index [0]; both take the front entry,
        /// and the Count check before it keeps First() from throwing on an empty list.
        /// </summary>
        public ZoneDegat GetZoneDegat()
        {
            if (zoneDegatPool.Count > 0)
            {
                zoneDegatP = zoneDegatPool.First();
                // Removing the front of a List shifts every remaining entry down one slot, so each
                // reuse costs time in proportion to the pool's size.
                zoneDegatPool.Remove(zoneDegatP);
            }
            else
            {
                // An empty pool falls through to construction, so this method always hands back an
                // object.
                zoneDegatP = new ZoneDegat();
            }

            return zoneDegatP;

        }
        public void ReturnZoneDegat(ZoneDegat _zoneDegat)
        {

            // The loop always works on index 0. After entry 0 goes to ReturnEffetTemp and is
            // removed, intTest is set back to -1, and the for-increment brings it to 0 again. With
            // three effects the body runs three times, each time on the current first entry, and
            // exits when Count reaches 0. This leaves the list empty but still attached to the
            // zone.
            for (intTest = 0; intTest < _zoneDegat.listEffetTemp.Count; intTest++)
            {
                ReturnEffetTemp(_zoneDegat.listEffetTemp[intTest]);
                _zoneDegat.listEffetTemp.Remove(_zoneDegat.listEffetTemp[intTest]);
                intTest--;
            }
            // The zone is appended without checking whether it is already pooled. Returning the
            // same instance twice would let two later GetZoneDegat calls hand out the same object.
            zoneDegatPool.Add(_zoneDegat);

        }
        #endregion

        #region degat
        /// <summary>
        /// Liste des degats 
        /// </summary>
        private List<Degat> degatPool = new List<Degat>();

        /// <summary>
        /// Same take-front-or-construct pattern as GetZoneDegat. Together with Add at the back in
        /// ReturnDegat, this makes the pool first-in, first-out.
        /// </summary>
        public Degat GetDegat()
        {
            if (degatPool.Count > 0)
            {
                degatP = degatPool[0];
                degatPool.Remove(degatP);
            }
            else
            {
                degatP = new Degat();
            }

            return degatP;

        }
        public void ReturnDegat(Degat _degat)
        {
            // Added as-is with no reset, so the next GetDegat caller receives the instance with
            // its previous values and must set every field it relies on. A null argument is also
            // stored, and a later GetDegat would hand it out.
            degatPool.Add(_degat);

        }
        #endregion

        #region effetTemp
        /// <summary>
        /// Liste des effets temporaires 
        /// </summary>
        private List<EffetTemp> effetTempPool = new List<EffetTemp>();

        public EffetTemp GetEffetTemp()
        {
            if (effetTempPool.Count > 0)
            {
                effetTempP = effetTempPool[0];
                effetTempPool.Remove(effetTempP);
            }
            else
            {
                effetTempP = new EffetTemp();
            }

            return effetTempP;

        }
        public void ReturnEffetTemp(EffetTemp _effetTemp)
        {
            // Called directly, and also by ReturnZoneDegat once for each effect in a zone's list.
            // No state is cleared here.
            effetTempPool.Add(_effetTemp);

        }
        #endregion

        #region monstre
        /// <summary>
        /// Liste des monstre 
        /// </summary>
        private List<Monstre> monstrePool = new List<Monstre>();

        public Monstre GetMonstre()
        {
            if (monstrePool.Count > 0)
            {
                monstreP = monstrePool[0];
                monstrePool.Remove(monstreP);
            }
            else
            {
                monstreP = new Monstre();
            }

            return monstreP;

        }
        public void ReturnMonstre(Monstre _monstre)
        {
            // Monsters keep all their previous fields when pooled; whoever takes one from
            // GetMonstre has to reinitialise it.
            monstrePool.Add(_monstre);

        }
        #endregion

        #region item
        /// <summary>
        /// Liste des items 
        /// </summary>
        private List<Item> itemPool = new List<Item>();

        public Item GetItem()
        {
            if (itemPool.Count > 0)
            {
                itemP = itemPool[0];
                itemPool.Remove(itemP);
            }
            else
            {
                itemP = new Item();
            }

            return itemP;

        }
        public void ReturnItem(Item _item)
        {
            // Same draining pattern as ReturnZoneDegat, but through the bonusP field. Each current
            // first bonus goes to ReturnBonus, which zeroes its value, and is then removed from
            // the item. bonusP is the same field GetBonus writes.
            for (intTest = 0; intTest < _item.listBonus.Count; intTest++)
            {
                bonusP = _item.listBonus[intTest];
                ReturnBonus(bonusP);
                _item.listBonus.Remove(bonusP);
                intTest--;
            }
            // The item enters the pool only after its bonus list has been emptied, so a reused
            // Item starts with no bonuses attached.
            itemPool.Add(_item);
        }
        #endregion

        #region or
        /// <summary>
        /// Liste des or 
        /// </summary>
        private List<Or> OrPool = new List<Or>();

        public Or GetOr()
        {
            if (OrPool.Count > 0)
            {
                orP = OrPool[0];
                OrPool.Remove(orP);
            }
            else
            {
                orP = new Or();
            }

            return orP;

        }
        public void ReturnOr(Or _or)
        {
            OrPool.Add(_or);

        }
        #endregion

        #region parcho
        /// <summary>
        /// Liste des parcho 
        /// </summary>
        private List<Parcho> ParchoPool = new List<Parcho>();

        public Parcho GetParcho()
        {
            if (ParchoPool.Count > 0)
            {
                parchoP = ParchoPool[0];
                ParchoPool.Remove(parchoP);
            }
            else
            {
                parchoP = new Parcho();
            }

            return parchoP;

        }
        public void ReturnParcho(Parcho _parcho)
        {
            // Position goes back to Vector2.Zero before pooling, so a reused Parcho sits at the
            // origin until its new user places it.
            _parcho.position = Microsoft.Xna.Framework.Vector2.Zero;
            ParchoPool.Add(_parcho);

        }
        #endregion

        #region poisonBlop
        /// <summary>
        /// Liste des poisonBlop 
        /// </summary>
        private List<PoisonBlop> PoisonBlopPool = new List<PoisonBlop>();

        public PoisonBlop GetPoisonBlop()
        {
            if (PoisonBlopPool.Count > 0)
            {
                poisonBlopP = PoisonBlopPool[0];
                PoisonBlopPool.Remove(poisonBlopP);
            }
            else
            {
                poisonBlopP = new PoisonBlop();
            }

            return poisonBlopP;

        }
        public void ReturnPoisonBlop(PoisonBlop _poisonBlop)
        {
            PoisonBlopPool.Add(_poisonBlop);

        }
        #endregion

        #region livre
        /// <summary>
        /// Liste des livre 
        /// </summary>
        private List<Livre> LivrePool = new List<Livre>();

        public Livre GetLivre()
        {
            if (LivrePool.Count > 0)
            {
                livreP = LivrePool[0];
                LivrePool.Remove(livreP);
            }
            else
            {
                livreP = new Livre();
            }

            return livreP;

        }
        public void ReturnLivre(Livre _livre)
        {
            LivrePool.Add(_livre);

        }
        #endregion

        #region Bonus
        /// <summary>
        /// Liste des bonus 
        /// </summary>
        private List<Bonus> BonusPool = new List<Bonus>();

        /// <summary>
        /// GetBonus writes bonusP, the field ReturnItem also uses while draining an item's bonuses,
        /// so the two share that storage.
        /// </summary>
        public Bonus GetBonus()
        {
            if (BonusPool.Count > 0)
            {
                bonusP = BonusPool[0];
                BonusPool.Remove(bonusP);
            }
            else
            {
                bonusP = new Bonus();
            }

            return bonusP;

        }
        public void ReturnBonus(Bonus _bonus)
        {
            // value is zeroed so every recycled Bonus starts at 0. This includes bonuses drained
            // from items by ReturnItem.
            _bonus.value = 0;
            BonusPool.Add(_bonus);

        }
        #endregion

        #region BouleEnergie
        /// <summary>
        /// Liste des BouleEnergie 
        /// </summary>
        private List<BouleEnergie> BouleEnergiePool = new List<BouleEnergie>();

        public BouleEnergie GetBouleEnergie()
        {
            if (BouleEnergiePool.Count > 0)
            {
                bouleEnergieP = BouleEnergiePool[0];
                BouleEnergiePool.Remove(bouleEnergieP);
            }
            else
            {
                bouleEnergieP = new BouleEnergie();
            }

            return bouleEnergieP;

        }
        public void ReturnBouleEnergie(BouleEnergie _bouleEnergie)
        {
            BouleEnergiePool.Add(_bouleEnergie);

        }
        #endregion

        #region BouleMagie
        /// <summary>
        /// Liste des BouleMagie 
        /// </summary>
        private List<BouleMagie> BouleMagiePool = new List<BouleMagie>();

        /// <summary>
        /// Same take-front-or-construct pattern; a BouleMagie built here uses only its
        /// parameterless constructor.
        /// </summary>
        public BouleMagie GetBouleMagie()
        {
            if (BouleMagiePool.Count > 0)
            {
                bouleMagieP = BouleMagiePool[0];
                BouleMagiePool.Remove(bouleMagieP);
            }
            else
            {
                bouleMagieP = new BouleMagie();
            }

            return bouleMagieP;

        }
        public void ReturnBouleMagie(BouleMagie _bouleMagie)
        {
            BouleMagiePool.Add(_bouleMagie);

        }
        #endregion

        #region Explosion
        /// <summary>
        /// Liste des explosion 
        /// </summary>
        private List<Explosion> ExplosionPool = new List<Explosion>();

        public Explosion GetExplosion()
        {
            if (ExplosionPool.Count > 0)
            {
                explosionP = ExplosionPool[0];
                ExplosionPool.Remove(explosionP);
            }
            else
            {
                explosionP = new Explosion();
            }

            return explosionP;

        }
        public void ReturnExplosion(Explosion _explosion)
        {
            // No reset, so an Explosion keeps its last state until the next user overwrites it.
            ExplosionPool.Add(_explosion);

        }
        #endregion

        #region Fleche
        /// <summary>
        /// Liste des Fleches 
        /// </summary>
        private List<Fleche> FlechePool = new List<Fleche>();

        public Fleche GetFleche()
        {
            if (FlechePool.Count > 0)
            {
                flecheP = FlechePool[0];
                FlechePool.Remove(flecheP);
            }
            else
            {
                flecheP = new Fleche();
            }

            return flecheP;

        }
        public void ReturnFleche(Fleche _fleche)
        {
            FlechePool.Add(_fleche);

        }
        #endregion

        #region Lave
        /// <summary>
        /// Liste des laves 
        /// </summary>
        private List<Lave> LavePool = new List<Lave>();

        public Lave GetLave()
        {
            if (LavePool.Count > 0)
            {
                laveP = LavePool[0];
                LavePool.Remove(laveP);
            }
            else
            {
                laveP = new Lave();
            }

            return laveP;

        }
        public void ReturnLave(Lave _lave)
        {
            LavePool.Add(_lave);

        }
        #endregion

        #region RocheFeux
        /// <summary>
        /// Liste des RocheFeux 
        /// </summary>
        private List<RocheFeux> RocheFeuxPool = new List<RocheFeux>();

        public RocheFeux GetRocheFeux()
        {
            if (RocheFeuxPool.Count > 0)
            {
                rocheFeuxP = RocheFeuxPool[0];
                RocheFeuxPool.Remove(rocheFeuxP);
            }
            else
            {
                rocheFeuxP = new RocheFeux();
            }

            return rocheFeuxP;

        }
        public void ReturnRocheFeux(RocheFeux _rocheFeux)
        {
            // As in every Return method here, the pool grows by one entry per call, and nothing in
            // this class trims the lists.
            RocheFeuxPool.Add(_rocheFeux);

        }
        #endregion



    }
}
