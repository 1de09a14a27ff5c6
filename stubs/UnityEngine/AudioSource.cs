// Stand-in for Unity's AudioSource: keeps the clip it was told to play, as no sound is made.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }
}
