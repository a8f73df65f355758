namespace Model
{
    /// <summary>
    /// Row of table CaiWu; the BLL uses only its key Id.
    /// </summary>
    public class CaiWu
    {
        private int _Id;

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
    }
}
