// Stand-in for Master Audio (outside code): a played sound is logged by name.
namespace DarkTonic.MasterAudio
{
    public class MasterAudio
    {
        public static void PlaySound(string sType) { UnityEngine.Debug.Log("Sound: " + sType); }
    }
}
