using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;

namespace Xbox360Deffender
{
	/// <summary>
	/// Death sounds are kept in fixed pools of instances, so several monsters of one kind can die
	/// at once without cutting each other's sound off.
	/// </summary>
	public class SoundEffectPlayerMonstre
	{
		/// <summary>
		/// The pool sizes set by Load cap how many of each sound can play at the same time: 24
		/// skeleton, 16 zombie or mummy, and 8 each for orc, ogre and troll.
		/// </summary>
		List<SoundEffectInstance> listSoundMortOrc;
		List<SoundEffectInstance> listSoundMortSkelet;
		List<SoundEffectInstance> listSoundMortZombieMummy;
		List<SoundEffectInstance> listSoundMortTroll;
		List<SoundEffectInstance> listSoundMortmushyMan;
		List<SoundEffectInstance> listSoundMortOgre;

		public SoundEffectInstance Mort;

		SoundEffectInstance soundTest;
		int intTest;

		/// <summary>
		/// Load must run before PlayMort, and after GestionaireSound has its effects, because the
		/// lists are created here.
		/// </summary>
		public void Load()
		{
			// SoundEffectInstance son d'orc qui meurt
			this.listSoundMortOrc = new List<SoundEffectInstance>();

			this.listSoundMortSkelet = new List<SoundEffectInstance>();
			this.listSoundMortZombieMummy = new List<SoundEffectInstance>();
			this.listSoundMortTroll = new List<SoundEffectInstance>();
			// The mushyMan list is created but never filled, so it stays empty.
			this.listSoundMortmushyMan = new List<SoundEffectInstance>();
			this.listSoundMortOgre = new List<SoundEffectInstance>();

			// pour tous les monstres
			for(int i = 0; i < 24; i++)
			{
				//on creer une istance du son et on la rajoute a la liste
				this.listSoundMortSkelet.Add(GestionaireSound.SkeletMeurt.CreateInstance());
			}
			// pour tous les monstres
			for(int i = 0; i < 16; i++)
			{
				//on creer une istance du son et on la rajoute a la liste
				this.listSoundMortZombieMummy.Add(GestionaireSound.ZombieMeurt.CreateInstance());
			}
			// pour tous les monstres
			for(int i = 0; i < 8; i++)
			{
				//on creer une istance du son et on la rajoute a la liste
				this.listSoundMortOrc.Add(GestionaireSound.OrcMeurt.CreateInstance());
			}
			// pour tous les monstres
			for(int i = 0; i < 8; i++)
			{
				//on creer une istance du son et on la rajoute a la liste
				this.listSoundMortOgre.Add(GestionaireSound.OgreMeurt.CreateInstance());
			}
			// pour tous les monstres
			for(int i = 0; i < 8; i++)
			{
				//on creer une istance du son et on la rajoute a la liste
				this.listSoundMortTroll.Add(GestionaireSound.TrollMeurt.CreateInstance());
			}
		}

		/// <summary>
		/// Several types share a pool: Demon uses the ogre sound, and all zombie and mummy kinds
		/// use one pool; both trolls share one pool. MushyMan, RedSpyder and DragonRouge play
		/// nothing.
		/// </summary>
		public void PlayMort(TypeDeMonstre _type)
		{
			switch (_type)
			{
				case TypeDeMonstre.Orc:
					this.PlayOrctMort();
					break;
				case TypeDeMonstre.Demon:
					this.PlayOgreMort();
					break;
				case TypeDeMonstre.Skelet:
					this.PlaySkeletMort();
					break;
				case TypeDeMonstre.GreenZombie:
					this.PlayZombieMummytMort();
					break;
				case TypeDeMonstre.IceTroll:
					this.PlayTrollMort();
					break;
				case TypeDeMonstre.LavaTroll:
					this.PlayTrollMort();
					break;
				case TypeDeMonstre.Mummy:
					this.PlayZombieMummytMort();
					break;
				case TypeDeMonstre.MushyMan:
					break;
				case TypeDeMonstre.Ogre:
					this.PlayOgreMort();
					break;
				case TypeDeMonstre.RedSpyder:
					break;
				case TypeDeMonstre.RedZombie:
					this.PlayZombieMummytMort();
					break;
				case TypeDeMonstre.SwordSkelt:
					this.PlaySkeletMort();
					break;
				case TypeDeMonstre.DragonRouge:
					break;
				case TypeDeMonstre.ArcherSkelet:
					this.PlaySkeletMort();
					break;
			}
		}

		/// <summary>
		/// The first stopped instance is played. Paused and playing instances are skipped. If all
		/// 24 are busy, this death stays silent.
		/// </summary>
		private void PlaySkeletMort()
		{
			for(intTest = 0; intTest < this.listSoundMortSkelet.Count; intTest++)
			{
				// on prend l'instance de la liste
				soundTest = this.listSoundMortSkelet[intTest];

				switch (soundTest.State)
				{
					case SoundState.Paused:
						break;
					case SoundState.Playing:
						// si il est enttrain de jouer on va au suivant
						break;
					case SoundState.Stopped:
						soundTest.Play();
						return;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// The same pool rule as PlaySkeletMort applies, with 8 instances.
		/// </summary>
		private void PlayOgreMort()
		{
			for (intTest = 0; intTest < this.listSoundMortOgre.Count; intTest++)
			{
				// on prend l'instance de la liste
				soundTest = this.listSoundMortOgre[intTest];

				switch (soundTest.State)
				{
					case SoundState.Paused:
						break;
					case SoundState.Playing:
						// si il est enttrain de jouer on va au suivant
						break;
					case SoundState.Stopped:
						soundTest.Play();
						return;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// The same pool rule applies; PlayMort calls it for both trolls.
		/// </summary>
		private void PlayTrollMort()
		{
			for (intTest = 0; intTest < this.listSoundMortTroll.Count; intTest++)
			{
				// on prend l'instance de la liste
				soundTest = this.listSoundMortTroll[intTest];

				switch (soundTest.State)
				{
					case SoundState.Paused:
						break;
					case SoundState.Playing:
						// si il est enttrain de jouer on va au suivant
						break;
					case SoundState.Stopped:
						soundTest.Play();
						return;
					default:
						break;
				}
			}
		}

		private void PlayOrctMort()
		{
			for (intTest = 0; intTest < this.listSoundMortOrc.Count; intTest++)
			{
				// on prend l'instance de la liste
				soundTest = this.listSoundMortOrc[intTest];

				switch (soundTest.State)
				{
					case SoundState.Paused:
						break;
					case SoundState.Playing:
						// si il est enttrain de jouer on va au suivant
						break;
					case SoundState.Stopped:
						soundTest.Play();
						return;
					default:
						break;
				}
			}
		}

		private void PlayZombieMummytMort()
		{
			for (intTest = 0; intTest < this.listSoundMortZombieMummy.Count; intTest++)
			{
				// on prend l'instance de la liste
				soundTest = this.listSoundMortZombieMummy[intTest];

				switch (soundTest.State)
				{
					case SoundState.Paused:
						break;
					case SoundState.Playing:
						// si il est enttrain de jouer on va au suivant
						break;
					case SoundState.Stopped:
						soundTest.Play();
						return;
					default:
						break;
				}
			}
		}
	}
}
