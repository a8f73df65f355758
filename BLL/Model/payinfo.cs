namespace Model
{
    /// <summary>
    /// Row of table payinfo; the BLL uses only its key id.
    /// </summary>
    public class payinfo
    {
        private int _id;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
