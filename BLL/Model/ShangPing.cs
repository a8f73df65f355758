namespace Model
{
    /// <summary>
    /// Row of table ShangPing; the BLL uses only its key ID.
    /// </summary>
    public class ShangPing
    {
        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
    }
}
