namespace Model
{
    /// <summary>
    /// Row of table GongGao; the BLL uses only its key Id.
    /// </summary>
    public class GongGao
    {
        private int _Id;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }
}
