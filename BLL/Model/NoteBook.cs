namespace Model
{
    /// <summary>
    /// Row of table NoteBook; the BLL uses only its key Id.
    /// </summary>
    public class NoteBook
    {
        private int _Id;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }
}
