-- Seed rows for the shop database (BLL/DAL/Shop.sql): KuanShi 1..7 for the paging tests.
insert into KuanShi (ID) values (1), (2), (3), (4), (5), (6), (7);
