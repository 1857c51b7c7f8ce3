-- 数据库表比较1: 只列出不同的表和列 (SQL Server 2000; 服务器1经 OPENDATASOURCE 访问库2)
select '库2没有表' as 比较结果, a.name as 表名, '' as 字段名
from #数据库1#.dbo.sysobjects a
where a.xtype = 'U' and not exists (select 1 from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.sysobjects b where b.xtype = 'U' and b.name = a.name)
union all
select '库1没有表', b.name, ''
from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.sysobjects b
where b.xtype = 'U' and not exists (select 1 from #数据库1#.dbo.sysobjects a where a.xtype = 'U' and a.name = b.name)
union all
select '库2没有列', a.name, c.name
from #数据库1#.dbo.sysobjects a join #数据库1#.dbo.syscolumns c on c.id = a.id
  join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.sysobjects b on b.xtype = 'U' and b.name = a.name
where a.xtype = 'U' and not exists (select 1 from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.syscolumns d where d.id = b.id and d.name = c.name)
union all
select '库1没有列', b.name, d.name
from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.sysobjects b join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.syscolumns d on d.id = b.id
  join #数据库1#.dbo.sysobjects a on a.xtype = 'U' and a.name = b.name
where b.xtype = 'U' and not exists (select 1 from #数据库1#.dbo.syscolumns c where c.id = a.id and c.name = d.name)
union all
select '列不同', a.name, c.name
from #数据库1#.dbo.sysobjects a join #数据库1#.dbo.syscolumns c on c.id = a.id
  join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.sysobjects b on b.xtype = 'U' and b.name = a.name
  join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.syscolumns d on d.id = b.id and d.name = c.name
where a.xtype = 'U' and (c.xusertype <> d.xusertype or c.length <> d.length or c.isnullable <> d.isnullable)
