/*
 * Reads a user's photo as bytes with its MIME type, and saves new photo bytes under save flags.
 */
using System.Diagnostics.CodeAnalysis;
using CALBEREL.Atlas.Log;

namespace CALBEREL.Atlas.User
{
    /// <vcsOptional>true</vcsOptional>
    public interface IATUserPhotoManager
    {
        (byte[] photoData, string mime) PhotoGet(ATGuid aUserGuid);
        void PhotoSave(ATGuid aUserGuid, byte[] aPhoto, ATUserSaveFlag aFlags);
    }
}
