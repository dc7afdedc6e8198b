/*
 * Holds the game's sound effects and music in static fields, filled once by LoadSound from
 * GestionnaireTexture.Content. The fields stay null until LoadSound has run, so it has to be
 * called after that content manager exists and before any of them is played. Other classes then
 * play them directly, as PlaceurParcho does with PlaceParcho and Error.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    public static class GestionaireSound
    {
        /// <summary>
        /// One-shot effects; each Play call starts an independent playback, so overlapping plays
        /// are allowed.
        /// </summary>
        public static SoundEffect bouleEnergie, heal, bow, buff, explosion, attackMage,swordSwing,swordDrop,armureDrop,OrDrop,
            Achat, PotionDrink, Error, UpgradeUp, Baril, WalkLeft, WalkRight, BowStafEquip, EquipArmor, EquipSword, Coffre, PlaceParcho,Teleport;
        public static SoundEffect CombatSound;
        /// <summary>
        /// A looping instance of CombatSound, so the fight sound can be started and stopped as one
        /// playback instead of firing one-shot plays.
        /// </summary>
        public static SoundEffectInstance CombatLoop;
        /// <summary>
        /// Songs stream through MediaPlayer, which plays one at a time, unlike SoundEffect.
        /// </summary>
        public static Song VillageSound,ShopSound,OutSound,MenuSound;
        /// <summary>
        /// Death sounds, one per monster kind.
        /// </summary>
        public static SoundEffect OrcMeurt, OgreMeurt, SkeletMeurt, ZombieMeurt, TrollMeurt;
        public static void LoadSound()
        {
            // Asset names are content paths relative to the content root, without file extension.
            // A missing asset makes Load throw, and repeated loads of one name return the cached
            // asset.
            TrollMeurt = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Monstre/Mort/trollMort");
            OrcMeurt = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Monstre/Mort/orcMort");
            OgreMeurt = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Monstre/Mort/ogreMort");
            SkeletMeurt = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Monstre/Mort/skelMort");
            ZombieMeurt = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Monstre/Mort/zombieMort");
            Teleport= GestionnaireTexture.Content.Load<SoundEffect>("Sound/Teleport");
            PlaceParcho= GestionnaireTexture.Content.Load<SoundEffect>("Sound/Parcho/parchoActive");
            UpgradeUp= GestionnaireTexture.Content.Load<SoundEffect>("Sound/UpgradeUp");
            Baril= GestionnaireTexture.Content.Load<SoundEffect>("Sound/Baril");
            Error = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Equip/erreur");
            WalkLeft = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Personnage/walkLeft");
            WalkRight = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Personnage/walkRight");
            BowStafEquip = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Equip/bowStafEquip");
            EquipArmor = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Equip/equipArmor");
            EquipSword = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Equip/swordEquip");
            bouleEnergie = GestionnaireTexture.Content.Load<SoundEffect>("Sound/bouleEnergie");
            heal = GestionnaireTexture.Content.Load<SoundEffect>("Sound/healmage");
            Coffre = GestionnaireTexture.Content.Load<SoundEffect>("Sound/CoffreOuvre");
            explosion = GestionnaireTexture.Content.Load<SoundEffect>("Sound/ExplosionBouleMagie");
            buff = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Buff");
            attackMage = GestionnaireTexture.Content.Load<SoundEffect>("Sound/attackMage");
            bow = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Bow");
            PotionDrink= GestionnaireTexture.Content.Load<SoundEffect>("Sound/potionDrink");
            swordSwing = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Sword Swing");
            swordDrop = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Drop Sword");
            armureDrop = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Drop Armure");
            OrDrop = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Drop Or");
            Achat = GestionnaireTexture.Content.Load<SoundEffect>("Sound/Achat");
            CombatSound = GestionnaireTexture.Content.Load<SoundEffect>("Sound/fight");
            // IsLooped is set right after creation because an instance's looping can only be
            // changed before it is first played.
            CombatLoop = CombatSound.CreateInstance();
            CombatLoop.IsLooped = true;
            VillageSound = GestionnaireTexture.Content.Load<Song>("Sound/Grande Ville");
            MenuSound = GestionnaireTexture.Content.Load<Song>("Sound/Menu");
            ShopSound = GestionnaireTexture.Content.Load<Song>("Sound/shop");
        }
    }
}
