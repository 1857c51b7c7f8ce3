-- 存储过程比较: 只在一边有的和内容不同的 (SQL Server 2005; 服务器1经 OPENDATASOURCE 访问库2)
select '库2没有' as 比较结果, a.name as 存储过程
from #数据库1#.sys.procedures a
where not exists (select 1 from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.procedures b where b.name = a.name)
union all
select '库1没有', b.name
from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.procedures b
where not exists (select 1 from #数据库1#.sys.procedures a where a.name = b.name)
union all
select '内容不同', a.name
from #数据库1#.sys.procedures a join #数据库1#.sys.sql_modules c on c.object_id = a.object_id
  join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.procedures b on b.name = a.name
  join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.sql_modules d on d.object_id = b.object_id
where c.definition <> d.definition
