/*
 * Exercises DocumentManager's saving and deleting against real folders under the test output
 * directory. Saves run through AspNetHost, so virtual paths such as ~/Uploads resolve inside a
 * hosted ASP.NET application. Physical maps each returned path back to disk so a test can read
 * what was written. DeleteFile is given an ordinary temp path, so its test needs no host.
 */
using System;
using System.IO;
using Xunit;

namespace Utilties.Genral.Tests
{
    public class DocumentManagerTests
    {
        /// <summary>
        /// Strips leading ~ and / so Path.Combine treats the rest as relative: "~/Uploads/Saved"
        /// becomes AppDir plus Uploads/Saved.
        /// </summary>
        static string Physical(string virtualPath) => Path.Combine(AspNetHost.AppDir, virtualPath.TrimStart('~', '/'));

        [Fact]
        public void SaveFileWritesDecodedBytesIntoTheFolderItCreates()
        {
            // Removes leftovers from earlier runs so the save must create the folder itself.
            if (Directory.Exists(Physical("~/Uploads/Saved")))
                Directory.Delete(Physical("~/Uploads/Saved"), true);

            var saved = AspNetHost.Instance.Run(() => DocumentManager.SaveFile(Convert.ToBase64String(new byte[] { 1, 2, 3 }), "~/Uploads/Saved", ".bin"));

            // The returned name is expected to be a 36-character GUID plus the given extension,
            // under the requested virtual folder.
            Assert.Matches("^~/Uploads/Saved/[0-9a-f-]{36}\\.bin$", saved);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Physical(saved)));
        }

        [Fact]
        public void SaveFileRefusesAnExtensionThatClimbsOutOfTheFolder()
        {
            // The payload is valid base64, but the extension walks two levels up, so the call must
            // throw and nothing may appear at the application root.
            Assert.Throws<ArgumentException>(() => AspNetHost.Instance.Run(() => DocumentManager.SaveFile("AQID", "~/Uploads", "/../../x.txt")));
            Assert.False(File.Exists(Physical("x.txt")));
        }

        [Fact]
        public void DeleteFileRemovesTheFileAndSaysFalseWhenItIsNotThere()
        {
            var path = Path.GetTempFileName();

            Assert.True(DocumentManager.DeleteFile(path));
            Assert.False(File.Exists(path));
            // Deleting a path that is already gone returns false instead of throwing.
            Assert.False(DocumentManager.DeleteFile(path));
        }

        [Fact]
        public void SaveFileImageSavesTheUploadIntoUploadsImages()
        {
            // Upload posts the four bytes as photo.png, and the job passes the HttpPostedFile's
            // own name, type and length to SaveFileImage.
            var model = AspNetHost.Instance.Upload("photo.png", new byte[] { 137, 80, 78, 71 }, file =>
            {
                var saved = DocumentManager.SaveFileImage(file, file.FileName, file.ContentType, file.ContentLength);
                return new[] { saved.ImagePath, saved.MimeType, saved.Name, saved.Size };
            });

            // The stored path has no ~ and is a GUID, an underscore and the original name under
            // Uploads/Images.
            Assert.Matches("^Uploads/Images/[0-9a-f-]{36}_photo\\.png$", model[0]);
            Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(Physical(model[0])));
            // Size comes back as the length in text, here "4".
            Assert.Equal(new[] { "image/png", "photo.png", "4" }, new[] { model[1], model[2], model[3] });
        }

        [Fact]
        public void SaveFileImageRefusesNoUploadOrNoNameAndKeepsFoldersOutOfTheName()
        {
            // A null upload and an empty file name each throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => AspNetHost.Instance.Run(() => DocumentManager.SaveFileImage(null, "photo.png", "image/png", 1)));
            Assert.Throws<InvalidOperationException>(() => AspNetHost.Instance.Upload("photo.png", new byte[] { 1 }, file => DocumentManager.SaveFileImage(file, "", "image/png", 1)));

            // A name with ../ segments still saves, but only x.png follows the GUID, so the file
            // stays inside Uploads/Images.
            var imagePath = AspNetHost.Instance.Upload("photo.png", new byte[] { 1 }, file => DocumentManager.SaveFileImage(file, "../../x.png", "image/png", 1).ImagePath);

            Assert.Matches("^Uploads/Images/[0-9a-f-]{36}_x\\.png$", imagePath);
            Assert.True(File.Exists(Physical(imagePath)));
        }
    }
}
