namespace Model
{
    /// <summary>
    /// Row of table JiBie; the BLL uses only its key Id.
    /// </summary>
    public class JiBie
    {
        private int _Id;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }
}
