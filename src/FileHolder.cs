using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class FileHolder
{
    private string directory;

    private bool recursive;
    public List<FileObj> fileList;

    public string[] extensions = {
                                        ".jpg",
                                        ".jpeg",
                                        ".png",
                                        ".bmp",
                                        ".gif",
                                        ".tif",
                                        ".tiff"
                                        };

    // DEBUG
    public Log globalLog = new Log();
        

    public FileHolder()
    {
        directory = "";
        fileList = new List<FileObj>();
        recursive = true;
    }

    /// <summary>
    /// sets directory, if it exists
    /// </summary>
    public void SetDirectory(string directory)
    {
        if (Directory.Exists(directory))
        {
            this.directory = directory;
        }
    }
    public string GetDirectory()
    {
        return directory;
    }
    public void SetRecursive(bool recursive)
    {
        this.recursive = recursive;
    }
    public bool GetRecursive()
    {
        return recursive;
    }
    public bool isDirectorySet()
    {
        if (directory.CompareTo("") == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// checks if a string is contained by an array
    /// </summary>
    /// <param name="myArray">the array</param>
    /// <param name="search">search string</param>
    /// <returns>bool</returns>
    private bool arrayContains(string[] myArray, string search)
    {
        foreach (string s in myArray)
        {
            if (s == search)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// cuts the extension from the given string
    /// </summary>
    /// <param name="filePath">the complete path to a file with filename and filetype</param>
    /// <param name="dotNum">the number of dots from the back</param>
    /// <returns>				
    /// c:\test.txt
    /// dotnum = 1, returns '.txt'
    /// </returns>
    private string GetExtension(string filePath, int dotNum)
    {
        string output = "";
        int dotCount = 0;

        // Walks backwards from the end and stops once dotNum dots have been passed, so the result
        // includes that dot. With no dot in the path the loop runs to the start and returns the
        // whole string.
        for (int i = filePath.Length - 1; i >= 0; i--)
        {
            if (filePath[i] == '.')
            {
                dotCount++;
            }
            output = filePath[i] + output;
            if (dotNum == dotCount)
            {
                break;
            }
        }
        return output;
    }
    /// <summary>
    /// checks if the path ends with an image-extension
    /// </summary>        
    public bool IsImgExtension(string filePath)
    {
        foreach (string s in extensions)
        {
            // Compared in lower case, so ".JPG" matches ".jpg". Only the part after the last dot
            // counts, so "a.tar.png" is accepted.
            if (GetExtension(filePath, 1).ToLower() == s)
            {
                return true;
            }
        }
        return false;
    }        
    /// <summary>
    /// checks if a full path is already in the filelist
    /// </summary>
    /// <param name="fPath">the complete path with filename and filetype</param>
    /// <returns></returns>
    public bool IsInFileList(string fPath)
    {
        foreach (FileObj fo in fileList)
        {
            // Exact, case-sensitive string compare against the rebuilt full name. A path that
            // differs only in case or separators counts as a new file.
            if (fo.GetFullName() == fPath)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// fills the filelist with the given image file or all image files from a given directory.
    /// </summary>
    /// <param name="path">exact path to an image file or a folder</param>
    public void fillFilelist(string path, bool clearList)
    {
        FileObj fo;
        string typestr = "";
        // With clearList false, new files are appended and duplicates are skipped by IsInFileList.
        if (clearList)
        {
            fileList.Clear();
        }

        // A file path adds at most one entry. A folder path adds only the files directly inside
        // it, because Directory.GetFiles is called without a search option.
        if (File.Exists(path))
        {
            // path is a file
            if (IsImageFile(path, false))
            {
                if (!IsInFileList(path))
                {
                    // add file to the filelist
                    fo = new FileObj();
                    fo.SetPath(Path.GetDirectoryName(path));
                    // The extension is stored as the file has it, without its dot, so "Photo.JPG"
                    // is kept as name "Photo" and type "JPG".
                    typestr = Path.GetExtension(Path.GetFileName(path));
                    fo.SetFiletype(typestr.Substring(1));
                    fo.SetName(Path.GetFileNameWithoutExtension(path));
                    fo.SetDoResize(false);
                    fileList.Add(fo);
                }
            }
        } else if (Directory.Exists(path))
        {
            // path is a directory
            string[] fileArray = Directory.GetFiles(path);

            // check every single file path if its an image. add to list if not already existent
            foreach (string filePath in fileArray)
            {
                if (IsImageFile(filePath, false))
                {
                    if (!IsInFileList(filePath))
                    {
                        // add file to the filelist
                        fo = new FileObj();
                        fo.SetPath(Path.GetDirectoryName(filePath));
                        typestr = Path.GetExtension(Path.GetFileName(filePath));
                        fo.SetFiletype(typestr.Substring(1));
                        fo.SetName(Path.GetFileNameWithoutExtension(filePath));
                        fo.SetDoResize(false);
                        fileList.Add(fo);
                    }
                }


            }
        }
        
    }
    private int SortByName(FileObj x, FileObj y)
    {
        string sx = x.GetPath() + @"\" + x.GetName() + @"." + x.GetFiletype();
        string sy = y.GetPath() + @"\" + y.GetName() + @"." + y.GetFiletype();

        // Returns -1 for equal strings as well as for smaller ones, so it never reports two
        // entries as equal.
        if (sx.CompareTo(sy) == 1)
        {
            return 1;
        }
        return -1;
    }
    /// <summary>
    /// checks if image is valid: the first four bytes, read as Latin-1 text, start with a jpg, bmp, gif, png or tif signature.
    /// </summary>
    /// <param name="imageStream"></param>
    /// <returns></returns>
    private static bool IsValidImage(Stream imageStream)
    {
        // An empty stream returns false and is not read. For a non-empty stream that is accepted,
        // the stream is closed here, so the caller's using block closes an already closed stream.
        if (imageStream.Length > 0)
        {
            byte[] header = new byte[4];
            string[] imageSignatures = {
                                        "ÿØ",
                                        "BM",
                                        "GIF",
                                        Encoding.GetEncoding(28591).GetString(new byte[] { 137, 80, 78, 71 }),
                                        "II*\0",
                                        "MM\0*"
                                        };
            // Reads up to four bytes. The return value is not checked, so a shorter file leaves
            // zeros in the rest of the header.
            imageStream.Read(header, 0, header.Length);
            
            bool isValid = false;
            //Check file signatures
            foreach (string imageSignature in imageSignatures)
            {
                if (Encoding.GetEncoding(28591).GetString(header).StartsWith(imageSignature, StringComparison.Ordinal))
                {
                    isValid = true;
                    break;
                }
            }
            if (isValid)
            {
                imageStream.Close();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// checks if the given file can be used as image. a filepath will be tested on ending and then directly on contents.
    /// </summary>
    /// <param name="filepath"></param>
    /// <param name="logOnException"></param>
    /// <returns></returns>
    public bool IsImageFile(string filePath, bool logOnException)
    {
        bool output = false;
        // The extension is checked first, so a file is only opened when its name already looks
        // like an image.
        if (IsImgExtension(filePath) == true)
        {
            try
            {
                // Opens the file read-only. Any exception type not caught below goes up to the
                // caller.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    output = IsValidImage(fs);
                }
            }
            catch (OutOfMemoryException oofEx)
            {
                if (logOnException)
                {
                    globalLog.Add("IsImageFile(): OutOfMemoryException (Path: " + filePath + ")");
                    globalLog.AddExceptionData(oofEx);
                }
                // Every caught exception returns false. logOnException only decides whether the
                // error is also written to globalLog.
                return false;
            }
            catch (FileNotFoundException fnfEx)
            {
                if (logOnException)
                {
                    globalLog.Add("IsImageFile(): FileNotFoundException (Path: " + filePath + "), ");
                    globalLog.AddExceptionData(fnfEx);
                }
                return false;
            }
            catch (ArgumentException argEx)
            {
                if (logOnException)
                {
                    globalLog.Add("IsImageFile(): ArgumentException (Path: " + filePath + "), ");
                    globalLog.AddExceptionData(argEx);
                }
                return false;
            }
            catch (IOException ioEx)
            {// e.g. a file locked by another program
                if (logOnException)
                {
                    globalLog.Add("IsImageFile(): IOException (Path: " + filePath + "), ");
                    globalLog.AddExceptionData(ioEx);
                }
                return false;
            }
            catch (UnauthorizedAccessException uaEx)
            {// e.g. a file the user may not read
                if (logOnException)
                {
                    globalLog.Add("IsImageFile(): UnauthorizedAccessException (Path: " + filePath + "), ");
                    globalLog.AddExceptionData(uaEx);
                }
                return false;
            }
        }
        return output;
    }
    /// <summary>
    /// Id indexes fileList directly, so it must be between 0 and Count - 1 or the list throws.
    /// </summary>
    public string GetNameById(int Id)
    {
        return fileList[Id].GetName();
    }
    public string GetFileTypeById(int Id)
    {
        return fileList[Id].GetFiletype();
    }
    public string GetPathById(int Id)
    {
        return fileList[Id].GetPath();
    }
}
