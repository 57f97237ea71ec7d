/*
 * Writes incoming content to files under web application folders and deletes files by disk path.
 * SaveFile decodes Base64 text into a file named by a new GUID plus an extension. SaveFileImage
 * saves a posted upload under Uploads/Images with a GUID prefix and returns a model describing it.
 * Both map the virtual folder through HttpContext.Current, create the folder when absent, and pass
 * the combined path to IsInsideFolder before writing.
 */
using System;
using System.IO;
using System.Web;

using DataEntites.Model.Utilities;

namespace Utilties.Genral
{
    public  static class DocumentManager
    {
        /// <summary>
        /// Returns fullDirectory + "/" + name, not the disk path. The extension is joined to the
        /// GUID directly, so ".pdf" gives "&lt;guid&gt;.pdf".
        /// </summary>
        public static string SaveFile(string baseString,string fullDirectory, string extentions)
        {
            string rootPath = System.Web.HttpContext.Current.Server.MapPath(fullDirectory);
        
            string guid = Guid.NewGuid().ToString();
            if (!Directory.Exists(rootPath))
                Directory.CreateDirectory(rootPath);
            var fileName = guid + extentions;
            string filePath = Path.Combine(rootPath, fileName);
            // An extension like "/../../x" would resolve outside rootPath, so the check throws
            // before anything is decoded or written.
            if (!IsInsideFolder(rootPath, filePath))
                throw new ArgumentException("Invalid file extension", nameof(extentions));

            // Invalid Base64 throws FormatException here, before any file exists.
            byte[] fileBytes = Convert.FromBase64String(baseString);

            File.WriteAllBytes(filePath, fileBytes);
            return string.Concat(fullDirectory, "/", fileName);
        }
    

    /// <summary>
    /// Takes a disk path as given. Returns false when no file exists and true after deletion;
    /// errors from File.Delete reach the caller.
    /// </summary>
    public static bool DeleteFile(string fullDirectory)
    {
        if (File.Exists(fullDirectory))
        {
           
            try
            {
                File.Delete(fullDirectory);
                     return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Every failure in the try, the argument checks included, surfaces as an
    /// InvalidOperationException wrapping the original. Name keeps the caller's fileName, not the
    /// stored name.
    /// </summary>
    public static ImageLibraryDataModel SaveFileImage(HttpPostedFile postedFile, string fileName, string mimeType, int fileSize)
    {
            try
            {
                // Validate inputs
                if (postedFile == null)
                {
                    throw new ArgumentNullException(nameof(postedFile), "Posted file cannot be null");
                }

                if (string.IsNullOrEmpty(fileName))
                {
                    throw new ArgumentException("File name cannot be null or empty", nameof(fileName));
                }

                // Define upload directory path
                string directoryPath = "~/Uploads/Images";
                string rootPath = System.Web.HttpContext.Current.Server.MapPath(directoryPath);

                // Ensure upload directory exists
                if (!Directory.Exists(rootPath))
                {
                    Directory.CreateDirectory(rootPath);
                }

                // Create unique file name from the bare name of the upload
                string baseFileName = Path.GetFileName(fileName);
                if (string.IsNullOrEmpty(baseFileName))
                {
                    throw new ArgumentException("File name cannot be null or empty", nameof(fileName));
                }
                // The GUID prefix keeps repeated uploads of the same name apart, e.g.
                // "<guid>_b.png".
                string uniqueFileName = Guid.NewGuid().ToString() + "_" + baseFileName;
                string filePath = Path.Combine(rootPath, uniqueFileName);
                if (!IsInsideFolder(rootPath, filePath))
                {
                    throw new ArgumentException("File name is not valid", nameof(fileName));
                }

                // Save the file
                postedFile.SaveAs(filePath);

                // Return data model
                return new ImageLibraryDataModel
                {
                    Id = 0,
                    ImagePath = directoryPath.Replace("~/", "") + "/" + uniqueFileName,
                    MimeType = mimeType,
                    Name = fileName,
                    Size = fileSize.ToString()
                };
            }
            catch (ArgumentNullException ex)
            {
                // Handle missing arguments
                throw new InvalidOperationException("Invalid file upload: " + ex.Message, ex);
            }
            catch (ArgumentException ex)
            {
                // Handle invalid arguments
                throw new InvalidOperationException("Invalid parameters: " + ex.Message, ex);
            }
            catch (DirectoryNotFoundException ex)
            {
                // Handle missing directory
                throw new InvalidOperationException("Upload directory not found: " + ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                // Handle access permission issues
                throw new InvalidOperationException("Access denied to upload directory: " + ex.Message, ex);
            }
            catch (IOException ex)
            {
                // Handle IO errors
                throw new InvalidOperationException("File I/O error occurred: " + ex.Message, ex);
            }
            catch (Exception ex)
            {
                // Catch other exceptions
                throw new InvalidOperationException("An unexpected error occurred while saving the file: " + ex.Message, ex);
            }
        }

    private static bool IsInsideFolder(string rootPath, string filePath)
    {
        string root = Path.GetFullPath(rootPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        return Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }
}
}
