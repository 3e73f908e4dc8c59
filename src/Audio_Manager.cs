/*
 * Plays four sounds on request: each public method starts playback of its matching AudioSource
 * field, and other components call these methods.
 */
using UnityEngine;

public class Audio_Manager : MonoBehaviour {
   public AudioSource TapSound;
   public AudioSource TapCircleExplodedSound;
   public AudioSource SwitchTabSound;
   public AudioSource CollectCoinsSound;

   void Start () {
       
   }
   
   void Update () {
       
   }

   /// <summary>
   /// TapSound must be assigned before this runs, and each play method below likewise needs its own
   /// field set.
   /// </summary>
   public void PlayTapSound () {
       TapSound.Play();
   }

   public void PlayTapCircleExplodedSound () {
       TapCircleExplodedSound.Play();
   }

   public void PlaySwitchTabSound () {
       SwitchTabSound.Play();
   }

   public void PlayCollectCoinsSound () {
       CollectCoinsSound.Play();
   }
}
