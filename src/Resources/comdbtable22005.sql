-- 数据库表比较1: 只列出不同的表和列 (SQL Server 2005; 服务器1经 OPENDATASOURCE 访问库2)
select '库2没有表' as 比较结果, a.name as 表名, '' as 字段名
from #数据库1#.sys.objects a
where a.type = 'U' and not exists (select 1 from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.objects b where b.type = 'U' and b.name = a.name)
union all
select '库1没有表', b.name, ''
from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.objects b
where b.type = 'U' and not exists (select 1 from #数据库1#.sys.objects a where a.type = 'U' and a.name = b.name)
union all
select '库2没有列', a.name, c.name
from #数据库1#.sys.objects a join #数据库1#.sys.columns c on c.object_id = a.object_id
  join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.objects b on b.type = 'U' and b.name = a.name
where a.type = 'U' and not exists (select 1 from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.columns d where d.object_id = b.object_id and d.name = c.name)
union all
select '库1没有列', b.name, d.name
from OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.objects b join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.columns d on d.object_id = b.object_id
  join #数据库1#.sys.objects a on a.type = 'U' and a.name = b.name
where b.type = 'U' and not exists (select 1 from #数据库1#.sys.columns c where c.object_id = a.object_id and c.name = d.name)
union all
select '列不同', a.name, c.name
from #数据库1#.sys.objects a join #数据库1#.sys.columns c on c.object_id = a.object_id
  join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.objects b on b.type = 'U' and b.name = a.name
  join OPENDATASOURCE('SQLOLEDB', 'Data Source=#服务器2#;User ID=#用户名2#;Password=#密码2#').#数据库2#.sys.columns d on d.object_id = b.object_id and d.name = c.name
where a.type = 'U' and (c.user_type_id <> d.user_type_id or c.max_length <> d.max_length or c.is_nullable <> d.is_nullable)
