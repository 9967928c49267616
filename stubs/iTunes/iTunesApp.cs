// Stand-in for the iTunes application (its COM server iTunesLib.iTunesApp), compiled into the
// program. The selection comes from a library file named by the ITUNES_LIBRARY environment
// variable, one selected track a line, tab-separated: file path, name, artist, album; a relative
// path is taken from the library file's folder. Without the variable, creating iTunesApp fails as
// it does when iTunes isn't running. A library file is read once per process, and what the program
// writes is kept in memory for as long as the program runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace iTunesLib
{
    public class iTunesApp
    {
        private static string _loadedLibrary;
        private static List<IITTrack> _selection;

        public iTunesApp()
        {
            string library = Environment.GetEnvironmentVariable("ITUNES_LIBRARY");
            if (string.IsNullOrEmpty(library))
            {
                throw new COMException("iTunes is not running.");
            }
            if (library != _loadedLibrary)
            {
                _selection = new List<IITTrack>();
                foreach (string line in File.ReadAllLines(library))
                {
                    string[] fields = line.Split('\t');
                    if (fields.Length < 4)
                    {
                        continue;
                    }
                    string location = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(library)), fields[0]);
                    _selection.Add(new FileTrack(location, fields[1], fields[2], fields[3]));
                }
                _loadedLibrary = library;
            }
        }

        /// <summary>
        /// The selected tracks, or null when nothing is selected.
        /// </summary>
        public IITTrackCollection SelectedTracks
        {
            get
            {
                if (_selection.Count == 0)
                {
                    return null;
                }
                return new TrackCollection(_selection);
            }
        }
    }

    public interface IITObject
    {
    }

    public interface IITTrack : IITObject
    {
    }

    public interface IITTrackCollection : System.Collections.IEnumerable
    {
        int Count { get; }
    }

    internal class TrackCollection : IITTrackCollection
    {
        private readonly List<IITTrack> _tracks;

        public TrackCollection(List<IITTrack> tracks)
        {
            _tracks = tracks;
        }

        public int Count
        {
            get { return _tracks.Count; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return _tracks.GetEnumerator();
        }
    }
}
