-- 存储过程比较: 只在一边有的和内容不同的 (SQL Server 2000; 服务器1经 OPENDATASOURCE 访问库2)
select '库2没有' as 比较结果, a.name as 存储过程
from #数据库1#.dbo.sysobjects a
where a.xtype = 'P' and not exists (select 1 from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.sysobjects b where b.xtype = 'P' and b.name = a.name)
union all
select '库1没有', b.name
from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.sysobjects b
where b.xtype = 'P' and not exists (select 1 from #数据库1#.dbo.sysobjects a where a.xtype = 'P' and a.name = b.name)
union all
select distinct '内容不同', a.name
from #数据库1#.dbo.sysobjects a join #数据库1#.dbo.syscomments c on c.id = a.id
  join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.sysobjects b on b.xtype = 'P' and b.name = a.name
  join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.dbo.syscomments d on d.id = b.id and d.colid = c.colid
where a.xtype = 'P' and c.text <> d.text
