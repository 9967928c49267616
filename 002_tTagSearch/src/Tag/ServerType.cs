/*
 * Declares four server kinds, followed by ServerTypeMax.
 */
namespace tTagSearch.Tag
{
    public enum ServerType
    {
        AlSongFile,
        AlSongTitle,
        GomAudioFile,
        KyoBoAlbum,
        /// <summary>
        /// Its implicit value, 4, equals the number of members before it.
        /// </summary>
        ServerTypeMax
    }
}
