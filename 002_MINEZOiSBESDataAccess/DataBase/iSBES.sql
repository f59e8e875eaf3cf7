-- iSBES 数据库结构：找不到 iSBES.mdb 时据此新建
CREATE TABLE Province (ProvinceID INTEGER PRIMARY KEY AUTOINCREMENT, ProvinceName TEXT, ProvinceDescription TEXT);
CREATE TABLE City (CityID INTEGER PRIMARY KEY AUTOINCREMENT, ProvinceID INTEGER, CityName TEXT, CityDescription TEXT);
CREATE TABLE Message (MessageID INTEGER PRIMARY KEY, Message TEXT, Url TEXT, MessageNo TEXT);
INSERT INTO Message (MessageID, Message, Url, MessageNo) VALUES (1, '', '', '');
CREATE VIEW V_City AS SELECT City.*, Province.ProvinceName FROM City INNER JOIN Province ON City.ProvinceID = Province.ProvinceID;
CREATE VIEW V_CityTree AS SELECT Province.ProvinceID, Province.ProvinceName, City.CityID, City.CityName FROM Province LEFT JOIN City ON City.ProvinceID = Province.ProvinceID;
