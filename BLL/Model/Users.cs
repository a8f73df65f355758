namespace Model
{
    /// <summary>
    /// Row of table Users; the BLL uses only its key Uid.
    /// </summary>
    public class Users
    {
        private string _Uid;

        public string Uid
        {
            get { return _Uid; }
            set { _Uid = value; }
        }
    }
}
