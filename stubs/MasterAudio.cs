// Stand-in for the Master Audio asset: the one type that src/DarkTonic/MasterAudio names.
namespace DarkTonic.MasterAudio
{
    public class AudioEventGroup
    {
    }
}
