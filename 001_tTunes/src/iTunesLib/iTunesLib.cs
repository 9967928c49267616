/*
 * Declares the iTunes COM interfaces that the program calls, as embedded interop types.
 * TypeIdentifier, ComImport and Guid let the runtime match them to the library's own interfaces
 * without loading a separate interop assembly. A track seen as IITFileOrCDTrack exposes its tag
 * properties, and its Artwork property returns an IITArtworkCollection. Indexing that collection
 * yields IITArtwork items that can be saved to a file or deleted. A property's get and set share
 * one DispId, and strings cross as BSTRs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace iTunesLib
{
    /// <summary>
    /// One cover image attached to a track. The Guid must equal the library's interface ID, or a
    /// cast of the COM object to this type fails.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("D0A6C1F8-BF3D-4CD8-AC47-FE32BDD17257")]
    public interface IITArtwork
    {
        /// <summary>
        /// Removes this image from its track; deleteiTunesCoverArt calls it once per item.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743808)]
        void Delete();
        /// <summary>
        /// Writes the image to filePath, which is passed as a BSTR; getiTunesCoverArt uses it to
        /// export into the temp file.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610743810)]
        void SaveArtworkToFile([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string filePath);
        /// <summary>
        /// Get-only flag, which isDownloadiTunesCoverArt reads from the first image.
        /// </summary>
        bool IsDownloadedArtwork
        {
            [global::System.Runtime.InteropServices.DispId(1610743812)]
            get;
        }
    }

    /// <summary>
    /// A track's set of images. Deriving from IEnumerable lets foreach walk it through the
    /// GetEnumerator declared below.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("BF2742D7-418C-4858-9AF9-2981B062D23E")]
    public interface IITArtworkCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Number of images, zero for a track without artwork; every helper in Artwork.cs checks it
        /// before indexing.
        /// </summary>
        int Count
        {
            [global::System.Runtime.InteropServices.DispId(1610743808)]
            get;
        }

        /// <summary>
        /// DispId 0 makes this the collection's default member. Artwork.cs indexes it from 1 up to
        /// Count.
        /// </summary>
        IITArtwork this[[global::System.Runtime.InteropServices.In] int Index]
        {
            [global::System.Runtime.InteropServices.DispId(0)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard COM enumerator ID. The custom marshaler turns the native
        /// enumerator into a .NET IEnumerator, and new hides the IEnumerable version with this one.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        new global::System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Track interface used for editing tags and artwork. For a ComImport interface the runtime
    /// maps members to COM slots in declaration order, so reordering or inserting members changes
    /// which native method a call reaches.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("00D7FE99-7868-4CC7-AD9E-ACFD70D09566")]
    public interface IITFileOrCDTrack : IITTrack, IITObject
    {
        /// <summary>
        /// Track title; the getter and setter share one DispId as the get and put halves of one COM
        /// property.
        /// </summary>
        new string Name
        {
            [global::System.Runtime.InteropServices.DispId(1610743809)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610743809)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Attaches the image at filePath as new artwork and returns the created item; it takes a
        /// path such as the one saveArtwork returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809346)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        IITArtwork AddArtworkFromFile([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string filePath);
        /// <summary>
        /// String tags such as this one are marshalled as BSTRs in both directions.
        /// </summary>
        new string Album
        {
            [global::System.Runtime.InteropServices.DispId(1610809349)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610809349)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        new string Artist
        {
            [global::System.Runtime.InteropServices.DispId(1610809351)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610809351)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        new string Comment
        {
            [global::System.Runtime.InteropServices.DispId(1610809356)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610809356)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        new string Composer
        {
            [global::System.Runtime.InteropServices.DispId(1610809360)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610809360)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Int properties need no marshalling attribute; only the string ones name BStr.
        /// </summary>
        new int DiscNumber
        {
            [global::System.Runtime.InteropServices.DispId(1610809365)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610809365)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }
        new string Genre
        {
            [global::System.Runtime.InteropServices.DispId(1610809374)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610809374)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        new string Grouping
        {
            [global::System.Runtime.InteropServices.DispId(1610809376)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610809376)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Get-only, so the kind text can be read but not assigned.
        /// </summary>
        new string KindAsString
        {
            [global::System.Runtime.InteropServices.DispId(1610809378)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        new int TrackNumber
        {
            [global::System.Runtime.InteropServices.DispId(1610809394)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610809394)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }
        new int Year
        {
            [global::System.Runtime.InteropServices.DispId(1610809398)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610809398)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Get-only collection that the Artwork helpers store in a local, count and index.
        /// </summary>
        new IITArtworkCollection Artwork
        {
            [global::System.Runtime.InteropServices.DispId(1610809400)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The track's file location, settable like the tag strings.
        /// </summary>
        new string Location
        {
            [global::System.Runtime.InteropServices.DispId(1610874880)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610874880)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// deleteiTunesCoverArt calls this after removing the last image.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610874881)]
        new void UpdateInfoFromFile();
        /// <summary>
        /// Lyrics text, passed as a BSTR both ways.
        /// </summary>
        new string Lyrics
        {
            [global::System.Runtime.InteropServices.DispId(1610874888)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610874888)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Each DispId here has to equal the library's own value for calls made through IDispatch
        /// to reach the right property.
        /// </summary>
        new string AlbumArtist
        {
            [global::System.Runtime.InteropServices.DispId(1610874906)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [global::System.Runtime.InteropServices.DispId(1610874906)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
}
