namespace Model
{
    /// <summary>
    /// Row of table DingDan; the BLL uses only its key Id.
    /// </summary>
    public class DingDan
    {
        private int _Id;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }
}
