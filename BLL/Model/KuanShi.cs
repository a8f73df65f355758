namespace Model
{
    /// <summary>
    /// Row of table KuanShi; the BLL uses only its key ID.
    /// </summary>
    public class KuanShi
    {
        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
    }
}
