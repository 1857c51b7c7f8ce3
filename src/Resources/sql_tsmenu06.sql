exec('select name as 对象名, xtype as 类型 from sysobjects order by name')
