-- 其他对象: 视图、存储过程、函数、触发器、约束 (SQL Server 2000 系统表)
select name, xtype as 类型, schema_ver
from sysobjects
where xtype in ('V', 'P', 'FN', 'IF', 'TF', 'TR', 'D', 'PK', 'UQ', 'F', 'C')
order by xtype, name
