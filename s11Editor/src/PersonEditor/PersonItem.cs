namespace s11Editor.PersonEditor
{
    /// <summary>
    /// Person file kinds the editor distinguishes.
    /// </summary>
    public enum PersonFileType
    {
        NEW, EXPORT, CHANGE
    }

    /// <summary>
    /// Tags of the editor's folder tree roots; a record in no folder has folder 0.
    /// </summary>
    public enum s11DirectoryType
    {
        Undefined = 0, Person = -1, Item = -2
    }

   /// <summary>
   /// Reports progress as a current value against a maximum.
   /// </summary>
   public delegate void ProgressPerform(int value, int max);
   
}
