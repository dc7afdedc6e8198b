/*
 * Plays the game's sound effects through fixed pools of SoundEffectInstance objects, so one effect
 * can overlap itself up to a set number of copies. The constructor runs LoadSound, which builds
 * every pool from effects held by GestionaireSound; those must already be loaded, or
 * CreateInstance on a null reference throws. Each public Play method walks its own pool and starts
 * the first stopped instance. When every instance in a pool is playing or paused, the call does
 * nothing, so the pool size caps how many copies of one effect are heard at once. The loop counter
 * and current-instance fields are shared by every method.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Xbox360Deffender
{
    public class SoundEffectPlayer
    {
        /// <summary>
        /// One pool per effect; each list's length, fixed in LoadSound, is the most copies of that
        /// effect that can sound together, and no method adds to or removes from a list afterwards.
        /// </summary>
        List<SoundEffectInstance> listSoundWalkLeft;
        List<SoundEffectInstance> listSoundWalkRight;
        List<SoundEffectInstance> listSoundAttackArcher;
        List<SoundEffectInstance> listSoundAttackGuerrier;
        List<SoundEffectInstance> listSoundAttackMage;
        List<SoundEffectInstance> listSoundBuff;
        List<SoundEffectInstance> listSoundSwordDrop;
        List<SoundEffectInstance> listSoundArmureDrop;
        List<SoundEffectInstance> listSoundOrDrop;
        List<SoundEffectInstance> listSoundAchat;
        List<SoundEffectInstance> listSoundPotionDrink;
        List<SoundEffectInstance> listSoundError;
        List<SoundEffectInstance> listSoundBowStafEquip;
        List<SoundEffectInstance> listSoundEquipArmor;
        List<SoundEffectInstance> listSoundEquipSword;
        List<SoundEffectInstance> listSoundPlaceParcho;
        List<SoundEffectInstance> listSoundUpgradeUp;
        List<SoundEffectInstance> listSoundExplosion;
        List<SoundEffectInstance> listSoundHeal;
        List<SoundEffectInstance> listSoundBouleEnergie;
        List<SoundEffectInstance> listSoundBaril;
        List<SoundEffectInstance> listSoundTeleport;
        /// <summary>
        /// Chest-opening sound kept as a single public instance with no pool; callers start it
        /// themselves, and because there is only one instance, at most one copy of it can be heard
        /// at a time.
        /// </summary>
        public SoundEffectInstance CoffreOuvre;

        /// <summary>
        /// Loop counter kept as a field rather than a local and reused by every Play method and by
        /// LoadSound; after a call its value only shows where that call's loop stopped.
        /// </summary>
        int intTest;
        /// <summary>
        /// Instance under inspection in the current Play loop; after a call that started a sound it
        /// still points at the instance that was just started.
        /// </summary>
        SoundEffectInstance soundTest;
        /// <summary>
        /// Every pool is filled before the constructor returns; no Play method may run before then,
        /// since each one indexes a list that LoadSound creates.
        /// </summary>
        public SoundEffectPlayer()
        {
            LoadSound();
        }
        /// <summary>
        /// Explosion pool holds 6 instances. Example: with all six still playing, a seventh call
        /// finds no Stopped entry, the loop runs to the end, and that explosion is dropped without
        /// any error.
        /// </summary>
        public void PlayExplosion()
        {
           
            // The scan always starts at index 0, so low indexes are reused first and higher ones
            // only start when every earlier instance is busy.
            for (intTest = 0; intTest < listSoundExplosion.Count; intTest++)
            {
                soundTest = listSoundExplosion[intTest];

                // Paused and Playing only break out of the switch, which moves the loop to the
                // next instance; a paused instance is neither resumed nor restarted here.
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        // Starting one instance is enough, so the method returns at once instead
                        // of starting every free copy in the pool.
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// Mage attack pool holds 8 instances, one of the two larger attack pools, so rapid casts
        /// can stack up to eight copies before further calls are dropped.
        /// </summary>
        public void PlayAttackMage()
        {
            
            for (intTest = 0; intTest < listSoundAttackMage.Count; intTest++)
            {
                soundTest = listSoundAttackMage[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// Buff pool of 4; the same first-stopped scan applies, and a fifth overlapping buff is not
        /// heard.
        /// </summary>
        public void PlayBuff()
        {
            
            for (intTest = 0; intTest < listSoundBuff.Count; intTest++)
            {
                soundTest = listSoundBuff[intTest];
              
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// UpgradeUp pool of 6; if no instance is stopped, the request is lost rather than queued
        /// for later.
        /// </summary>
        public void PlayUpgradeUp()
        {
          
            for (intTest = 0; intTest < listSoundUpgradeUp.Count; intTest++)
            {
                soundTest = listSoundUpgradeUp[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// PlaceParcho pool of 6; it behaves like PlayExplosion, starting the lowest-index stopped
        /// copy.
        /// </summary>
        public void PlayPlaceParcho()
        {
            
            for (intTest = 0; intTest < listSoundPlaceParcho.Count; intTest++)
            {
                soundTest = listSoundPlaceParcho[intTest];
              
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// EquipSword pool of 6; the first stopped instance found is the one that plays.
        /// </summary>
        public void PlayEquipSword()
        {
           
            for (intTest = 0; intTest < listSoundEquipSword.Count; intTest++)
            {
                soundTest = listSoundEquipSword[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// EquipArmor pool of 6; a paused copy counts as busy, so a pool of paused instances plays
        /// nothing.
        /// </summary>
        public void PlayEquipArmor()
        {
            
            for (intTest = 0; intTest < listSoundEquipArmor.Count; intTest++)
            {
                soundTest = listSoundEquipArmor[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// One pool of 4 built from GestionaireSound.BowStafEquip, so every call through this
        /// method competes for the same four instances.
        /// </summary>
        public void PlayBowStaffEquip()
        {
           
            for (intTest = 0; intTest < listSoundBowStafEquip.Count; intTest++)
            {
                soundTest = listSoundBowStafEquip[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// Error pool of 6; a seventh call made while six copies are still sounding is dropped.
        /// </summary>
        public void PlayError()
        {
            
            for (intTest = 0; intTest < listSoundError.Count; intTest++)
            {
                soundTest = listSoundError[intTest];
              
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// PotionDrink pool of 4; a fifth overlapping call makes no sound.
        /// </summary>
        public void PlayPotionDrink()
        {
            
            for (intTest = 0; intTest < listSoundPotionDrink.Count; intTest++)
            {
                soundTest = listSoundPotionDrink[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// Achat pool of 6, scanned from index 0 on each call.
        /// </summary>
        public void PlayAchat()
        {
           
            for (intTest = 0; intTest < listSoundAchat.Count; intTest++)
            {
                soundTest = listSoundAchat[intTest];
              
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// OrDrop pool of 5; beyond five simultaneous copies, calls are ignored.
        /// </summary>
        public void PlayOrDrop()
        {
           
            for (intTest = 0; intTest < listSoundOrDrop.Count; intTest++)
            {
                soundTest = listSoundOrDrop[intTest];

                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// ArmureDrop pool of 5, with the same limit as the other drop sounds.
        /// </summary>
        public void PlayArmureDrop()
        {
            
            for (intTest = 0; intTest < listSoundArmureDrop.Count; intTest++)
            {
                soundTest = listSoundArmureDrop[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// SwordDrop pool of 5; a sixth overlapping call finds no stopped instance and returns
        /// silently.
        /// </summary>
        public void PlaySwordDrop()
        {
          
            for (intTest = 0; intTest < listSoundSwordDrop.Count; intTest++)
            {
                soundTest = listSoundSwordDrop[intTest];
                
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// Archer attack pool of 8, filled from GestionaireSound.bow; up to eight shots can
        /// overlap.
        /// </summary>
        public void PlayAttackArcher()
        {
            
            for (intTest = 0; intTest < listSoundAttackArcher.Count; intTest++)
            {
                soundTest = listSoundAttackArcher[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// Guerrier attack pool of 10, the largest pool, filled from GestionaireSound.swordSwing,
        /// so up to ten swings can sound at once.
        /// </summary>
        public void PlayAttackGuerrier()
        {
           
            for (intTest = 0; intTest < listSoundAttackGuerrier.Count; intTest++)
            {
                soundTest = listSoundAttackGuerrier[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// WalkLeft has its own pool of 4, separate from WalkRight, so alternating left and right
        /// calls never take instances from each other.
        /// </summary>
        public void PlayWalkLeft()
        {
           
            for (intTest = 0; intTest < listSoundWalkLeft.Count; intTest++)
            {
                soundTest = listSoundWalkLeft[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// WalkRight pool of 4, independent of the WalkLeft pool.
        /// </summary>
        public void PlayWalkRight()
        {
           
            for (intTest = 0; intTest < listSoundWalkRight.Count; intTest++)
            {
                soundTest = listSoundWalkRight[intTest];
               
                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// Heal pool of 4; a fifth overlapping heal is not heard.
        /// </summary>
        public void PlayHeal()
        {

            for (intTest = 0; intTest < listSoundHeal.Count; intTest++)
            {
                soundTest = listSoundHeal[intTest];

                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// BouleEnergie pool of 4, using the same first-stopped scan.
        /// </summary>
        public void PlayBouleEnergie()
        {

            for (intTest = 0; intTest < listSoundBouleEnergie.Count; intTest++)
            {
                soundTest = listSoundBouleEnergie[intTest];

                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// Baril pool of 4; if all four are still sounding, the call does nothing.
        /// </summary>
        public void PlayBaril()
        {

            for (intTest = 0; intTest < listSoundBaril.Count; intTest++)
            {
                soundTest = listSoundBaril[intTest];

                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// Teleport pool of 4, the last of the pooled effects.
        /// </summary>
        public void PlayTeleport()
        {

            for (intTest = 0; intTest < listSoundTeleport.Count; intTest++)
            {
                soundTest = listSoundTeleport[intTest];

                switch (soundTest.State)
                {
                    case SoundState.Paused:
                        break;
                    case SoundState.Playing:
                        break;
                    case SoundState.Stopped:
                        soundTest.Play();
                        return;
                }
            }
        }
        /// <summary>
        /// Creates every list first, then fills each with fresh instances of one effect; each
        /// CreateInstance call gives a separate instance, which is what lets copies overlap. Sizes:
        /// 4 for most pools, 5 for SwordDrop, ArmureDrop and OrDrop, 6 for Explosion, Achat, Error,
        /// EquipArmor, EquipSword, PlaceParcho and UpgradeUp, 8 for AttackArcher and AttackMage,
        /// and 10 for AttackGuerrier.
        /// </summary>
        private void LoadSound()
        {
            // CoffreOuvre is the only sound created here without a list.
            CoffreOuvre = GestionaireSound.Coffre.CreateInstance();
            listSoundBouleEnergie = new List<SoundEffectInstance>();
            listSoundHeal = new List<SoundEffectInstance>();
            listSoundAttackMage = new List<SoundEffectInstance>();
            listSoundBuff = new List<SoundEffectInstance>();
            listSoundWalkLeft = new List<SoundEffectInstance>();
            listSoundWalkRight = new List<SoundEffectInstance>();
            listSoundAttackArcher = new List<SoundEffectInstance>();
            listSoundAttackGuerrier = new List<SoundEffectInstance>();
            listSoundSwordDrop = new List<SoundEffectInstance>();
            listSoundArmureDrop = new List<SoundEffectInstance>();
            listSoundOrDrop = new List<SoundEffectInstance>();
            listSoundAchat = new List<SoundEffectInstance>();
            listSoundPotionDrink = new List<SoundEffectInstance>();
            listSoundError = new List<SoundEffectInstance>();
            listSoundBowStafEquip = new List<SoundEffectInstance>();
            listSoundEquipArmor = new List<SoundEffectInstance>();
            listSoundEquipSword = new List<SoundEffectInstance>();
            listSoundPlaceParcho = new List<SoundEffectInstance>();
            listSoundUpgradeUp = new List<SoundEffectInstance>();
            listSoundExplosion = new List<SoundEffectInstance>();
            listSoundBaril = new List<SoundEffectInstance>();
            listSoundTeleport = new List<SoundEffectInstance>();
          
            // Each loop bound is that pool's size; raising it allows more overlapping copies, and
            // a bound of 0 would leave the list empty and its Play method silent.
            for (intTest = 0; intTest < 4; intTest++)
                listSoundTeleport.Add(GestionaireSound.Teleport.CreateInstance());
            for (intTest = 0; intTest < 4; intTest++)
                listSoundBaril.Add(GestionaireSound.Baril.CreateInstance());
            for (intTest = 0; intTest < 4; intTest++)
                listSoundBouleEnergie.Add(GestionaireSound.bouleEnergie.CreateInstance());
            for (intTest = 0; intTest < 4; intTest++)
                listSoundHeal.Add(GestionaireSound.heal.CreateInstance());
            for (intTest = 0; intTest < 6; intTest++)
                listSoundExplosion.Add(GestionaireSound.explosion.CreateInstance());
            for (intTest = 0; intTest < 4; intTest++)
                listSoundWalkLeft.Add(GestionaireSound.WalkLeft.CreateInstance());
            for (intTest = 0; intTest < 4; intTest++)
                listSoundWalkRight.Add(GestionaireSound.WalkRight.CreateInstance());
            for (intTest = 0; intTest < 8; intTest++)
                listSoundAttackArcher.Add(GestionaireSound.bow.CreateInstance());
            for (intTest = 0; intTest < 8; intTest++)
                listSoundAttackMage.Add(GestionaireSound.attackMage.CreateInstance());
            for (intTest = 0; intTest < 4; intTest++)
                listSoundBuff.Add(GestionaireSound.buff.CreateInstance());
            for (intTest = 0; intTest < 10; intTest++)
                listSoundAttackGuerrier.Add(GestionaireSound.swordSwing.CreateInstance());
            for (intTest = 0; intTest < 5; intTest++)
                listSoundSwordDrop.Add(GestionaireSound.swordDrop.CreateInstance());
            for (intTest = 0; intTest < 5; intTest++)
                listSoundArmureDrop.Add(GestionaireSound.armureDrop.CreateInstance());
            for (intTest = 0; intTest < 6; intTest++)
                listSoundAchat.Add(GestionaireSound.Achat.CreateInstance());
            for (intTest = 0; intTest < 5; intTest++)
                listSoundOrDrop.Add(GestionaireSound.OrDrop.CreateInstance());
            for (intTest = 0; intTest < 4; intTest++)
                listSoundPotionDrink.Add(GestionaireSound.PotionDrink.CreateInstance());
            for (intTest = 0; intTest < 6; intTest++)
                listSoundError.Add(GestionaireSound.Error.CreateInstance());
            for (intTest = 0; intTest < 4; intTest++)
                listSoundBowStafEquip.Add(GestionaireSound.BowStafEquip.CreateInstance());            
            for (intTest = 0; intTest < 6; intTest++)
                listSoundEquipArmor.Add(GestionaireSound.EquipArmor.CreateInstance());           
            for (intTest = 0; intTest < 6; intTest++)
                listSoundEquipSword.Add(GestionaireSound.EquipSword.CreateInstance());           
            for (intTest = 0; intTest < 6; intTest++)
                listSoundPlaceParcho.Add(GestionaireSound.PlaceParcho.CreateInstance());
            for (intTest = 0; intTest < 6; intTest++)
                listSoundUpgradeUp.Add(GestionaireSound.UpgradeUp.CreateInstance());
        }

    }
}
