namespace Model
{
    /// <summary>
    /// Row of table DingDanP; the BLL uses only its key id.
    /// </summary>
    public class DingDanP
    {
        private int _id;

        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
