namespace Model
{
    /// <summary>
    /// Row of table BanMianGG; the BLL uses only its key ID.
    /// </summary>
    public class BanMianGG
    {
        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
    }
}
