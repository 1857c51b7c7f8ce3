select name as 数据库 from master.dbo.sysdatabases order by name
