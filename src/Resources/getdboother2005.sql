-- 其他对象: 视图、存储过程、函数、触发器、约束 (SQL Server 2005 目录视图)
select name, type as 类型, 0 as schema_ver
from sys.objects
where type in ('V', 'P', 'FN', 'IF', 'TF', 'TR', 'D', 'PK', 'UQ', 'F', 'C')
order by type, name
