/// <summary>
/// Holds one file as separate parts: folder, name without extension, extension without the dot, and
/// a resize flag. All fields start null or false until the setters run.
/// </summary>
public class FileObj
{
    // datastorage for one file

    private string path;
    private string name;
    private string filetype;
    private bool doResize;

    public FileObj()
    {
        
    }

    #region set properties

    /// <summary>
    /// set path of this file
    /// </summary>
    /// <param name="path">the complete path</param>
    public void SetPath(string path)
    {
        this.path = path;
    }
    /// <summary>
    /// if is set to true, this file will be resized
    /// </summary>
    /// <param name="resize">true or false</param>
    public void SetDoResize(bool resize)
    {
        this.doResize = resize;
    }
    /// <summary>
    /// sets new name for this picture, without the filetype
    /// </summary>
    /// <param name="name">new name</param>
    public void SetName(string name)
    {
        this.name = name;
    }
    /// <summary>
    /// set filetype for this file. you can convert filetypes with this method.
    /// </summary>
    /// <param name="filetype">the new filetype. look at the FileConverter for available filetypes.</param>
    public void SetFiletype(string filetype)
    {
        this.filetype = filetype;
    }
    #endregion

    #region get properties

    /// <summary>
    /// gets the path without the filename and filetype
    /// </summary>
    /// <returns>the complete path</returns>
    public string GetPath()
    {
        return path;
    }
    /// <summary>
    /// returns the setting, if file will be resized
    /// </summary>
    /// <returns></returns>
    public bool GetDoResize()
    {
        return doResize;
    }
    /// <summary>
    /// returns the current name without path and filetype
    /// </summary>
    /// <returns>the name</returns>
    public string GetName()
    {
        return name;
    }
    /// <summary>
    /// the current filetype as string without the '.'
    /// </summary>
    /// <returns>the filetype</returns>
    public string GetFiletype()
    {
        return filetype;
    }
    /// <summary>
    /// returns the path and the filename with filetype
    /// </summary>
    /// <returns>the complete path with filename and filetype</returns>
    public string GetFullName()
    {
        // Builds the path with the platform's directory separator and a dot, so an empty path
        // gives a leading separator and an empty filetype leaves a trailing ".". On Windows, for
        // path "c:\img", name "a", filetype "png" it returns "c:\img\a.png".
        return path + System.IO.Path.DirectorySeparatorChar + name + @"." + filetype;
    }

    public override string ToString()
    {
        // Only name and extension, without the folder, so two files with the same name in
        // different folders show the same text.
        return name + "." + filetype;
    }
    #endregion
}
