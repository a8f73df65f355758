namespace Model
{
    /// <summary>
    /// Row of table LastView; the BLL uses only its key ID.
    /// </summary>
    public class LastView
    {
        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
    }
}
