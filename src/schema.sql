-- 数据库结构和初始数据，首次启动时执行
create table tb_User (Id INTEGER PRIMARY KEY, Username TEXT, Password TEXT, Power TEXT);
create table tb_ReceiptMain (
    Id INTEGER PRIMARY KEY,
    ReceiptNo TEXT,
    ReceiptDate TEXT,
    Payer TEXT,
    Paytype TEXT,
    Reason1 TEXT,
    Reason2 TEXT,
    Remark TEXT,
    Creator TEXT,
    CreateDate TEXT,
    Payee TEXT,
    Total DECIMAL,
    Total12 TEXT,
    Total11 TEXT,
    Total10 TEXT,
    Total9 TEXT,
    Total8 TEXT,
    Total7 TEXT,
    Total6 TEXT,
    Total5 TEXT,
    Total4 TEXT,
    Total3 TEXT,
    Total2 TEXT,
    Total1 TEXT,
    Total_1 TEXT,
    Total_2 TEXT,
    Total_3 TEXT,
    TotalBig TEXT,
    TotalBig12 TEXT,
    TotalBig11 TEXT,
    TotalBig10 TEXT,
    TotalBig9 TEXT,
    TotalBig8 TEXT,
    TotalBig7 TEXT,
    TotalBig6 TEXT,
    TotalBig5 TEXT,
    TotalBig4 TEXT,
    TotalBig3 TEXT,
    TotalBig2 TEXT,
    TotalBig1 TEXT,
    Status TEXT,
    DataEditCount INTEGER DEFAULT 0,
    DataLastEditor TEXT,
    DataLastEditTime TEXT,
    IsDeleted INTEGER DEFAULT 0
);
create table tb_Payer (Id INTEGER PRIMARY KEY, Content TEXT);
create table tb_Paytype (Id INTEGER PRIMARY KEY, Content TEXT);
create table tb_Reason1 (Id INTEGER PRIMARY KEY, Content TEXT);
create table tb_Reason2 (Id INTEGER PRIMARY KEY, Content TEXT);
create table tb_Remark (Id INTEGER PRIMARY KEY, Content TEXT);
create table tb_Status (Id INTEGER PRIMARY KEY, Content TEXT);
create table tb_Template (Id INTEGER PRIMARY KEY, Title TEXT, IsDefault TEXT, Content TEXT);
create table tb_Translate (Id INTEGER PRIMARY KEY, Source TEXT, Target TEXT);
create table tb_ReceiptNo (Id INTEGER PRIMARY KEY, Prefix TEXT, DateFormat TEXT, NumLong INTEGER, CurrNum INTEGER, CurrDay INTEGER, OverAgain TEXT);
create table tb_Company (Id INTEGER PRIMARY KEY, Content TEXT);
insert into tb_User (Id, Username, Password, Power) values (1, 'admin', 'admin', '管理员');
insert into tb_ReceiptNo (Id, Prefix, DateFormat, NumLong, CurrNum, CurrDay, OverAgain) values (1, '', 'yyyyMMdd', 4, 1, 0, 'False');
insert into tb_Template (Id, Title, IsDefault, Content) values (1, '默认模板', 'True', 'Company 20 10
ReceiptNo 140 18
ReceiptDate 20 18
Payer 20 28
Paytype 110 28
Reason1 20 38
Reason2 110 38
TotalBig 20 48
Total 140 48
Remark 20 58
Payee 110 58
Creator 150 58
Status 20 68
Total12 60 78
Total11 66 78
Total10 72 78
Total9 78 78
Total8 84 78
Total7 90 78
Total6 96 78
Total5 102 78
Total4 108 78
Total3 114 78
Total2 120 78
Total1 126 78
Total_1 132 78
Total_2 138 78
Total_3 144 78
TotalBig12 60 88
TotalBig11 68 88
TotalBig10 76 88
TotalBig9 84 88
TotalBig8 92 88
TotalBig7 100 88
TotalBig6 108 88
TotalBig5 116 88
TotalBig4 124 88
TotalBig3 132 88
TotalBig2 140 88
TotalBig1 148 88');
