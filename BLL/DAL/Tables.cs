/*
 * Binds each of the 14 shop tables to ShopTable by giving its model type, key type and key column.
 * The column string must equal the model's property name exactly, case included, because ShopTable
 * uses it both for GetProperty and as the SQL column name.
 */
namespace DAL
{
    // The 14 shop tables: ShopTable<model, key type>("key column"); Shop.sql creates them.
    public class Accounts_Users : ShopTable<Model.Accounts_Users, int> { public Accounts_Users() : base("UserID") { } }
    public class BanMianGG : ShopTable<Model.BanMianGG, int> { public BanMianGG() : base("ID") { } }
    public class CaiWu : ShopTable<Model.CaiWu, int> { public CaiWu() : base("Id") { } }
    public class DingDan : ShopTable<Model.DingDan, int> { public DingDan() : base("Id") { } }
    public class DingDanP : ShopTable<Model.DingDanP, int> { public DingDanP() : base("id") { } }
    public class GongGao : ShopTable<Model.GongGao, int> { public GongGao() : base("Id") { } }
    public class JiBie : ShopTable<Model.JiBie, int> { public JiBie() : base("Id") { } }
    public class KuanShi : ShopTable<Model.KuanShi, int> { public KuanShi() : base("ID") { } }
    public class LastView : ShopTable<Model.LastView, int> { public LastView() : base("ID") { } }
    public class NoteBook : ShopTable<Model.NoteBook, int> { public NoteBook() : base("Id") { } }
    public class ShangPing : ShopTable<Model.ShangPing, int> { public ShangPing() : base("ID") { } }
    /// <summary>
    /// A string key makes ShopTable.Add insert the model's own Uid instead of letting the database
    /// number the row, so a Users model needs its Uid set before Add.
    /// </summary>
    public class Users : ShopTable<Model.Users, string> { public Users() : base("Uid") { } }
    public class help : ShopTable<Model.help, int> { public help() : base("Id") { } }
    public class payinfo : ShopTable<Model.payinfo, int> { public payinfo() : base("id") { } }
}
