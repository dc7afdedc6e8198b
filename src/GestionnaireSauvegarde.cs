/*
 * Saves and loads game data in an Xbox storage container through a state machine that advances one
 * step per frame. A caller first runs one of the setup methods, which sets the file name, the kind
 * of data and the starting state, then calls UpdateSaving or UpdateLoading each frame until the
 * state reaches Saved or Loaded. The steps share the chosen device, the pending async handle and
 * the open container across frames, and each asynchronous Begin call is ended in a later frame
 * once it has completed. On failure the game returns to the press-start screen, restarts the menu
 * music and may show a Guide message box.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;

namespace Xbox360Deffender
{
    public class GestionnaireSauvegarde
    {
        #region Storage de la save d'un player

        /// <summary>
        /// Chosen in the selector step and kept afterwards, so later operations that start at
        /// ReadyToOpenStorageContainer reuse it without asking the player again.
        /// </summary>
        public StorageDevice storageDevice;

        /// <summary>
        /// Current step of the machine; UpdateSaving and UpdateLoading only act on the states
        /// listed in their switches, so NotSavingOrLoad, Saved and Loaded make both of them idle.
        /// </summary>
        public SavingState savingState = SavingState.NotSavingOrLoad;


        /// <summary>
        /// Handle of the pending BeginShowSelector or BeginOpenContainer call, polled in the next
        /// state and passed to the matching End call.
        /// </summary>
        IAsyncResult asyncResult;


        public bool load = false;

        /// <summary>
        /// Gamer whose sign-in is checked while saving and who is shown the device selector.
        /// </summary>
        public PlayerIndex playerIndex;

        /// <summary>
        /// Open only between the opening step and the end of the save or load step, where it is
        /// disposed and set back to null.
        /// </summary>
        StorageContainer storageContainer;

        /// <summary>
        /// Name of the file inside the container: "listPlayer" for the name list, or a character
        /// name for one player's save.
        /// </summary>
        string filename;

        /// <summary>
        /// Names of the saved characters; written by SauvegardeListPlayer and filled by Load when
        /// the list file exists.
        /// </summary>
        public List<string> listPlayer;

        public SauvegardePlayer sauvegardePlayer;

        /// <summary>
        /// Chooses in Load and Save both the serializer type and which field is read or written.
        /// </summary>
        TypeSauvegarde typeDeSauvegarde;

        XmlSerializer serializer;

        /// <summary>
        /// Advances a save by at most one state per call. A caller has to pick this method, not
        /// UpdateLoading, because only this one moves from OpeningStorageContainer to ReadyToSave;
        /// both methods run the same device and container steps before that point.
        /// </summary>
        public void UpdateSaving()
        {
            try
            {
                // A null entry means no gamer is signed in on playerIndex; the state is then
                // reset, so the switch below finds no matching case and does nothing this frame.
                if (Gamer.SignedInGamers[playerIndex] == null)
                {
                    Main.etat = EtatMain.PressStart;
                    savingState = SavingState.NotSavingOrLoad;

                    Monde.RetirrerPlayer();

                    MediaPlayer.Stop();
                    MediaPlayer.Play(GestionaireSound.MenuSound);
                    

                    // The message box is only requested while the Guide is closed, so a box
                    // already on screen is never stacked.
                    if (!Guide.IsVisible)
                    {
                        if (Utils.isFrench)
                            Guide.BeginShowMessageBox("Gamers Tag Principal Déconecté",
                                                  "Le périphérique de sauvegarde n'est plus accessible.", new[] { "OK" }, 0,
                                                  MessageBoxIcon.Error, null, "Error");
                        else
                            Guide.BeginShowMessageBox("Main Gamers Tag disconnected",
                                                    "The Storage device can't be reach.", new[] { "OK" }, 0,
                                                    MessageBoxIcon.Error, null, "Error");
                    }
                }

                switch (savingState)
                {
                    case SavingState.ReadyToSelectStorageDevice:
                        // While the Guide is open the state is left as is, so the selector is
                        // tried again on a later frame.
                        if (!Guide.IsVisible)
                        {
                            asyncResult = StorageDevice.BeginShowSelector(playerIndex, null, null);
                            savingState = SavingState.SelectingStorageDevice;
                        }
                        break;

                    case SavingState.SelectingStorageDevice:
                        // Polled every frame; until the selector finishes, the state does not
                        // change.
                        if (asyncResult.IsCompleted)
                        {
                            storageDevice = StorageDevice.EndShowSelector(asyncResult);
                            savingState = SavingState.ReadyToOpenStorageContainer;
                        }
                        break;

                    case SavingState.ReadyToOpenStorageContainer:
                        // A null device, whether the selector returned none or no device was ever
                        // chosen, sends the machine back to the selector instead of failing.
                        if (storageDevice == null)
                        {
                            savingState = SavingState.ReadyToSelectStorageDevice;
                            break;
                        }
                        else if (!storageDevice.IsConnected)
                        {
                            Main.etat = EtatMain.PressStart;
                            savingState = SavingState.NotSavingOrLoad;
                            Monde.RetirrerPlayer();
                            MediaPlayer.Stop();
                            MediaPlayer.Play(GestionaireSound.MenuSound);
                            if (!Guide.IsVisible)

                                if (Utils.isFrench)
                                    Guide.BeginShowMessageBox("Storage Device Déconecté",
                                                         "Le périphérique de sauvegarde a été déconnecté.", new[] { "OK" }, 0,
                                                         MessageBoxIcon.Error, null, "Error");
                                else
                                    Guide.BeginShowMessageBox("Storage Device disconnected",
                                                         "The Storage device has been disconnected.", new[] { "OK" }, 0,
                                                         MessageBoxIcon.Error, null, "Error");

                            break;

                        }

                        else
                        {
                            // Save and load both open the container under this same fixed name, so
                            // a loaded file is the one a save wrote.
                            asyncResult = storageDevice.BeginOpenContainer("Crystal Quest", null, null);
                            savingState = SavingState.OpeningStorageContainer;
                        }
                        break;

                    case SavingState.OpeningStorageContainer:
                        // The container is only taken from the async result once the open call has
                        // finished.
                        if (asyncResult.IsCompleted)
                        {
                            storageContainer = storageDevice.EndOpenContainer(asyncResult);
                            savingState = SavingState.ReadyToSave;
                        }
                        break;

                    case SavingState.ReadyToSave:
                        // If no container was obtained, the machine goes back and opens it again.
                        if (storageContainer == null)
                        {
                            savingState = SavingState.ReadyToOpenStorageContainer;
                            break;
                        }
                        else
                        {
                            try
                            {
                                // Any file with the same name is deleted before Save creates a new
                                // one, so the write starts from an empty file.
                                DeleteExisting();
                                Save();
                                savingState = SavingState.Saved;
                            }
                            catch (Exception e)
                            {
                                // A failed delete or write ends the session the same way as a
                                // disconnected device, and the exception text is added to the
                                // message shown.
                                Main.etat = EtatMain.PressStart;
                                savingState = SavingState.NotSavingOrLoad;
                                Monde.RetirrerPlayer();
                                MediaPlayer.Stop();
                                MediaPlayer.Play(GestionaireSound.MenuSound);
                             
                                if (!Guide.IsVisible)
                                    if (Utils.isFrench)
                                        Guide.BeginShowMessageBox("Problem périphérique d'enregistrement",
                                                                "Il ya a un problème avec le périphérique d'enregistrement : " + e.Message, new[] { "OK" }, 0,
                                                                MessageBoxIcon.Error, null, "Error");
                                    else
                                        Guide.BeginShowMessageBox("Storage Device problem",
                                                                "There is a problem with the Storage device : " + e.Message, new[] { "OK" }, 0,
                                                                MessageBoxIcon.Error, null, "Error");
                            }
                            finally
                            {
                                // Runs on success and on failure, so every save attempt releases
                                // the container and the next save has to open it again.
                                storageContainer.Dispose();
                                storageContainer = null;
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Anything thrown outside the inner try, such as an error from the selector or
                // open calls, resets to the press-start screen without showing a message box.
                Main.etat = EtatMain.PressStart;
                savingState = SavingState.NotSavingOrLoad;
                Monde.RetirrerPlayer();
                MediaPlayer.Stop();
                MediaPlayer.Play(GestionaireSound.MenuSound);
              
            }
        }

        /// <summary>
        /// Loading the name list is the one operation that starts at the device selector, so it
        /// also sets storageDevice for the later calls that skip that step.
        /// </summary>
        public void LoadListPlayer()
        {
            filename = "listPlayer";
            typeDeSauvegarde = TypeSauvegarde.ListPlayer;
            savingState = SavingState.ReadyToSelectStorageDevice;
        }

        /// <summary>
        /// Starts at the container step and reuses the device already chosen; if there is none, the
        /// machine falls back to the selector. The name given here must match the nomPerso the save
        /// was written under.
        /// </summary>
        public void loadPlayer(string nomPlayer)
        {
            filename = nomPlayer;
            typeDeSauvegarde = TypeSauvegarde.Player;
            savingState = SavingState.ReadyToOpenStorageContainer;

        }

        /// <summary>
        /// Advances a load by at most one state per call and uses the same device and container
        /// steps as UpdateSaving. Unlike that method it does not check that the gamer is still
        /// signed in.
        /// </summary>
        public void UpdateLoading()
        {
            try
            {
                switch (savingState)
                {
                    case SavingState.ReadyToSelectStorageDevice:
                        if (!Guide.IsVisible)
                        {
                            asyncResult = StorageDevice.BeginShowSelector(playerIndex, null, null);
                            savingState = SavingState.SelectingStorageDevice;
                        }
                        break;

                    case SavingState.SelectingStorageDevice:
                        if (asyncResult.IsCompleted)
                        {
                            storageDevice = StorageDevice.EndShowSelector(asyncResult);
                            savingState = SavingState.ReadyToOpenStorageContainer;
                        }
                        break;

                    // Same checks as in the save path: no device goes back to the selector, and a
                    // disconnected device ends the session.
                    case SavingState.ReadyToOpenStorageContainer:
                        if (storageDevice == null)
                        {
                            savingState = SavingState.ReadyToSelectStorageDevice;
                            break;
                        }
                        else if (!storageDevice.IsConnected)
                        {
                            Main.etat = EtatMain.PressStart;
                            savingState = SavingState.NotSavingOrLoad;
                            Monde.RetirrerPlayer();
                            MediaPlayer.Stop();
                            MediaPlayer.Play(GestionaireSound.MenuSound);
                            if (!Guide.IsVisible)

                                if (Utils.isFrench)
                                    Guide.BeginShowMessageBox("Storage Device Déconecté",
                                                         "Le périphérique de sauvegarde a été déconnecté.", new[] { "OK" }, 0,
                                                         MessageBoxIcon.Error, null, "Error");

                                else
                                    Guide.BeginShowMessageBox("Storage Device disconnected",
                                                         "The Storage device has been disconnected.", new[] { "OK" }, 0,
                                                         MessageBoxIcon.Error, null, "Error");
                            break;
                        }
                        else
                        {
                            asyncResult = storageDevice.BeginOpenContainer("Crystal Quest", null, null);
                            savingState = SavingState.OpeningStorageContainer;
                        }
                        break;

                    case SavingState.OpeningStorageContainer:
                        if (asyncResult.IsCompleted)
                        {
                            // Failing to open the container here only resets the screen, state and
                            // music; it does not remove the player or show a message.
                            try
                            {
                                storageContainer = storageDevice.EndOpenContainer(asyncResult);
                                savingState = SavingState.ReadyToLoad;
                            }
                            catch (Exception e)
                            {
                                Main.etat = EtatMain.PressStart;
                                savingState = SavingState.NotSavingOrLoad;

                                MediaPlayer.Stop();
                                MediaPlayer.Play(GestionaireSound.MenuSound); 
                            }
                        }
                        break;

                    case SavingState.ReadyToLoad:
                        // A missing container sends the machine back to open one before any read
                        // is tried.
                        if (storageContainer == null)
                        {
                            savingState = SavingState.ReadyToOpenStorageContainer;
                            break;
                        }
                        else
                        {
                            try
                            {
                                // Loaded is set even when Load finds no file, so the caller gets
                                // whatever listPlayer or sauvegardePlayer held before.
                                Load();
                                savingState = SavingState.Loaded;
                            }
                            catch (Exception e)
                            {
                                Main.etat = EtatMain.PressStart;
                                savingState = SavingState.NotSavingOrLoad;
                                Monde.RetirrerPlayer();
                                MediaPlayer.Stop();
                                MediaPlayer.Play(GestionaireSound.MenuSound);
                                if (!Guide.IsVisible)
                                    if (Utils.isFrench)
                                        Guide.BeginShowMessageBox("Storage Device Déconecté",
                                                                "Il ya a un problème avec le périphérique d'enregistrement : " +
                                                                e.Message, new[] { "OK" }, 0,

                                                                MessageBoxIcon.Error, null, "Error");
                                    else
                                        Guide.BeginShowMessageBox("Storage Device disconnected",
                                                                "There is a problem with the Storage device : ",
                                                                new[] { "OK" }, 0,
                                                                MessageBoxIcon.Error, null, "Error");

                            }
                            finally
                            {
                                // The container is disposed after every load attempt, matching the
                                // save path, so a following save or load opens it again.
                                storageContainer.Dispose();
                                storageContainer = null;
                            }
                        }

                        break;
                }
            }
            catch (Exception e)
            {
                // Any other exception during loading resets the screen, state and music without
                // removing the player and without showing a message box.
                Main.etat = EtatMain.PressStart;
                savingState = SavingState.NotSavingOrLoad;

                MediaPlayer.Stop();
                MediaPlayer.Play(GestionaireSound.MenuSound);

            }
        }

        /// <summary>
        /// Reads filename from the open container and deserializes it as XML into the field picked
        /// by typeDeSauvegarde. If the file does not exist, nothing is read and no error is raised.
        /// </summary>
        void Load()
        {
            if (storageContainer.FileExists(filename))
            {
                using (Stream stream = storageContainer.OpenFile(filename, FileMode.Open))
                {
                    switch (typeDeSauvegarde)
                    {
                        case TypeSauvegarde.Player:

                            // A new serializer is built on each call for the type being read, so
                            // the shared serializer field only holds the last one used.
                            serializer = new XmlSerializer(typeof(SauvegardePlayer));
                            sauvegardePlayer = (SauvegardePlayer)serializer.Deserialize(stream);
                            break;

                        case TypeSauvegarde.ListPlayer:

                            serializer = new XmlSerializer(typeof(List<string>));
                            listPlayer = (List<string>)serializer.Deserialize(stream);
                            break;

                    }

                }

            }
        }

        /// <summary>
        /// Needs an open container; the file is only deleted if it is there, so a first save of a
        /// new name does not throw.
        /// </summary>
        private void DeleteExisting()
        {
            if (storageContainer.FileExists(filename))
            {
                storageContainer.DeleteFile(filename);
            }
        }



        /// <summary>
        /// Writes the selected object as XML into a newly created file; the ReadyToSave step
        /// ensures the container is open before this runs.
        /// </summary>
        private void Save()
        {
            using (Stream stream = storageContainer.CreateFile(filename))
            {
                switch (typeDeSauvegarde)
                {
                    case TypeSauvegarde.Player:

                        serializer = new XmlSerializer(typeof(SauvegardePlayer));
                        serializer.Serialize(stream, sauvegardePlayer);
                        break;

                    case TypeSauvegarde.ListPlayer:

                        serializer = new XmlSerializer(typeof(List<string>));
                        serializer.Serialize(stream, listPlayer);
                        break;
                }
            }


        }
        #endregion

        /// <summary>
        /// Stores the given save and names its file after the character's nomPerso, so each
        /// character gets its own file. The name list is saved separately through
        /// SauvegardeListPlayer.
        /// </summary>
        public void SauvegardePlayer(SauvegardePlayer playerSaveTest)
        {
            filename = playerSaveTest.nomPerso;
            sauvegardePlayer = playerSaveTest;
            typeDeSauvegarde = TypeSauvegarde.Player;
            // The save starts at the container step and relies on a device chosen earlier,
            // normally by LoadListPlayer; with none it goes back to the selector.
            savingState = SavingState.ReadyToOpenStorageContainer;
        }

        /// <summary>
        /// Saves the full list under the fixed name that LoadListPlayer reads, replacing any
        /// earlier list once UpdateSaving reaches the save step.
        /// </summary>
        public void SauvegardeListPlayer(List<string> _listPlayer)
        {
            filename = "listPlayer";
            typeDeSauvegarde = TypeSauvegarde.ListPlayer;
            listPlayer = _listPlayer;
            savingState = SavingState.ReadyToOpenStorageContainer;
        }


    }
}
