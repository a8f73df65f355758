namespace Model
{
    /// <summary>
    /// Row of table help; the BLL uses only its key Id.
    /// </summary>
    public class help
    {
        private int _Id;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }
}
