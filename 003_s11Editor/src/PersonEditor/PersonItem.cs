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
   /// Reports progress as a current value against a maximum.
   /// </summary>
   public delegate void ProgressPerform(int value, int max);
   
}
