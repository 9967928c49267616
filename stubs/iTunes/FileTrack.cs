// Stand-in for a file track of the iTunes application, with its artwork collection and artwork
// (indexes from 1). It prints a line to standard output for each value the program sets.
using System;
using System.Collections.Generic;
using System.IO;

namespace iTunesLib
{
    internal class FileTrack : IITFileOrCDTrack
    {
        private string _name, _album, _artist, _comment, _composer, _genre, _grouping, _location, _lyrics, _albumArtist;
        private int _discNumber, _trackNumber, _year;
        internal readonly ArtworkCollection Artworks;

        public FileTrack(string location, string name, string artist, string album)
        {
            _location = location;
            _name = name;
            _artist = artist;
            _album = album;
            Artworks = new ArtworkCollection(this);
        }

        internal void Print(string member, object value)
        {
            Console.WriteLine("iTunes: {0}: {1} = {2}", _name, member, Convert.ToString(value).Replace("\n", " / "));
        }

        private T Set<T>(string member, T value)
        {
            Print(member, value);
            return value;
        }

        public string Name { get { return _name; } set { _name = Set("Name", value); } }
        public string Album { get { return _album; } set { _album = Set("Album", value); } }
        public string Artist { get { return _artist; } set { _artist = Set("Artist", value); } }
        public string Comment { get { return _comment; } set { _comment = Set("Comment", value); } }
        public string Composer { get { return _composer; } set { _composer = Set("Composer", value); } }
        public int DiscNumber { get { return _discNumber; } set { _discNumber = Set("DiscNumber", value); } }
        public string Genre { get { return _genre; } set { _genre = Set("Genre", value); } }
        public string Grouping { get { return _grouping; } set { _grouping = Set("Grouping", value); } }
        public int TrackNumber { get { return _trackNumber; } set { _trackNumber = Set("TrackNumber", value); } }
        public int Year { get { return _year; } set { _year = Set("Year", value); } }
        public string Location { get { return _location; } set { _location = Set("Location", value); } }
        public string Lyrics { get { return _lyrics; } set { _lyrics = Set("Lyrics", value); } }
        public string AlbumArtist { get { return _albumArtist; } set { _albumArtist = Set("AlbumArtist", value); } }

        public string KindAsString
        {
            // The kind comes only from the file extension here, with non-MP3 files giving an empty
            // string. iTunes reports the kind it has recorded for each track, such as a
            // description for AAC files.
            get { return Path.GetExtension(_location).ToLowerInvariant() == ".mp3" ? "MPEG audio file" : string.Empty; }
        }

        public IITArtworkCollection Artwork
        {
            get { return Artworks; }
        }

        public IITArtwork AddArtworkFromFile(string filePath)
        {
            Artwork artwork = new Artwork(Artworks, File.ReadAllBytes(filePath));
            Artworks.Items.Add(artwork);
            Print("Artwork", "added (" + artwork.Data.Length + " bytes)");
            return artwork;
        }

        /// <summary>
        /// The stand-in keeps no tags in the file, so there is nothing to reread.
        /// </summary>
        public void UpdateInfoFromFile()
        {
        }
    }

    internal class ArtworkCollection : IITArtworkCollection
    {
        internal readonly List<Artwork> Items = new List<Artwork>();
        internal readonly FileTrack Track;

        public ArtworkCollection(FileTrack track)
        {
            Track = track;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public IITArtwork this[int Index]
        {
            get { return Items[Index - 1]; }
        }

        /// <summary>
        /// Enumerates the live collection by position, as iTunes does: an artwork deleted during
        /// the enumeration shifts the ones after it down.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                yield return Items[i];
            }
        }
    }

    internal class Artwork : IITArtwork
    {
        private readonly ArtworkCollection _owner;
        internal readonly byte[] Data;

        public Artwork(ArtworkCollection owner, byte[] data)
        {
            _owner = owner;
            Data = data;
        }

        public void Delete()
        {
            _owner.Items.Remove(this);
            _owner.Track.Print("Artwork", "deleted");
        }

        public void SaveArtworkToFile(string filePath)
        {
            File.WriteAllBytes(filePath, Data);
        }

        /// <summary>
        /// All artwork here was added by the program, none downloaded by iTunes.
        /// </summary>
        public bool IsDownloadedArtwork
        {
            // This is fixed at false in the stub, unlike iTunes, which reports true for artwork it
            // downloaded itself.
            get { return false; }
        }
    }
}
