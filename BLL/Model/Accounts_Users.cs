namespace Model
{
    /// <summary>
    /// Row of table Accounts_Users; the BLL uses only its key UserID.
    /// </summary>
    public class Accounts_Users
    {
        private int _UserID;

        public int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }
    }
}
