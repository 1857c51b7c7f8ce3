select name as 表名 from sysobjects where xtype = 'U' order by name
