-- Shop database (SQLite) for the DAL: the 14 tables of the BLL, each named as its class and keyed by the
-- column its model names. No code names any other column, so the tables hold their keys only.
create table Accounts_Users (UserID integer primary key autoincrement);
create table BanMianGG (ID integer primary key autoincrement);
create table CaiWu (Id integer primary key autoincrement);
create table DingDan (Id integer primary key autoincrement);
create table DingDanP (id integer primary key autoincrement);
create table GongGao (Id integer primary key autoincrement);
create table JiBie (Id integer primary key autoincrement);
create table KuanShi (ID integer primary key autoincrement);
create table LastView (ID integer primary key autoincrement);
create table NoteBook (Id integer primary key autoincrement);
create table ShangPing (ID integer primary key autoincrement);
create table help (Id integer primary key autoincrement);
create table payinfo (id integer primary key autoincrement);
create table Users (Uid text primary key not null);
